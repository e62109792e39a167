using System;
using System.Runtime.Serialization;

namespace TellaLin.Interfaces.TimeEntryService
{
    /// <summary>
    /// Exception that is thrown, if the description of a timeentry has more than 4000 characters.
    /// </summary>
    [Serializable]
    public class DescriptionIsTooLongException : TellaLin.Interfaces.Core.LocalizedException
    {
        private const string MESSAGE = "The TimeEntry Description is longer than 4000 characters.";

        /// <summary>
        /// Creates an DescriptionIsTooLongException
        /// </summary>
        public DescriptionIsTooLongException() :
            base(typeof(DescriptionIsTooLongException), MESSAGE)
        { }

        /// <summary>
        /// Creates a DescriptionIsTooLongException from the bytes of a binary serialization file
        /// </summary>
        /// <param name="info">Information that is stored within a serializationproccess</param>
        /// <param name="context"></param>
        public DescriptionIsTooLongException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }
    }
}
