using System;
using System.Runtime.Serialization;

namespace TellaLin.Interfaces.TimeEntryService
{
    /// <summary>
    /// Exception that is thrown, if the logon time is too far in future to apply a entry
    /// after a logon to a local null-entry.
    /// </summary>
    [Serializable]
    public class LogonTimeIsTooFarInFutureException : TellaLin.Interfaces.Core.LocalizedException
    {
        private const string MESSAGE = "The current logon time is too far in future.";

        /// <summary>
        /// Creates an LogonTimeIsTooFarInFutureException
        /// </summary>
        public LogonTimeIsTooFarInFutureException() :
            base(typeof(LogonTimeIsTooFarInFutureException), MESSAGE)
        { }

        /// <summary>
        /// Creates a LogonTimeIsTooFarInFutureException from the bytes of a binary serialization file
        /// </summary>
        /// <param name="info">Information that is stored within a serializationproccess</param>
        /// <param name="context"></param>
        public LogonTimeIsTooFarInFutureException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }
    }
}
