namespace TellaLin.Synchronize.NavigationEvents
{
    /// <summary>
    /// =>
    /// We navigate to the page where the user chooses the kind of synchronisation.
    /// </summary>
    public class NavigateToChooseSynchronizationPage
    {
    }
}
