using System;
using System.Runtime.Serialization;

namespace TellaLin.Interfaces.ProjectService
{
    /// <summary>
    /// Exception that is thrown, if a new project should be added, but identified with a name
    /// that does already exists
    /// </summary>
    [Serializable]
    public class ProjectAlreadyExistsException : TellaLin.Interfaces.Core.LocalizedException
    {
        private const string MESSAGE = "The project with the name {0} does already exsits.";

        /// <summary>
        /// Creates an ProjectAlreadyExistsException
        /// </summary>
        public ProjectAlreadyExistsException(string logonName) :
            base(typeof(ProjectAlreadyExistsException), MESSAGE, logonName)
        { }

        /// <summary>
        /// Creates an ProjectAlreadyExistsException
        /// </summary>
        public ProjectAlreadyExistsException() :
            base(typeof(ProjectAlreadyExistsException), MESSAGE)
        { }

        /// <summary>
        /// Creates a ProjectAlreadyExistsException from the bytes of a binary serialization file
        /// </summary>
        /// <param name="info">Information that is stored within a serializationproccess</param>
        /// <param name="context"></param>
        public ProjectAlreadyExistsException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }
    }
}
