using System;
using System.Runtime.Serialization;

namespace TellaLin.Interfaces.WorkModelService
{
    /// <summary>
    /// Exception that is thrown, if a workmodel doesn't contain at least one workday
    /// </summary>
    [Serializable]
    public class NoWorkDayDefinedException : TellaLin.Interfaces.Core.LocalizedException
    {
        private const string MESSAGE = "The workmodel can't be saved, because no workday has been defined.";

        /// <summary>
        /// Creates an NoWorkDayDefinedException
        /// </summary>
        public NoWorkDayDefinedException() :
            base(typeof(NoWorkDayDefinedException), MESSAGE)
        { }

        /// <summary>
        /// Creates a NoWorkDayDefinedException from the bytes of a binary serialization file
        /// </summary>
        /// <param name="info">Information that is stored within a serializationproccess</param>
        /// <param name="context"></param>
        public NoWorkDayDefinedException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }
    }
}
