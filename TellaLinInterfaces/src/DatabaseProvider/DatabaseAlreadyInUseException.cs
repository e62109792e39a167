using System;
using System.Runtime.Serialization;

namespace TellaLin.Interfaces.DatabaseProvider
{
    /// <summary>
    /// Exception that is thrown, if the database has already been initialized and create database is called.
    /// </summary>
    [Serializable]
    public class DatabaseAlreadyInUseException : TellaLin.Interfaces.Core.LocalizedException
    {
        private const string MESSAGE = "The has already been initialized and therefore don't need to be created.";

        /// <summary>
        /// Creates an DatabaseAlreadyInUseException
        /// </summary>
        public DatabaseAlreadyInUseException() :
            base(typeof(DatabaseAlreadyInUseException), MESSAGE)
        { }

        /// <summary>
        /// Creates a DatabaseAlreadyInUseException from the bytes of a binary serialization file
        /// </summary>
        /// <param name="info">Information that is stored within a serializationproccess</param>
        /// <param name="context"></param>
        public DatabaseAlreadyInUseException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }
    }
}
