using System;
using System.Runtime.Serialization;

namespace TellaLin.Interfaces.DatabaseProvider
{
    /// <summary>
    /// Exception that is thrown, if the a database could not be initialized
    /// </summary>
    [Serializable]
    public class DatabaseNotInitializedException : TellaLin.Interfaces.Core.LocalizedException
    {
        private const string MESSAGE = "This connection hasn't initialized until now. Please create a new TellaLin Database.";

        /// <summary>
        /// Creates an DatabaseNotInitializedException
        /// </summary>
        public DatabaseNotInitializedException() :
            base(typeof(DatabaseNotInitializedException), MESSAGE)
        { }

        /// <summary>
        /// Creates a DatabaseNotInitializedException from the bytes of a binary serialization file
        /// </summary>
        /// <param name="info">Information that is stored within a serializationproccess</param>
        /// <param name="context"></param>
        public DatabaseNotInitializedException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }
    }
}
