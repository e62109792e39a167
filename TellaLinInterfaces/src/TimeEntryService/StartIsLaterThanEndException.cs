using System;
using System.Runtime.Serialization;

namespace TellaLin.Interfaces.TimeEntryService
{
    /// <summary>
    /// Exception that is thrown, if the start time is later than the end time
    /// </summary>
    [Serializable]
    public class StartIsLaterThanEndException : TellaLin.Interfaces.Core.LocalizedException
    {
        private const string MESSAGE = "The start time is later than the work end time.";

        /// <summary>
        /// Creates an StartIsLaterThanEndException
        /// </summary>
        public StartIsLaterThanEndException() :
            base(typeof(StartIsLaterThanEndException), MESSAGE)
        { }

        /// <summary>
        /// Creates a StartIsLaterThanEndException from the bytes of a binary serialization file
        /// </summary>
        /// <param name="info">Information that is stored within a serializationproccess</param>
        /// <param name="context"></param>
        public StartIsLaterThanEndException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }
    }
}
