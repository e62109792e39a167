using System;
using System.Runtime.Serialization;

namespace TellaLin.Core.Services.LicensingService.Dto
{
    /// <summary>An application licence that was added: whom it is for, its keys and how long it holds.</summary>
    [DataContract]
    public class ApplicationLicenseDto
    {
        [DataMember]
        public string LicensedFor { get; set; }

        [DataMember]
        public int CountKeys { get; set; }

        [DataMember]
        public DateTime ValidUntil { get; set; }
    }
}
