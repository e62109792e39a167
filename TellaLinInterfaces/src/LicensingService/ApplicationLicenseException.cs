using System;
using System.Runtime.Serialization;

namespace TellaLin.Interfaces.LicensingService
{
    /// <summary>
    /// Exception that is thrown, if a license could not be validated
    /// </summary>
    [Serializable]
    public class ApplicationLicenseException : TellaLin.Interfaces.Core.LocalizedException
    {
        private const string MESSAGE = "The license {0} could not be validated for {1}";

        /// <summary>
        /// Creates an ApplicationLicenseException
        /// </summary>
        public ApplicationLicenseException(string licensedFor, string licenseKey) :
            base(typeof(ApplicationLicenseException), MESSAGE, licenseKey, licensedFor)
        { }

        /// <summary>
        /// Creates an ApplicationLicenseException
        /// </summary>
        public ApplicationLicenseException() :
            base(typeof(ApplicationLicenseException), MESSAGE)
        { }

        /// <summary>
        /// Creates a ApplicationLicenseException from the bytes of a binary serialization file
        /// </summary>
        /// <param name="info">Information that is stored within a serializationproccess</param>
        /// <param name="context"></param>
        public ApplicationLicenseException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }
    }
}
