using System;
using System.Runtime.Serialization;

namespace TellaLin.Interfaces.SummaryService
{
    /// <summary>
    /// Exception that is thrown, if a summary should be locked for a future month
    /// </summary>
    [Serializable]
    public class NoLockingAllowedException : TellaLin.Interfaces.Core.LocalizedException
    {
        private const string MESSAGE = "Can't lock the summary for {0} because it's the current or a future month.";

        /// <summary>
        /// Creates an NoLockingAllowedException
        /// </summary>
        public NoLockingAllowedException(DateTime date) :
            base(typeof(NoLockingAllowedException), MESSAGE, date.ToString("MM yyyy"))
        { }

        /// <summary>
        /// Creates an NoLockingAllowedException
        /// </summary>
        public NoLockingAllowedException() :
            base(typeof(NoLockingAllowedException), MESSAGE)
        { }

        /// <summary>
        /// Creates a NoLockingAllowedException from the bytes of a binary serialization file
        /// </summary>
        /// <param name="info">Information that is stored within a serializationproccess</param>
        /// <param name="context"></param>
        public NoLockingAllowedException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }
    }
}
