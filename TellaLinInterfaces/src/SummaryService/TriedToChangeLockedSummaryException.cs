using System;
using System.Runtime.Serialization;

namespace TellaLin.Interfaces.SummaryService
{
    /// <summary>
    /// Exception that is thrown, if a user tries to change AttendanceTenths for a locked summary
    /// </summary>
    [Serializable]
    public class TriedToChangeLockedSummaryException : TellaLin.Interfaces.Core.LocalizedException
    {
        private const string MESSAGE = "Can't change the settings for {0} because the summary is locked.";

        /// <summary>
        /// Creates an TriedToChangeLockedSummaryException
        /// </summary>
        public TriedToChangeLockedSummaryException() :
            base(typeof(TriedToChangeLockedSummaryException), MESSAGE)
        { }

        /// <summary>
        /// Creates an TriedToChangeLockedSummaryException
        /// </summary>
        public TriedToChangeLockedSummaryException(DateTime date) :
            base(typeof(TriedToChangeLockedSummaryException), MESSAGE, date.ToString("MM yyyy"))
        { }

        /// <summary>
        /// Creates a TriedToChangeLockedSummaryException from the bytes of a binary serialization file
        /// </summary>
        /// <param name="info">Information that is stored within a serializationproccess</param>
        /// <param name="context"></param>
        public TriedToChangeLockedSummaryException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }
    }
}
