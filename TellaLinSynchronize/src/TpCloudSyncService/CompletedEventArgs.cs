/*
 * Gives completion handlers of the five asynchronous cloud sync calls typed access to their
 * outcome. Each class passes error, cancellation and user state to AsyncCompletedEventArgs, and
 * keeps the object array it is given by reference without copying it. Every property first calls
 * RaiseExceptionIfNecessary and only then casts one array slot. That call throws a
 * TargetInvocationException wrapping Error, or an InvalidOperationException when Cancelled, so a
 * handler should test Error and Cancelled before reading any property. Warning 1591, missing XML
 * docs on public members, is turned off for the file.
 */
#pragma warning disable 1591

// The completed-event arguments of the cloud sync service's generated client (TpSyncServiceClient): each reads
// the results array in the order its On...End method packs it.
namespace TellaLin.Synchronize.TpCloudSyncService {
    using System.Collections.Generic;
    using System.ComponentModel;

    public partial class MarkAsProcessedCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        public MarkAsProcessedCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// The array has a single slot here, the fault at index 0; a null element casts to null
        /// rather than throwing.
        /// </summary>
        public TpSyncFault Result { get { this.RaiseExceptionIfNecessary(); return ((TpSyncFault)(this.results[0])); } }
    }

    public partial class PushTimeEntriesCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        public PushTimeEntriesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Slot 0 holds the fault and slot 1 the ticket; if the packing order were swapped, both
        /// casts would throw InvalidCastException.
        /// </summary>
        public TpSyncFault fault { get { this.RaiseExceptionIfNecessary(); return ((TpSyncFault)(this.results[0])); } }
        public SyncTicketDto Result { get { this.RaiseExceptionIfNecessary(); return ((SyncTicketDto)(this.results[1])); } }
    }

    public partial class PullTimeEntriesCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        public PullTimeEntriesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// The three lists sit at indices 0 to 2 and the fault comes last at index 3, so Result
        /// names that fault, not a list.
        /// </summary>
        public List<TimeEntryDto> timeEntries { get { this.RaiseExceptionIfNecessary(); return ((List<TimeEntryDto>)(this.results[0])); } }
        public List<ProjectDto> referencedProjects { get { this.RaiseExceptionIfNecessary(); return ((List<ProjectDto>)(this.results[1])); } }
        public List<TaskDto> referencedCommonTasks { get { this.RaiseExceptionIfNecessary(); return ((List<TaskDto>)(this.results[2])); } }
        public TpSyncFault Result { get { this.RaiseExceptionIfNecessary(); return ((TpSyncFault)(this.results[3])); } }
    }

    public partial class PushProjectsCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        public PushProjectsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public TpSyncFault fault { get { this.RaiseExceptionIfNecessary(); return ((TpSyncFault)(this.results[0])); } }
        public SyncTicketDto Result { get { this.RaiseExceptionIfNecessary(); return ((SyncTicketDto)(this.results[1])); } }
    }

    public partial class PullProjectsCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        public PullProjectsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Same layout as the time-entry pull without the entry list: projects at 0, tasks at 1,
        /// and the fault at 2 under the name Result.
        /// </summary>
        public List<ProjectDto> projects { get { this.RaiseExceptionIfNecessary(); return ((List<ProjectDto>)(this.results[0])); } }
        public List<TaskDto> commonTasks { get { this.RaiseExceptionIfNecessary(); return ((List<TaskDto>)(this.results[1])); } }
        public TpSyncFault Result { get { this.RaiseExceptionIfNecessary(); return ((TpSyncFault)(this.results[2])); } }
    }
}

#pragma warning restore 1591
