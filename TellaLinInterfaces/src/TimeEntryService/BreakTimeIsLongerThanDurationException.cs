using System;
using System.Runtime.Serialization;

namespace TellaLin.Interfaces.TimeEntryService
{
    /// <summary>
    /// Exception that is thrown, if the break duration is longer than the worktime
    /// </summary>
    [Serializable]
    public class BreakTimeIsLongerThanDurationException : TellaLin.Interfaces.Core.LocalizedException
    {
        private const string MESSAGE = "The current break time exceeds the duration of the time entry.";

        /// <summary>
        /// Creates an BreakTimeIsLongerThanDurationException
        /// </summary>
        public BreakTimeIsLongerThanDurationException() :
            base(typeof(BreakTimeIsLongerThanDurationException), MESSAGE)
        { }

        /// <summary>
        /// Creates a BreakTimeIsLongerThanDurationException from the bytes of a binary serialization file
        /// </summary>
        /// <param name="info">Information that is stored within a serializationproccess</param>
        /// <param name="context"></param>
        public BreakTimeIsLongerThanDurationException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }
    }
}
