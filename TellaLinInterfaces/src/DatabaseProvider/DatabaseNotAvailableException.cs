using System;
using System.Runtime.Serialization;

namespace TellaLin.Interfaces.DatabaseProvider
{
    /// <summary>
    /// Exception that is thrown, if the database is not available
    /// </summary>
    [Serializable]
    public class DatabaseNotAvailableException : TellaLin.Interfaces.Core.LocalizedException
    {
        private const string MESSAGE = "This TellaLin Database is not available.";

        /// <summary>
        /// Creates an DatabaseNotAvailableException
        /// </summary>
        public DatabaseNotAvailableException() :
            base(typeof(DatabaseNotAvailableException), MESSAGE)
        { }

        /// <summary>
        /// Creates a DatabaseNotAvailableException from the bytes of a binary serialization file
        /// </summary>
        /// <param name="info">Information that is stored within a serializationproccess</param>
        /// <param name="context"></param>
        public DatabaseNotAvailableException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }
    }
}
