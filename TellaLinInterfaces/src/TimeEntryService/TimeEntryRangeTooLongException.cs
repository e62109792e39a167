using System;
using System.Runtime.Serialization;

namespace TellaLin.Interfaces.TimeEntryService
{
    /// <summary>
    /// Exception that is thrown, if a series of TimeEntries would get too long
    /// </summary>
    [Serializable]
    public class TimeEntryRangeTooLongException : TellaLin.Interfaces.Core.LocalizedException
    {
        private const string MESSAGE = "The time entry series may not exceed a duration of 56 days.";

        /// <summary>
        /// Creates an TimeEntryRangeTooLongException
        /// </summary>
        public TimeEntryRangeTooLongException() :
            base(typeof(TimeEntryRangeTooLongException), MESSAGE)
        { }

        /// <summary>
        /// Creates a TimeEntryRangeTooLongException from the bytes of a binary serialization file
        /// </summary>
        /// <param name="info">Information that is stored within a serializationproccess</param>
        /// <param name="context"></param>
        public TimeEntryRangeTooLongException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }
    }
}
