using System;
using System.Runtime.Serialization;

namespace TellaLin.Interfaces.TimeEntryService
{
    /// <summary>
    /// Exception that is thrown, if a timeentry exceeds 24 hours
    /// </summary>
    [Serializable]
    public class SingleTimeEntryTooLongException : TellaLin.Interfaces.Core.LocalizedException
    {
        private const string MESSAGE = "Time entries may not exceed the maximum duration of one day.";

        /// <summary>
        /// Creates an SingleTimeEntryTooLongException
        /// </summary>
        public SingleTimeEntryTooLongException() :
            base(typeof(SingleTimeEntryTooLongException), MESSAGE)
        { }

        /// <summary>
        /// Creates a SingleTimeEntryTooLongException from the bytes of a binary serialization file
        /// </summary>
        /// <param name="info">Information that is stored within a serializationproccess</param>
        /// <param name="context"></param>
        public SingleTimeEntryTooLongException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }
    }
}
