/*
 * Hosts the wizard's content frame. On construction it registers the frame as the controller's
 * root frame, subscribes to the event aggregator and opens the start page. After that it keeps a
 * clip rectangle sized to the frame and applies the animation modes sent in SetAnimationMode
 * messages.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using TellaLin.Common.Wpf.EventAggregation;
using TellaLin.Common.Wpf.Events;
using TellaLin.Common.Wpf.Metro;
using TellaLin.Synchronize.NavigationEvents;

namespace TellaLin.Synchronize
{
    /// <summary>
    /// Interaction logic for Synchronize.xaml
    /// </summary>
    public partial class Synchronize : IHandleMessage<SetAnimationMode>
    {
        public Synchronize()
        {
            InitializeComponent();
            TellaLin.Common.Wpf.Controller.Kernel.Controller.SetRootFrame(ContentFrame);
            TellaLin.Common.Wpf.Controller.Kernel.EventAggregator.Subscribe(this);
            ContentFrame.Navigate(new Uri("Pages/StartPage.xaml", UriKind.RelativeOrAbsolute));
        }
        
        ~Synchronize()
        {
            TellaLin.Common.Wpf.Controller.Kernel.EventAggregator.Unsubscribe(this);
        }

        /// <summary>
        /// Frame size at the last clip update. It starts at 0 by 0, so the first layout pass with a
        /// nonzero size sets the clip.
        /// </summary>
        private Size oldSize;

        private void OnLayoutUpdated(object sender, EventArgs e)
        {
            var currentSize = new Size(ContentFrame.ActualWidth, ContentFrame.ActualHeight);
            var currentFrame = ContentFrame;
            // Skips the work when the size is unchanged, except while the frame is navigating;
            // then the clip is rebuilt on every layout pass even at the same size.
            if (currentSize.Width == oldSize.Width && currentSize.Height == oldSize.Height && (currentFrame == null || !currentFrame.IsNavigating))
            {
                return;
            }

            // The clip matches the frame's current actual size, so whatever ClippingControl draws
            // outside that area is hidden.
            ClippingControl.Clip = new RectangleGeometry { Rect = new System.Windows.Rect(0, 0, ContentFrame.ActualWidth, ContentFrame.ActualHeight)};
            oldSize = currentSize;
        }

        public void Handle(SetAnimationMode message)
        {
            ContentFrame.AnimationMode = message.AnimationMode;
        }
    }
}
