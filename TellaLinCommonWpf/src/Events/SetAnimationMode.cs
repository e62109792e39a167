using TellaLin.Common.Wpf.Frames;

namespace TellaLin.Common.Wpf.Events
{
    /// <summary>Asks the main view to animate the next page changes of its frame in the given mode.</summary>
    public class SetAnimationMode
    {
        public SetAnimationMode(AnimationMode animationMode)
        {
            AnimationMode = animationMode;
        }

        public AnimationMode AnimationMode { get; private set; }
    }
}
