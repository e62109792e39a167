/*
 * Four modes: download or upload, for time entries or projects.
 */
namespace TellaLin.Synchronize.Entities
{
  public enum SynchronizationMode
  {
    DownloadTimeEntries,
    DownloadProjects,
    UploadTimeEntries,
    UploadProjects
  }
}
