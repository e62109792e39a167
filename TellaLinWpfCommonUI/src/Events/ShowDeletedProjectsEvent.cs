/*
 * Message carrying the show-deleted flag, which CheckableProjectItem copies into its
 * ShowDeletedProjects property when handling it.
 */
namespace TellaLin.Wpf.Common.UI.Events
{
    public class ShowDeletedProjectsEvent
    {
        public ShowDeletedProjectsEvent(bool showDeletedProjects)
        {
            ShowDeletedProjects = showDeletedProjects;
        }

        public bool ShowDeletedProjects { get; private set; }
    }
}
