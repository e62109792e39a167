using System;
using System.Windows;
using System.Windows.Controls;
using TellaLin.Common.Wpf.EventAggregation;
using TellaLin.Common.Wpf.Events;

namespace TellaLin.Common.Wpf.Controls.AppBar
{
    /// <summary>
    /// The bar of command buttons at the foot of a page. Its menu part (the elements a view binds to IsMenuExpanded) is
    /// shown on demand and closed again when a view model publishes HideMenuItemsRequest.
    /// </summary>
    public class ApplicationBar : StackPanel, IHandleMessage<HideMenuItemsRequest>
    {
        public static readonly DependencyProperty IsMenuExpandedProperty = DependencyProperty.Register(
            "IsMenuExpanded", typeof(bool), typeof(ApplicationBar), new PropertyMetadata(false));

        public ApplicationBar()
        {
            Orientation = Orientation.Horizontal;
            HorizontalAlignment = HorizontalAlignment.Right;
            Loaded += (sender, e) => Controller.Kernel.EventAggregator.Subscribe(this);
            Unloaded += (sender, e) => Controller.Kernel.EventAggregator.Unsubscribe(this);
        }

        public bool IsMenuExpanded
        {
            get { return (bool)GetValue(IsMenuExpandedProperty); }
            set { SetValue(IsMenuExpandedProperty, value); }
        }

        public void Handle(HideMenuItemsRequest message)
        {
            Action hide = () => IsMenuExpanded = false;
            if (Dispatcher.CheckAccess())
            {
                hide();
            }
            else
            {
                Dispatcher.BeginInvoke(hide);
            }
        }
    }
}
