using System;
using System.Runtime.Serialization;

namespace TellaLin.Interfaces.UserService
{
    /// <summary>
    /// Exception that is thrown if a user can't be removed because there are still TimeEntries
    /// that are assigned to the user
    /// </summary>
    [Serializable]
    public class DeleteUserNotAllowedException : TellaLin.Interfaces.Core.LocalizedException
    {
        private const string MESSAGE = "The user can't be deleted, because there have " +
                                       "been time entries assigned.";

        /// <summary>
        /// Creates an DeleteUserNotAllowedException
        /// </summary>
        public DeleteUserNotAllowedException() : 
            base(typeof(DeleteUserNotAllowedException), MESSAGE)
        { }

        /// <summary>
        /// Creates a DeleteUserNotAllowedException from the bytes of a binary serialization file
        /// </summary>
        /// <param name="info">Information that is stored within a serializationproccess</param>
        /// <param name="context"></param>
        public DeleteUserNotAllowedException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }
    }
}
