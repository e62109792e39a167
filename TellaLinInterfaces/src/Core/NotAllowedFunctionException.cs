using System;
using System.Runtime.Serialization;

namespace TellaLin.Interfaces.Core
{
    [Serializable]
    public class NotAllowedFunctionException : LocalizedException
    {
        private const string MESSAGE = "You are not privileged for that feature.";

        /// <summary>
        /// Creates an NotAllowedFunctionException
        /// </summary>
        public NotAllowedFunctionException() :
            base(typeof(NotAllowedFunctionException), MESSAGE)
        { }

        /// <summary>
        /// Creates a NotAllowedFunctionException from the bytes of a binary serialization file
        /// </summary>
        /// <param name="info">Information that is stored within a serializationproccess</param>
        /// <param name="context"></param>
        public NotAllowedFunctionException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }
    }
}
