using System;
using System.Runtime.Serialization;

namespace TellaLin.Interfaces.WebServiceProvider
{
    /// <summary>
    /// Exception that is thrown, if TellaLin authentication header could not be read
    /// </summary>
    [Serializable]
    public class AuthenticationHeaderException : TellaLin.Interfaces.Core.LocalizedException
    {
        private const string MESSAGE = "Could not read TellaLin authentication header.";

        /// <summary>
        /// Creates an AuthenticationHeaderException
        /// </summary>
        public AuthenticationHeaderException() :
            base(typeof(AuthenticationHeaderException), MESSAGE)
        { }

        /// <summary>
        /// Creates a AuthenticationHeaderException from the bytes of a binary serialization file
        /// </summary>
        /// <param name="info">Information that is stored within a serializationproccess</param>
        /// <param name="context"></param>
        public AuthenticationHeaderException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }
    }
}
