using System;
using System.Runtime.Serialization;

namespace TellaLin.Interfaces.TimeEntryService
{
    /// <summary>
    /// Exception that is thrown, if a entry is too long in comparison to the maximum booking timeframe
    /// </summary>
    [Serializable]
    public class EntryLongerThanMaxWorktimeException : TellaLin.Interfaces.Core.LocalizedException
    {
        private const string MESSAGE = "The time entry exceeds your maximum booking timeframe. " +
                                       "Shall TellaLin correct the time entry?";

        /// <summary>
        /// Creates an EntryLongerThanMaxWorktimeException
        /// </summary>
        public EntryLongerThanMaxWorktimeException() :
            base(typeof(EntryLongerThanMaxWorktimeException), MESSAGE)
        { }

        /// <summary>
        /// Creates a EntryLongerThanMaxWorktimeException from the bytes of a binary serialization file
        /// </summary>
        /// <param name="info">Information that is stored within a serializationproccess</param>
        /// <param name="context"></param>
        public EntryLongerThanMaxWorktimeException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }
    }
}
