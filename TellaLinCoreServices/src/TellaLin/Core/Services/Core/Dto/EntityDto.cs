using System;
using System.Runtime.Serialization;

namespace TellaLin.Core.Services.Core.Dto
{
    /// <summary>An entity on the wire: its id, and whether it is still to be inserted.</summary>
    [DataContract]
    public class EntityDto
    {
        public EntityDto()
        {
            Id = Guid.NewGuid();
        }

        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public bool IsNew { get; set; }
    }

    /// <summary>An entity with its last update, the stamp a save checks against concurrent changes.</summary>
    [DataContract]
    public class AuditEntityDto : EntityDto
    {
        [DataMember]
        public DateTime LastUpdate { get; set; }
    }
}
