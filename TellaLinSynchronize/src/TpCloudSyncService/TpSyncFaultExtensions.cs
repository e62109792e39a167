/*
 * Picks a resource string for each known fault reason.
 */
using TellaLin.Synchronize.Resources;

namespace TellaLin.Synchronize.TpCloudSyncService
{
    public static class TpSyncFaultExtensions
    {
        /// <summary>The text shown to the user for the reason the cloud sync service gave.</summary>
        public static string TranslateFaultReason(this TpSyncFault fault)
        {
            // When called as an extension on a null fault, this read throws
            // NullReferenceException.
            switch (fault.Reason)
            {
                case TpSyncFaultReason.UnknownAccessCode:
                    return Resource.SyncFault_UnknownAccessCode;
                case TpSyncFaultReason.TicketExpired:
                    return Resource.SyncFault_TicketExpired;
                case TpSyncFaultReason.NoData:
                    return Resource.SyncFault_NoData;
                // Reasons outside 0 to 2, such as a cast 5, fall back to the service's Message,
                // which may be null.
                default:
                    return fault.Message;
            }
        }
    }
}
