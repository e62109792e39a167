/*
 * User profile summary for sync. Unlike the other DTOs it does not inherit EntityDto, so Id
 * defaults to Guid.Empty until set.
 */
using System;
using System.Runtime.Serialization;

namespace TellaLin.SyncService.Dto
{
    [DataContract]
    public class UserProfileDto
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string SaveAsName { get; set; }

        [DataMember]
        public string LogonName { get; set; }
    }
}
