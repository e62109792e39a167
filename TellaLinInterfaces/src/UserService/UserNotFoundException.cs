using System;
using System.Runtime.Serialization;

namespace TellaLin.Interfaces.UserService
{
    /// <summary>
    /// Exception that is thrown if a requested user could not be found
    /// </summary>
    [Serializable]
    public class UserNotFoundException : TellaLin.Interfaces.Core.LocalizedException
    {
        private const string MESSAGE = "The user with the logon name {0} could not be found.";

        /// <summary>
        /// Creates an UserNotFoundException
        /// </summary>
        /// <param name="logonName">The logon name</param>
        public UserNotFoundException(string logonName) :
            base(typeof(UserNotFoundException), MESSAGE, logonName)
        { }

        /// <summary>
        /// Creates an UserNotFoundException
        /// </summary>
        public UserNotFoundException() :
            base(typeof(UserNotFoundException), MESSAGE)
        { }

        /// <summary>
        /// Creates a UserNotFoundException from teh bytes of a serialization file
        /// </summary>
        /// <param name="info">The file serialization information</param>
        /// <param name="context">The serialization context</param>
        public UserNotFoundException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }
    }
}
