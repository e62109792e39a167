using System;
using System.Runtime.Serialization;

namespace TellaLin.Interfaces.TimeEntryService
{
    /// <summary>
    /// Exception that is thrown, if a day has no workmodel but is tried to store a TimeEntry
    /// on this day.
    /// </summary>
    [Serializable]
    public class DayIsntAWorkdayException : TellaLin.Interfaces.Core.LocalizedException
    {
        private const string MESSAGE = "The entry can't be stored, because the chosen day is not marked as a workday in the Working time model.";

        /// <summary>
        /// Creates an DayIsntAWorkdayException
        /// </summary>
        public DayIsntAWorkdayException() :
            base(typeof(DayIsntAWorkdayException), MESSAGE)
        { }

        /// <summary>
        /// Creates a DayIsntAWorkdayException from the bytes of a binary serialization file
        /// </summary>
        /// <param name="info">Information that is stored within a serializationproccess</param>
        /// <param name="context"></param>
        public DayIsntAWorkdayException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }
    }
}
