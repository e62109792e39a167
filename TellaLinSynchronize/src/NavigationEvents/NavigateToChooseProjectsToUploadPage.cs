namespace TellaLin.Synchronize.NavigationEvents
{
    /// <summary>
    /// =>
    /// We navigate to the page where the user chooses the projects to upload.
    /// </summary>
    public class NavigateToChooseProjectsToUploadPage
    {
    }
}
