using System;
using System.Security.Cryptography;
using System.Runtime.Serialization;

namespace TellaLin.Interfaces.UserService
{
    /// <summary>
    /// Exception that is thrown during a user logon
    /// </summary>
    [Serializable]
    public class LogonException : TellaLin.Interfaces.Core.LocalizedException
    {
        private const string MESSAGE = "The user can't log in due to wrong login informations.";

        /// <summary>
        /// Class constructor
        /// </summary>
        public LogonException()
            :
         base(typeof(LogonException), MESSAGE) { }

        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected LogonException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }
    }
}
