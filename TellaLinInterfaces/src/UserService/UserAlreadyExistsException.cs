using System;
using System.Runtime.Serialization;

namespace TellaLin.Interfaces.UserService
{
    /// <summary>
    /// Exception that is thrown, if a new user should be added, but identified with a logon name
    /// that does already exists
    /// </summary>
    [Serializable]
    public class UserAlreadyExistsException : TellaLin.Interfaces.Core.LocalizedException
    {
        private const string MESSAGE = "The user with the logon name {0} does already exsits.";

        /// <summary>
        /// Creates an UserAlreadyExistsException
        /// </summary>
        public UserAlreadyExistsException(string logonName) :
            base(typeof(UserAlreadyExistsException), MESSAGE, logonName)
        { }

        /// <summary>
        /// Creates an UserAlreadyExistsException
        /// </summary>
        public UserAlreadyExistsException() :
            base(typeof(UserAlreadyExistsException), MESSAGE)
        { }

        /// <summary>
        /// Creates a UserAlreadyExistsException from the bytes of a binary serialization file
        /// </summary>
        /// <param name="info">Information that is stored within a serializationproccess</param>
        /// <param name="context"></param>
        public UserAlreadyExistsException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }
    }
}
