using System;
using System.Runtime.Serialization;

namespace TellaLin.Interfaces.WebServiceProvider
{
    /// <summary>
    /// Exception that is thrown, if TellaLin could not authenticate the user
    /// </summary>
    [Serializable]
    public class UnabledToAuthenticateUserException : TellaLin.Interfaces.Core.LocalizedException
    {
        private const string MESSAGE = "Unable to authenticate user {0}.";

        /// <summary>
        /// Creates an UnabledToAuthenticateUserException
        /// </summary>
        public UnabledToAuthenticateUserException() :
            base(typeof(UnabledToAuthenticateUserException), MESSAGE)
        { }

        /// <summary>
        /// Creates an UnabledToAuthenticateUserException
        /// </summary>
        public UnabledToAuthenticateUserException(string logonName) :
            base(typeof(UnabledToAuthenticateUserException), MESSAGE, logonName)
        { }

        /// <summary>
        /// Creates a UnabledToAuthenticateUserException from the bytes of a binary serialization file
        /// </summary>
        /// <param name="info">Information that is stored within a serializationproccess</param>
        /// <param name="context"></param>
        public UnabledToAuthenticateUserException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }
    }
}
