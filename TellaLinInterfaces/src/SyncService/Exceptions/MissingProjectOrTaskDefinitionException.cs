using System;
using System.Runtime.Serialization;

namespace TellaLin.Interfaces.SyncService.Exceptions
{
    /// <summary>
    /// Exception that is thrown, if a project or a task is referenced by a user
    /// </summary>
    [Serializable]
    public class MissingProjectOrTaskDefinitionException : TellaLin.Interfaces.Core.LocalizedException
    {
        /// <summary>
        /// Creates a new MissingProjectOrTaskDefinitionException
        /// </summary>
        public MissingProjectOrTaskDefinitionException() :
            base(typeof(MissingProjectOrTaskDefinitionException), 
                "Missing Projects or Tasks that are used by the time entries")
        { }

        /// <summary>
        /// Creates a new MissingProjectOrTaskDefinitionException from somewhere
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public MissingProjectOrTaskDefinitionException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }
    }
}
