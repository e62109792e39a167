using System;
using System.Runtime.Serialization;

namespace TellaLin.Interfaces.TimeEntryLoggingService
{
    /// <summary>
    /// Exception that is thrown, if a recording exceeds 24 hours
    /// </summary>
    [Serializable]
    public class RecordingTooLongException : TellaLin.Interfaces.Core.LocalizedException
    {
        private const string MESSAGE = "TellaLin Watcher can't record time entries longer than one day. " +
                                       "Please use the menu and cancel your recording for the current entry.";


        /// <summary>
        /// Creates an RecordingTooLongException
        /// </summary>
        public RecordingTooLongException() :
            base(typeof(RecordingTooLongException), MESSAGE)
        { }


        /// <summary>
        /// Creates an RecordingTooLongException from the bytes of a serialization file
        /// </summary>
        /// <param name="info">The serialization file's information</param>
        /// <param name="context">The serialization context</param>
        public RecordingTooLongException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }
    }
}
