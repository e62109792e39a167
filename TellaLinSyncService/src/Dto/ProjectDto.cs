/*
 * Project record exchanged by the sync service, holding billing data, display colours, time limits
 * and its task list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TellaLin.SyncService.Dto
{
    [DataContract]
    public class ProjectDto : EntityDto
    {
        public ProjectDto()
        {
            // Starts with an empty list so projects created in code never hold null. The data
            // contract serializer skips constructors, so a received project's list comes only from
            // the message.
            TaskList = new List<TaskDto>();
        }

        [DataMember]
        public bool IsPaid { get; set; }

        [DataMember]
        public double PricePerHour { get; set; }

        [DataMember]
        public double Vat { get; set; }

        [DataMember]
        public string Currency { get; set; }

        /// <summary>
        /// Colours are kept as long values, so they serialize as plain numbers.
        /// </summary>
        [DataMember]
        public long TextColor { get; set; }

        [DataMember]
        public long BackgroundColor { get; set; }

        [DataMember]
        public string ProjectName { get; set; }

        [DataMember]
        public string ProjectDescription { get; set; }

        [DataMember]
        public bool IsProjectDeleted { get; set; }

        [DataMember]
        public bool IsProjectTimeLimited { get; set; }

        [DataMember]
        public DateTime StartDate { get; set; }

        [DataMember]
        public DateTime EndDate { get; set; }

        [DataMember]
        public List<TaskDto> TaskList { get; set; }

        [DataMember]
        public bool WorkingTimeRestriction { get; set; }

        [DataMember]
        public double MaxWorkingTime { get; set; }
    }
}
