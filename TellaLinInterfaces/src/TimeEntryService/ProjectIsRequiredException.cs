using System;
using System.Runtime.Serialization;

namespace TellaLin.Interfaces.TimeEntryService
{
    /// <summary>
    /// Exception that is thrown, if the store operations fails due to missing project selection
    /// </summary>
    [Serializable]
    public class ProjectIsRequiredException : TellaLin.Interfaces.Core.LocalizedException
    {
        private const string MESSAGE = "Failed to store due to missing project selection.";

        /// <summary>
        /// Creates an ProjectIsRequiredException
        /// </summary>
        public ProjectIsRequiredException() :
            base(typeof(ProjectIsRequiredException), MESSAGE)
        { }

        /// <summary>
        /// Creates a ProjectIsRequiredException from the bytes of a binary serialization file
        /// </summary>
        /// <param name="info">Information that is stored within a serializationproccess</param>
        /// <param name="context"></param>
        public ProjectIsRequiredException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }
    }
}
