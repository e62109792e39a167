using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using TellaLin.Common.Wpf.Docking.TaskBar;

namespace TellaLin.Common.Wpf.Metro
{
    /// <summary>
    /// A transparent window docked to an edge of a screen's work area (Dock), which shows and hides itself there as its
    /// PinStyle says: sliding out of the screen but for a thin strip (Hidden) and in again (OnSlideIn / OnSlideOut, also
    /// called by the program's tray icon), or fading to OpacityOnHold. With ShowOnActivate it slides in when activated.
    /// </summary>
    public class SnappedTransparentWindow : TransparentWindow
    {
        /// <summary>The part of a slid-out window that stays on screen, for the mouse to find it.</summary>
        private const double VisibleStrip = 4.0;

        private readonly DispatcherTimer slideInTimer = new DispatcherTimer();
        private Rect workArea = SystemParameters.WorkArea;

        public SnappedTransparentWindow()
        {
            PinStyle = PinStyle.SnappedTransparent;
            DockedTo = TaskBarEdge.Left;
            SlideInLatency = TimeSpan.FromMilliseconds(500);
            AnimationDuration = TimeSpan.FromMilliseconds(200);
            OpacityOnHold = 0.5;
            Topmost = true;
            slideInTimer.Tick += (sender, e) =>
            {
                slideInTimer.Stop();
                if (IsMouseOver)
                {
                    OnSlideIn(this, EventArgs.Empty);
                }
            };
            SizeChanged += (sender, e) => Place(Hidden);
        }

        public PinStyle PinStyle { get; set; }

        public TaskBarEdge DockedTo { get; private set; }

        /// <summary>True while the window is slid out of the screen.</summary>
        public bool Hidden { get; private set; }

        public bool ShowOnActivate { get; set; }

        public TimeSpan SlideInLatency { get; set; }

        public TimeSpan AnimationDuration { get; set; }

        public double OpacityOnHold { get; set; }

        /// <summary>Docks the window to the edge of the work area of the screen with the given index (of Screen.AllScreens).</summary>
        public void Dock(TaskBarEdge edge, int screen)
        {
            var area = System.Windows.Forms.Screen.AllScreens[screen].WorkingArea;
            workArea = new Rect(area.Left, area.Top, area.Width, area.Height);
            DockedTo = edge;
            if (edge == TaskBarEdge.Left || edge == TaskBarEdge.Right)
            {
                Top = workArea.Top;
                Height = workArea.Height;
            }
            else
            {
                Left = workArea.Left;
                Width = workArea.Width;
            }
            Opacity = 1.0;
            Hidden = false;
            Place(false);
        }

        public virtual void OnSlideIn(object sender, EventArgs e)
        {
            Hidden = false;
            Slide();
        }

        public virtual void OnSlideOut(object sender, EventArgs e)
        {
            Hidden = true;
            Slide();
        }

        protected override void OnMouseEnter(MouseEventArgs e)
        {
            base.OnMouseEnter(e);
            switch (PinStyle)
            {
                case PinStyle.SnapIn:
                    if (Hidden)
                    {
                        slideInTimer.Interval = SlideInLatency;
                        slideInTimer.Start();
                    }
                    break;
                case PinStyle.SnappedTransparent:
                    if (Hidden)
                    {
                        OnSlideIn(this, e);
                    }
                    break;
                case PinStyle.Transparent:
                case PinStyle.Hiding:
                    Opacity = 1.0;
                    break;
            }
        }

        protected override void OnMouseLeave(MouseEventArgs e)
        {
            base.OnMouseLeave(e);
            slideInTimer.Stop();
            switch (PinStyle)
            {
                case PinStyle.SnapIn:
                case PinStyle.SnappedTransparent:
                    if (!Hidden && !IsKeyboardFocusWithin)
                    {
                        OnSlideOut(this, e);
                    }
                    break;
                case PinStyle.Transparent:
                    Opacity = 0.5;
                    break;
                case PinStyle.Hiding:
                    Opacity = OpacityOnHold;
                    break;
            }
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            if (ShowOnActivate && Hidden)
            {
                OnSlideIn(this, e);
            }
        }

        private void Slide()
        {
            bool horizontal = DockedTo == TaskBarEdge.Left || DockedTo == TaskBarEdge.Right;
            var property = horizontal ? LeftProperty : TopProperty;
            var animation = new DoubleAnimation(Position(Hidden), new Duration(AnimationDuration)) { FillBehavior = FillBehavior.Stop };
            animation.Completed += (sender, e) => Place(Hidden);
            BeginAnimation(property, animation);
        }

        private void Place(bool hidden)
        {
            if (DockedTo == TaskBarEdge.Left || DockedTo == TaskBarEdge.Right)
            {
                Left = Position(hidden);
            }
            else
            {
                Top = Position(hidden);
            }
        }

        /// <summary>The window's Left (docked left or right) or Top (docked at the top or bottom), shown or slid out.</summary>
        private double Position(bool hidden)
        {
            double width = ActualWidth > 0 ? ActualWidth : Width;
            double height = ActualHeight > 0 ? ActualHeight : Height;
            switch (DockedTo)
            {
                case TaskBarEdge.Left:
                    return hidden ? workArea.Left - width + VisibleStrip : workArea.Left;
                case TaskBarEdge.Right:
                    return hidden ? workArea.Right - VisibleStrip : workArea.Right - width;
                case TaskBarEdge.Top:
                    return hidden ? workArea.Top - height + VisibleStrip : workArea.Top;
                default:
                    return hidden ? workArea.Bottom - VisibleStrip : workArea.Bottom - height;
            }
        }
    }
}
