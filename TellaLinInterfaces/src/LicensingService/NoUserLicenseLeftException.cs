using System;
using System.Runtime.Serialization;

namespace TellaLin.Interfaces.LicensingService
{
    /// <summary>
    /// Exception that is thrown if there are no user licenses left
    /// </summary>
    [Serializable]
    public class NoUserLicenseLeftException : TellaLin.Interfaces.Core.LocalizedException
    {
        private const string MESSAGE = "No license left registering {0}.";

        /// <summary>
        /// Creates an NoUserLicenseLeftException
        /// </summary>
        public NoUserLicenseLeftException(string user) :
            base(typeof(NoUserLicenseLeftException), MESSAGE, user)
        { }

        /// <summary>
        /// Creates an NoUserLicenseLeftException
        /// </summary>
        public NoUserLicenseLeftException() :
            base(typeof(NoUserLicenseLeftException), MESSAGE)
        { }

        /// <summary>
        /// Creates a NoUserLicenseLeftException from the bytes of a binary serialization file
        /// </summary>
        /// <param name="info">Information that is stored within a serializationproccess</param>
        /// <param name="context"></param>
        public NoUserLicenseLeftException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }
    }
}
