using System;
using System.Runtime.Serialization;

namespace TellaLin.Interfaces.DatabaseProvider
{
    /// <summary>
    /// Exception that is thrown, if the database is in an invalid state
    /// </summary>
    [Serializable]
    public class DatabaseIsInconsistentException : TellaLin.Interfaces.Core.LocalizedException
    {
        private const string MESSAGE = "The database is in an invalid state. Please delete it and use a backup copy of your TellaLin Database or create a new one.";

        /// <summary>
        /// Creates an DatabaseIsInconsistentException
        /// </summary>
        public DatabaseIsInconsistentException() :
            base(typeof(DatabaseIsInconsistentException), MESSAGE)
        { }

        /// <summary>
        /// Creates a DatabaseIsInconsistentException from the bytes of a binary serialization file
        /// </summary>
        /// <param name="info">Information that is stored within a serializationproccess</param>
        /// <param name="context"></param>
        public DatabaseIsInconsistentException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }
    }
}
