/*
 * Entity with audit fields: the user ids that created and last updated it, and when.
 */
using System;

namespace TellaLin.Dao.Core
{
    [Serializable]
    public class AuditEntityStub : EntityStub, IAuditEntity
    {
        public Guid CreatedBy { get; set; }
        public DateTime Created { get; set; }
        public Guid LastUpdateBy { get; set; }
        public DateTime LastUpdate { get; set; }
    }
}
