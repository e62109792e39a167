using System;
using System.Runtime.Serialization;
using TellaLin.Interfaces.Core;

namespace TellaLin.Interfaces.Exceptions
{
    /// <summary>
    /// Exception that is thrown on errors during an update of the TellaLin database
    /// </summary>
    [Serializable]
    public class UpdatePreRequisitesException : TellaLinException
    {
        /// <summary>
        /// Creates an exception that is thrown if the pre requisites fail
        /// </summary>
        public UpdatePreRequisitesException()
        { }

        /// <summary>
        /// Creates an UpdatePreRequisitesException from the bytes of a binary serialization file
        /// </summary>
        /// <param name="info">Information that is stored within a serializationproccess</param>
        /// <param name="context"></param>
        public UpdatePreRequisitesException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }
    }
}
