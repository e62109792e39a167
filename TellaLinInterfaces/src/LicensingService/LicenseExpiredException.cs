using System;
using System.Runtime.Serialization;

namespace TellaLin.Interfaces.LicensingService
{
    /// <summary>
    /// Exception that is thrown, if a license is expired and the software downgrades to VIEW mode
    /// </summary>
    [Serializable]
    public class LicenseExpiredException : TellaLin.Interfaces.Core.LocalizedException
    {
        private const string MESSAGE = "Your license has been expired. You'll be downgraded to only view your data.";

        /// <summary>
        /// Creates an LicenseExpiredException
        /// </summary>
        public LicenseExpiredException() :
            base(typeof(LicenseExpiredException), MESSAGE)
        { }

        /// <summary>
        /// Creates an LicenseExpiredException
        /// </summary>
        /// <param name="licensedFor">Name of the license</param>
        /// <param name="licenseCode">ID of the license</param>
        public LicenseExpiredException(string licensedFor, string licenseCode) :
            base(typeof(LicenseExpiredException), MESSAGE, new string[] { licensedFor, licenseCode })
        { }

        /// <summary>
        /// Creates a LicenseExpiredException from the bytes of a binary serialization file
        /// </summary>
        /// <param name="info">Information that is stored within a serializationproccess</param>
        /// <param name="context"></param>
        public LicenseExpiredException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }
    }
}
