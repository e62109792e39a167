using System;
using System.Runtime.Serialization;
using TellaLin.Core.Services.AuthenticationService.Dto;

namespace TellaLin.Core.Services.SyncService.Dto
{
    /// <summary>A profile whose time entries may be uploaded, with the time of its last sync.</summary>
    [DataContract]
    public class SyncUserProfileDto : UserProfileDto
    {
        [DataMember]
        public DateTime LastSyncTime { get; set; }
    }
}
