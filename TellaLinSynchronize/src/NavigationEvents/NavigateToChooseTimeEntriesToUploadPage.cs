namespace TellaLin.Synchronize.NavigationEvents
{
    /// <summary>
    /// =>
    /// We navigate to the page where the user chooses the time entries to upload.
    /// </summary>
    public class NavigateToChooseTimeEntriesToUploadPage
    {
    }
}
