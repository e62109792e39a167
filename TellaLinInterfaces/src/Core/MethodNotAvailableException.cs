using System;
using System.Runtime.Serialization;

namespace TellaLin.Interfaces.Core
{
    /// <summary>
    /// Exception that is thrown, if a method isn't available yet. In Most situations its because a connection
    /// hasn't been set up yet.
    /// </summary>
    [Serializable]
    public class MethodNotAvailableException : TellaLinException
    {
        private const string MESSAGE = "Business method {0} is not available in the current application context [{1}={2}].";

        /// <summary>
        /// Creates an MethodNotAvailableException
        /// </summary>
        /// <param name="method">The name of the method</param>
        public MethodNotAvailableException(string method, string stateName, object currentValue) :
            base(string.Format(MESSAGE, method, stateName, currentValue))
        { }

        /// <summary>
        /// Creates an MethodNotAvailableException
        /// </summary>
        public MethodNotAvailableException() :
            base(MESSAGE)
        { }

        /// <summary>
        /// Creates a MethodNotAvailableException from the bytes of a binary serialization file
        /// </summary>
        /// <param name="info">Information that is stored within a serializationproccess</param>
        /// <param name="context"></param>
        public MethodNotAvailableException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }
    }
}
