using System;
using System.Runtime.Serialization;

namespace TellaLin.Interfaces.TimeEntryService
{
    /// <summary>
    /// Exception that is thrown, if start and end are the same
    /// </summary>
    [Serializable]
    public class StartAndEndAreTheSameException : TellaLin.Interfaces.Core.LocalizedException
    {
        private const string MESSAGE = "Begin and End work times are the same.";
        

        /// <summary>
        /// Creates an StartAndEndAreTheSameException
        /// </summary>
        public StartAndEndAreTheSameException() :
            base(typeof(StartAndEndAreTheSameException), MESSAGE)
        { }

        /// <summary>
        /// Creates a StartAndEndAreTheSameException from the bytes of a binary serialization file
        /// </summary>
        /// <param name="info">Information that is stored within a serializationproccess</param>
        /// <param name="context"></param>
        public StartAndEndAreTheSameException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }
    }
}
