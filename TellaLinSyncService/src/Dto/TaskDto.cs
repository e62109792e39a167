/*
 * Task inside a project's task list. For tasks created in code, the deletion flag starts as false.
 */
using System.Runtime.Serialization;

namespace TellaLin.SyncService.Dto
{
    [DataContract]
    public class TaskDto : EntityDto
    {
        public TaskDto()
        {
            this.IsDeleted = false;
        }

        [DataMember]
        public string TaskName { get; set; }

        [DataMember]
        public bool IsDeleted { get; set; }
    }
}
