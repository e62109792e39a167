using System;
using System.Runtime.Serialization;
using PrilaVia.Windows;

namespace TellaLin.Interfaces.Core
{
    /// <summary>
    /// Exception that is thrown, if there is no sufficient right for doing an operation
    /// </summary>
    [Serializable]
    public class NoSufficientRightsException : LocalizedException
    {
        private const string MESSAGE = "No sufficient rights to {0}. {1} role is required.";

        /// <summary>
        /// For what you have to have rights to
        /// </summary>
        public enum WhatDoDo
        {
            /// <summary>
            /// Has to have rights to do the actual function
            /// </summary>
            DoOperation,
            /// <summary>
            /// Has to have rights to access the database
            /// </summary>
            AccessDatabase,
            Notification,
            Edit,
            Exit
        }

        /// <summary>
        /// Creates an NoSufficientRightsException
        /// </summary>
        public NoSufficientRightsException(NoSufficientRightsException.WhatDoDo whatToDo, 
                                           TellaLin.Dao.Users.UserRights required) :
            base(typeof(NoSufficientRightsException), MESSAGE, new string[] { 
                        NoSufficientRightsException.Reader.GetRegisteredString(NoSufficientRightsException.Template, whatToDo),
                        NoSufficientRightsException.Reader.GetRegisteredString(NoSufficientRightsException.Template, required)})
        { }

        /// <summary>
        /// Creates an NoSufficientRightsException
        /// </summary>
        public NoSufficientRightsException() :
            base(typeof(NoSufficientRightsException), MESSAGE)
        { }

        /// <summary>
        /// Creates a NoSufficientRightsException from the bytes of a binary serialization file
        /// </summary>
        /// <param name="info">Information that is stored within a serializationproccess</param>
        /// <param name="context"></param>
        public NoSufficientRightsException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }
    }
}
