using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using TellaLin.Common.Wpf.Controller;
using TellaLin.Common.Wpf.EventAggregation;

namespace TellaLin.Common.Wpf.Metro
{
    /// <summary>
    /// A borderless window with a transparent background, which the user drags by any free spot while Dragable is set.
    /// Initialize runs when the window has loaded. EventAggregator is the program's (Kernel.EventAggregator), for the
    /// window to subscribe and publish.
    /// </summary>
    public class TransparentWindow : Window
    {
        public TransparentWindow()
        {
            WindowStyle = WindowStyle.None;
            AllowsTransparency = true;
            Background = Brushes.Transparent;
            Dragable = true;
            Loaded += Initialize;
        }

        public bool Dragable { get; set; }

        protected static IEventAggregator EventAggregator
        {
            get { return Kernel.EventAggregator; }
        }

        /// <summary>Called once the window has loaded.</summary>
        protected virtual void Initialize(object sender, RoutedEventArgs e)
        {
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            if (Dragable && e.ButtonState == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }
    }
}
