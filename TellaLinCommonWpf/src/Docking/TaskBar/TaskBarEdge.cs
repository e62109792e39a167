namespace TellaLin.Common.Wpf.Docking.TaskBar
{
    /// <summary>The screen edge a window docks to, as a task bar does.</summary>
    public enum TaskBarEdge
    {
        Left,
        Top,
        Right,
        Bottom
    }
}
