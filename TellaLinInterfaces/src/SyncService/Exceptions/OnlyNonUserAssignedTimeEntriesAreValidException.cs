using System;
using System.Runtime.Serialization;

namespace TellaLin.Interfaces.SyncService.Exceptions
{
    /// <summary>
    /// Exception that is thrown if a TimeEntry with a logonname is synchronized
    /// </summary>
    [Serializable]
    public class OnlyNonUserAssignedTimeEntriesAreValidException : TellaLin.Interfaces.Core.LocalizedException
    {

        /// <summary>
        /// Creates a new OnlyNonUserAssignedTimeEntriesAreValidException
        /// </summary>
        public OnlyNonUserAssignedTimeEntriesAreValidException() :
            base(typeof(OnlyNonUserAssignedTimeEntriesAreValidException),
                "In the current version, only time entries that are not explicitly assigned to a user (logonname must be null), can be imported.")
        { }

        /// <summary>
        /// Creates a new OnlyNonUserAssignedTimeEntriesAreValidException from somewhere
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public OnlyNonUserAssignedTimeEntriesAreValidException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }
    }
}
