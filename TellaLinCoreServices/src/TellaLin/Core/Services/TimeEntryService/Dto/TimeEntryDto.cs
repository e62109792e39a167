using System.Runtime.Serialization;

namespace TellaLin.Core.Services.TimeEntryService.Dto
{
    /// <summary>A time entry as the clients show it, with its project's and task's names and colours.</summary>
    [DataContract]
    public class TimeEntryDto : TimeEntrySaveDto
    {
        [DataMember]
        public string ProjectName { get; set; }

        [DataMember]
        public string TaskName { get; set; }

        [DataMember]
        public double WorkTime { get; set; }

        [DataMember]
        public long TextColor { get; set; }

        [DataMember]
        public long BackgroundColor { get; set; }
    }
}
