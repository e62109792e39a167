using System;
using System.Runtime.Serialization;

namespace TellaLin.Interfaces.ProjectService
{
    /// <summary>
    /// Exception that is thrown, if a project is created without a name
    /// </summary>
    [Serializable]
    public class ProjectNameIsRequiredException : TellaLin.Interfaces.Core.LocalizedException
    {
        private const string MESSAGE = "A project name is required.";

        /// <summary>
        /// Creates an ProjectNameIsRequiredException
        /// </summary>
        public ProjectNameIsRequiredException() :
            base(typeof(ProjectNameIsRequiredException), MESSAGE)
        { }

        /// <summary>
        /// Creates a ProjectNameIsRequiredException from the bytes of a binary serialization file
        /// </summary>
        /// <param name="info">Information that is stored within a serializationproccess</param>
        /// <param name="context"></param>
        public ProjectNameIsRequiredException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }
    }
}
