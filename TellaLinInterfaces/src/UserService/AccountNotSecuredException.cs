using System;
using System.Runtime.Serialization;

namespace TellaLin.Interfaces.UserService
{
    /// <summary>
    /// Exception that is thrown during a user logon
    /// </summary>
    [Serializable]
    public class AccountNotSecuredException : TellaLin.Interfaces.Core.LocalizedException
    {
        private const string MESSAGE = "The destination account is not secured by a password and " +
                                       "therefore you can't change your principal.";

        /// <summary>
        /// Class constructor
        /// </summary>
        public AccountNotSecuredException() :
            base(typeof(AccountNotSecuredException), MESSAGE)
        { }

        /// <summary>
        /// Creates a AccountNotSecuredException from the bytes of a binary serialization file
        /// </summary>
        /// <param name="info">Information that is stored within a serializationproccess</param>
        /// <param name="context"></param>
        public AccountNotSecuredException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }
    }
}
