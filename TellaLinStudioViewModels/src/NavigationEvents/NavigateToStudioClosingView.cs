namespace TellaLin.Studio.NavigationEvents
{
    /// <summary>
    /// =>
    /// We navigate to the closing view, which asks for the closing password.
    /// </summary>
    public class NavigateToStudioClosingView
    {
        public NavigateToStudioClosingView(string passwordForClosing) { PasswordForClosing = passwordForClosing; }
        public string PasswordForClosing { get; private set; }
    }
}
