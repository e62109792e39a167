using System;
using System.Runtime.Serialization;

namespace TellaLin.Interfaces.ProjectService
{
    /// <summary>
    /// Exception that is thrown, if a project is going to be deleted whilest beeing in use
    /// </summary>
    [Serializable]
    public class CantDeleteProjectException : TellaLin.Interfaces.Core.LocalizedException
    {
        private const string MESSAGE = "The project {0} can't be deleted, because it is in use. Please mark it as done, in order to remove it from the projects list.";

        /// <summary>
        /// Creates an CantDeleteProjectException
        /// </summary>
        public CantDeleteProjectException(string projectName) :
            base(typeof(CantDeleteProjectException), MESSAGE, new string[] { projectName })
        { }

        /// <summary>
        /// Creates a CantDeleteProjectException from the bytes of a binary serialization file
        /// </summary>
        /// <param name="info">Information that is stored within a serializationproccess</param>
        /// <param name="context"></param>
        public CantDeleteProjectException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }

        /// <summary>
        /// Creates an CantDeleteProjectException
        /// </summary>
        public CantDeleteProjectException() :
            base(typeof(CantDeleteProjectException), MESSAGE)
        { }
    }
}
