using System.Runtime.Serialization;

namespace TellaLin.Core.Services.ProjectService.Dto
{
    /// <summary>Which projects a search returns: by name, all where it is empty.</summary>
    [DataContract]
    public class ProjectSearchDto
    {
        [DataMember]
        public string ProjectName { get; set; }
    }
}
