/*
 * Wire form of a task: its name, which maps to the business Description, and a deleted flag.
 */
using System.Runtime.Serialization;
using TellaLin.Core.Services.Core.Dto;

namespace TellaLin.Core.Services.ProjectService.Dto
{
    [DataContract]
    public class TaskDto : EntityDto
    {
        [DataMember]
        public string TaskName { get; set; }

        [DataMember]
        public bool IsDeleted { get; set; }
    }
}
