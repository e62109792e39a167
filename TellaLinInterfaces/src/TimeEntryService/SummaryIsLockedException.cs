using System;
using System.Runtime.Serialization;
using TellaLin.Interfaces.Core;

namespace TellaLin.Interfaces.TimeEntryService
{
    /// <summary>
    /// Exception that is thrown, if summary has been locked
    /// </summary>
    [Serializable]
    public class SummaryIsLockedException : TellaLin.Interfaces.Core.LocalizedException
    {
        private const string MESSAGE = "The timesheet for {0} has has been locked. "+
                                       "Therefore the current operation has been cancelled.";

        /// <summary>
        /// Creates an SummaryIsLockedException
        /// </summary>
        public SummaryIsLockedException(DateTime date) :
            base(typeof(SummaryIsLockedException), MESSAGE, date.ToString("MM yyyy"))
        { }

        /// <summary>
        /// Creates an SummaryIsLockedException
        /// </summary>
        public SummaryIsLockedException() :
            base(typeof(SummaryIsLockedException), MESSAGE, "the requested period")
        { }

        /// <summary>
        /// Creates a SummaryIsLockedException from the bytes of a binary serialization file
        /// </summary>
        /// <param name="info">Information that is stored within a serializationproccess</param>
        /// <param name="context"></param>
        public SummaryIsLockedException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }
    }
}
