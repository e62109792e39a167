/*
 * Defines the messages exchanged with the cloud sync service as DataContractSerializer types. Each
 * DataContract Name and Namespace, and each DataMember property name, becomes the XML name on the
 * wire, so renaming or moving one breaks exchange with the other side. Every class implements
 * IExtensibleDataObject: members the receiver does not know are stored in ExtensionData and
 * written out again when the same object is sent back. Warning 1591 is off because these public
 * members carry no XML docs.
 */
#pragma warning disable 1591

// The data contracts of the cloud sync service's generated client (see Reference.cs); the stand-in server
// stubs/TpCloudSyncService compiles this file too, so both sides send the same messages.
namespace TellaLin.Synchronize.TpCloudSyncService {
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract(Name="TimeEntryDto", Namespace="http://schemas.datacontract.org/2004/07/TellaLin.Azure.Sync.Interfaces.TimeEntries")]
    public partial class TimeEntryDto : IExtensibleDataObject {
        /// <summary>
        /// Not a DataMember; the serializer fills it with any unrecognised incoming members.
        /// </summary>
        public ExtensionDataObject ExtensionData { get; set; }
        [DataMember] public Guid Id { get; set; }
        /// <summary>
        /// Projects and tasks are referenced only by Guid, not embedded, so a time entry on its own
        /// cannot name its project or task.
        /// </summary>
        [DataMember] public Guid ProjectId { get; set; }
        [DataMember] public Guid TaskId { get; set; }
        [DataMember] public string LogonName { get; set; }
        [DataMember] public DateTime LogonTime { get; set; }
        [DataMember] public DateTime LogoffTime { get; set; }
        [DataMember] public bool HasBeenPaid { get; set; }
        [DataMember] public TimeEntryType Usage { get; set; }
        [DataMember] public double BreakTime { get; set; }
        [DataMember] public string Description { get; set; }
    }

    [DataContract(Name="ProjectDto", Namespace="http://schemas.datacontract.org/2004/07/TellaLin.Azure.Sync.Interfaces.Projects")]
    public partial class ProjectDto : IExtensibleDataObject {
        public ExtensionDataObject ExtensionData { get; set; }
        [DataMember] public Guid Id { get; set; }
        [DataMember] public bool IsPaid { get; set; }
        [DataMember] public double PricePerHour { get; set; }
        [DataMember] public double Vat { get; set; }
        [DataMember] public string Currency { get; set; }
        [DataMember] public long TextColor { get; set; }
        [DataMember] public long BackgroundColor { get; set; }
        [DataMember] public string ProjectName { get; set; }
        [DataMember] public string ProjectDescription { get; set; }
        [DataMember] public bool IsProjectDeleted { get; set; }
        [DataMember] public bool IsProjectTimeLimited { get; set; }
        [DataMember] public DateTime StartDate { get; set; }
        [DataMember] public DateTime EndDate { get; set; }
        /// <summary>
        /// Tasks travel nested inside their project; a null list is sent as null, not as an empty
        /// list.
        /// </summary>
        [DataMember] public List<TaskDto> TaskList { get; set; }
        [DataMember] public bool WorkingTimeRestriction { get; set; }
        [DataMember] public double MaxWorkingTime { get; set; }
    }

    [DataContract(Name="TaskDto", Namespace="http://schemas.datacontract.org/2004/07/TellaLin.Azure.Sync.Interfaces.Projects")]
    public partial class TaskDto : IExtensibleDataObject {
        public ExtensionDataObject ExtensionData { get; set; }
        [DataMember] public Guid Id { get; set; }
        [DataMember] public string TaskName { get; set; }
        [DataMember] public bool IsDeleted { get; set; }
    }

    /// <summary>What a push hands back: the access code the receiver pulls with, and until when it is kept.</summary>
    [DataContract(Name="SyncTicketDto", Namespace="http://schemas.datacontract.org/2004/07/TellaLin.Azure.Sync.Interfaces")]
    public partial class SyncTicketDto : IExtensibleDataObject {
        public ExtensionDataObject ExtensionData { get; set; }
        [DataMember] public string AccessCode { get; set; }
        [DataMember] public DateTime ExpirationDate { get; set; }
    }

    /// <summary>
    /// Values are fixed at 0 to 2 and serialized by member name, so a value without EnumMember,
    /// such as a cast (TpSyncFaultReason)3, makes serialization throw. Since 0 is
    /// UnknownAccessCode, a fault whose Reason was never set reads as that reason.
    /// </summary>
    [DataContract(Name="TpSyncFaultReason", Namespace="http://schemas.datacontract.org/2004/07/TellaLin.Azure.Sync.Interfaces")]
    public enum TpSyncFaultReason {
        [EnumMember] UnknownAccessCode = 0,
        [EnumMember] TicketExpired = 1,
        [EnumMember] NoData = 2,
    }

    /// <summary>The service's answer when it refuses a call.</summary>
    [DataContract(Name="TpSyncFault", Namespace="http://schemas.datacontract.org/2004/07/TellaLin.Azure.Sync.Interfaces")]
    public partial class TpSyncFault : IExtensibleDataObject {
        public ExtensionDataObject ExtensionData { get; set; }
        /// <summary>
        /// Free text from the service; TranslateFaultReason shows it only for reasons outside the
        /// three known ones.
        /// </summary>
        [DataMember] public TpSyncFaultReason Reason { get; set; }
        [DataMember] public string Message { get; set; }
    }
}

#pragma warning restore 1591
