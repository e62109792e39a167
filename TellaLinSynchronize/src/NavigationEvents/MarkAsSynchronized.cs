namespace TellaLin.Synchronize.NavigationEvents
{
    /// <summary>
    /// =>
    /// The local database took the downloaded data: the ticket is marked as processed in the cloud.
    /// </summary>
    public class MarkAsSynchronized
    {
    }
}
