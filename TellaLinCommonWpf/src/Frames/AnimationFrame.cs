using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Navigation;

namespace TellaLin.Common.Wpf.Frames
{
    /// <summary>
    /// A frame without navigation bar that fades each new page in, as its AnimationMode says. IsNavigating is true from
    /// the start of a navigation until the page has faded in.
    /// </summary>
    public class AnimationFrame : Frame
    {
        public static readonly DependencyProperty AnimationModeProperty = DependencyProperty.Register(
            "AnimationMode", typeof(AnimationMode), typeof(AnimationFrame), new PropertyMetadata(AnimationMode.FadeInOut));

        public AnimationFrame()
        {
            NavigationUIVisibility = NavigationUIVisibility.Hidden;
            Navigating += (sender, e) => IsNavigating = true;
            NavigationStopped += (sender, e) => IsNavigating = false;
            NavigationFailed += (sender, e) => IsNavigating = false;
            Navigated += OnPageNavigated;
        }

        public AnimationMode AnimationMode
        {
            get { return (AnimationMode)GetValue(AnimationModeProperty); }
            set { SetValue(AnimationModeProperty, value); }
        }

        public bool IsNavigating { get; private set; }

        /// <summary>The time a page takes to fade in, in the current mode.</summary>
        protected virtual TimeSpan FadeDuration
        {
            get
            {
                switch (AnimationMode)
                {
                    case AnimationMode.FadeInOut:
                        return TimeSpan.FromMilliseconds(300);
                    case AnimationMode.FastFadeInOut:
                        return TimeSpan.FromMilliseconds(100);
                    default:
                        return TimeSpan.Zero;
                }
            }
        }

        private void OnPageNavigated(object sender, NavigationEventArgs e)
        {
            var duration = FadeDuration;
            if (duration == TimeSpan.Zero)
            {
                IsNavigating = false;
                return;
            }
            var fadeIn = new DoubleAnimation(0.0, 1.0, new Duration(duration));
            fadeIn.Completed += (s, args) => IsNavigating = false;
            BeginAnimation(OpacityProperty, fadeIn);
        }
    }
}
