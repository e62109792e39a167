/*
 * Base for synced entities. It gives each instance created in code a new Guid Id.
 */
using System;
using System.Runtime.Serialization;

namespace TellaLin.SyncService.Dto
{
    [DataContract]
    public class EntityDto
    {
        protected EntityDto()
        {
            this.Id = Guid.NewGuid();
        }

        [DataMember]
        public Guid Id { get; set; }
    }
}
