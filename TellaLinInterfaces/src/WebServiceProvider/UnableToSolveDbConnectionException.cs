using System;
using System.Runtime.Serialization;

namespace TellaLin.Interfaces.WebServiceProvider
{
    /// <summary>
    /// Exception that is thrown, if a web id could not be solved
    /// </summary>
    [Serializable]
    public class UnableToSolveDbConnectionException : TellaLin.Interfaces.Core.LocalizedException
    {
        private const string MESSAGE = "The database connection {0} could not be solved.";

        /// <summary>
        /// Creates an UnableToSolveDbConnectionException
        /// </summary>
        public UnableToSolveDbConnectionException() :
            base(typeof(UnableToSolveDbConnectionException), MESSAGE)
        { }

        /// <summary>
        /// Creates an UnableToSolveDbConnectionException
        /// </summary>
        /// <param name="webId">The Web id that could not be solved</param>
        public UnableToSolveDbConnectionException(string webId) :
            base(typeof(UnableToSolveDbConnectionException), MESSAGE, webId)
        { }

        /// <summary>
        /// Creates a UnableToSolveDbConnectionException from the bytes of a binary serialization file
        /// </summary>
        /// <param name="info">Information that is stored within a serializationproccess</param>
        /// <param name="context"></param>
        public UnableToSolveDbConnectionException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }
    }
}
