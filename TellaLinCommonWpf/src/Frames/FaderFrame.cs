namespace TellaLin.Common.Wpf.Frames
{
    /// <summary>A frame that always fades its pages in (the Watcher's window).</summary>
    public class FaderFrame : AnimationFrame
    {
    }
}
