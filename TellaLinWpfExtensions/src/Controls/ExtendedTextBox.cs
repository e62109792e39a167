using System;
using System.Windows;
using System.Windows.Controls;
using TellaLin.Common.Wpf.Controller;
using TellaLin.Common.Wpf.EventAggregation;
using TellaLin.Common.Wpf.Events;

namespace TellaLin.Wpf.Extensions.Controls
{
    /// <summary>
    /// A text box that writes its text into its bound source when a view model publishes ForceBindingUpdateEvent (before
    /// it saves), so that a text still being typed (bound with the default LostFocus trigger) is not lost.
    /// </summary>
    public class ExtendedTextBox : TextBox, IHandleMessage<ForceBindingUpdateEvent>
    {
        public ExtendedTextBox()
        {
            Loaded += (sender, e) => Kernel.EventAggregator.Subscribe(this);
            Unloaded += (sender, e) => Kernel.EventAggregator.Unsubscribe(this);
        }

        public void Handle(ForceBindingUpdateEvent message)
        {
            Action update = () =>
            {
                var binding = GetBindingExpression(TextProperty);
                if (binding != null)
                {
                    binding.UpdateSource();
                }
            };
            if (Dispatcher.CheckAccess())
            {
                update();
            }
            else
            {
                Dispatcher.Invoke(update);
            }
        }
    }
}
