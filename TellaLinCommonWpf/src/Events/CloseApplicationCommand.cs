namespace TellaLin.Common.Wpf.Events
{
    /// <summary>Asks the controller to close the main window; a forced close (<see cref="Force"/>) sets Controller.ForceClosing.</summary>
    public class CloseApplicationCommand
    {
        public CloseApplicationCommand(bool force)
        {
            Force = force;
        }

        public bool Force { get; private set; }
    }
}
