using System;
using System.Runtime.Serialization;

namespace TellaLin.Interfaces.LicensingService
{
    /// <summary>
    /// Exception that is thrown, if license of a certain type already exists
    /// </summary>
    [Serializable]
    public class ApplicationLicenseExistsException : TellaLin.Interfaces.Core.LocalizedException
    {
        private const string MESSAGE = "The application license for {0} with the key {1} does already exists.";

        /// <summary>
        /// Creates an ApplicationLicenseExistsException
        /// </summary>
        public ApplicationLicenseExistsException(string licensedFor, string licenseCode) :
            base(typeof(ApplicationLicenseExistsException), MESSAGE, licensedFor, licenseCode)
        { }

        /// <summary>
        /// Creates an ApplicationLicenseExistsException
        /// </summary>
        public ApplicationLicenseExistsException() :
            base(typeof(ApplicationLicenseExistsException), MESSAGE)
        { }

        /// <summary>
        /// Creates a ApplicationLicenseExistsException from the bytes of a binary serialization file
        /// </summary>
        /// <param name="info">Information that is stored within a serializationproccess</param>
        /// <param name="context"></param>
        public ApplicationLicenseExistsException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }
    }
}
