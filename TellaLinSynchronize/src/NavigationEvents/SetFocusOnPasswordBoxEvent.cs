namespace TellaLin.Synchronize.NavigationEvents
{
    /// <summary>
    /// =>
    /// The start page asks for the user's password: its password box gets the focus.
    /// </summary>
    public class SetFocusOnPasswordBoxEvent
    {
    }
}
