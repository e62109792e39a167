using System.Runtime.Serialization;

namespace TellaLin.Core.Services.ProjectService.Dto
{
    /// <summary>Which projects a search returns: by name (a part of it), and the deleted ones too or not.</summary>
    [DataContract]
    public class ProjectSearchDto
    {
        [DataMember]
        public string ProjectName { get; set; }

        [DataMember]
        public bool IncludeDeletedProjects { get; set; }
    }
}
