/*
 * Wraps a remote sync service contract as a WCF client. Each of five operations (marking as
 * processed, pushing and pulling time entries, pushing and pulling projects) comes in three forms:
 * a blocking call, a Begin/End pair and an event-based Async method. The blocking and Begin/End
 * forms forward straight to the channel held by ClientBase. The Async forms go through
 * ClientBase.InvokeAsync. A private OnBegin method unpacks an input array, a private OnEnd method
 * packs outputs into an array, and a private On...Completed method raises a typed event. Warning
 * 1591 is suppressed for the file and restored at its end.
 */
#pragma warning disable 1591

namespace TellaLin.Synchronize.TpCloudSyncService {
    
    /// <summary>
    /// Implements ITpSyncService itself as well as wrapping a channel to it, so an instance can be
    /// passed wherever the contract interface is expected. Event-based calls report back through
    /// the synchronization context captured when the Async method is called. A call started on the
    /// WPF UI thread therefore raises its completed event on that thread.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TpSyncServiceClient : System.ServiceModel.ClientBase<ITpSyncService>, ITpSyncService {
        /// <summary>
        /// Cached delegates for the event-based pattern, three per operation: the begin adapter,
        /// the end adapter and the callback posted on completion. They start null, are filled by
        /// the matching Async method on its first call, and are reused for every later call on this
        /// instance.
        /// </summary>
        private BeginOperationDelegate onBeginMarkAsProcessedDelegate;
        private EndOperationDelegate onEndMarkAsProcessedDelegate;
        private System.Threading.SendOrPostCallback onMarkAsProcessedCompletedDelegate;
        private BeginOperationDelegate onBeginPushTimeEntriesDelegate;
        private EndOperationDelegate onEndPushTimeEntriesDelegate;
        private System.Threading.SendOrPostCallback onPushTimeEntriesCompletedDelegate;
        private BeginOperationDelegate onBeginPullTimeEntriesDelegate;
        private EndOperationDelegate onEndPullTimeEntriesDelegate;
        private System.Threading.SendOrPostCallback onPullTimeEntriesCompletedDelegate;
        private BeginOperationDelegate onBeginPushProjectsDelegate;
        private EndOperationDelegate onEndPushProjectsDelegate;
        private System.Threading.SendOrPostCallback onPushProjectsCompletedDelegate;
        private BeginOperationDelegate onBeginPullProjectsDelegate;
        private EndOperationDelegate onEndPullProjectsDelegate;
        private System.Threading.SendOrPostCallback onPullProjectsCompletedDelegate;
        
        /// <summary>
        /// Uses the one endpoint configured for ITpSyncService in the application configuration.
        /// ClientBase throws if the configuration holds none or more than one such endpoint.
        /// </summary>
        public TpSyncServiceClient() {
        }
        
        /// <summary>
        /// Selects the named endpoint element from configuration, which is needed when several
        /// endpoints share the same contract.
        /// </summary>
        public TpSyncServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <summary>
        /// Takes binding and behaviours from the named configuration element but replaces its
        /// address with remoteAddress, given as a URI string.
        /// </summary>
        public TpSyncServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Same as the string overload, except the address is an EndpointAddress, which can also
        /// carry identity and headers.
        /// </summary>
        public TpSyncServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Builds the client entirely from code, with no lookup in the configuration file.
        /// </summary>
        public TpSyncServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary>
        /// Raised once per MarkAsProcessedAsync call when that call finishes or fails. If no
        /// handler is attached, the outcome, including any error, is dropped.
        /// </summary>
        public event System.EventHandler<MarkAsProcessedCompletedEventArgs> MarkAsProcessedCompleted;
        
        public event System.EventHandler<PushTimeEntriesCompletedEventArgs> PushTimeEntriesCompleted;
        
        public event System.EventHandler<PullTimeEntriesCompletedEventArgs> PullTimeEntriesCompleted;
        
        public event System.EventHandler<PushProjectsCompletedEventArgs> PushProjectsCompleted;
        
        public event System.EventHandler<PullProjectsCompletedEventArgs> PullProjectsCompleted;
        
        /// <summary>
        /// Blocks until the service answers. The service reports its own outcome as a returned
        /// TpSyncFault value rather than by throwing, so callers have to inspect the result.
        /// Channel and transport failures still surface as exceptions.
        /// </summary>
        public TellaLin.Synchronize.TpCloudSyncService.TpSyncFault MarkAsProcessed(string accessCode) {
            return base.Channel.MarkAsProcessed(accessCode);
        }
        
        /// <summary>
        /// Starts the call without blocking. The callback runs when the reply arrives, and
        /// EndMarkAsProcessed must then be called with the same IAsyncResult to obtain the
        /// TpSyncFault or rethrow a failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginMarkAsProcessed(string accessCode, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginMarkAsProcessed(accessCode, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TellaLin.Synchronize.TpCloudSyncService.TpSyncFault EndMarkAsProcessed(System.IAsyncResult result) {
            return base.Channel.EndMarkAsProcessed(result);
        }
        
        /// <summary>
        /// Begin adapter for InvokeAsync. inValues is the array built in MarkAsProcessedAsync, so
        /// index 0 must hold the access code.
        /// </summary>
        private System.IAsyncResult OnBeginMarkAsProcessed(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string accessCode = ((string)(inValues[0]));
            return this.BeginMarkAsProcessed(accessCode, callback, asyncState);
        }
        
        /// <summary>
        /// End adapter for InvokeAsync: it wraps the single return value in a one-element array,
        /// which reaches the completed handler as e.Results. If EndMarkAsProcessed throws,
        /// InvokeAsync stores the exception as the event's Error instead of letting it escape.
        /// </summary>
        private object[] OnEndMarkAsProcessed(System.IAsyncResult result) {
            TellaLin.Synchronize.TpCloudSyncService.TpSyncFault retVal = this.EndMarkAsProcessed(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs through the captured synchronization context, with the
        /// InvokeAsyncCompletedEventArgs from InvokeAsync as state. It copies results, error,
        /// cancellation flag and user state into the typed args. When no handler is attached it
        /// does nothing, so results and errors go unobserved.
        /// </summary>
        private void OnMarkAsProcessedCompleted(object state) {
            if ((this.MarkAsProcessedCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.MarkAsProcessedCompleted(this, new MarkAsProcessedCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState. With more than one call outstanding, handlers then cannot tell
        /// which request a completion belongs to.
        /// </summary>
        public void MarkAsProcessedAsync(string accessCode) {
            this.MarkAsProcessedAsync(accessCode, null);
        }
        
        /// <summary>
        /// Returns at once; the result arrives only through MarkAsProcessedCompleted. userState
        /// comes back unchanged in the event args, which lets a handler match overlapping calls to
        /// their requests.
        /// </summary>
        public void MarkAsProcessedAsync(string accessCode, object userState) {
            // Each adapter delegate is created only on first use; later calls reuse the cached
            // instance.
            if ((this.onBeginMarkAsProcessedDelegate == null)) {
                this.onBeginMarkAsProcessedDelegate = new BeginOperationDelegate(this.OnBeginMarkAsProcessed);
            }
            if ((this.onEndMarkAsProcessedDelegate == null)) {
                this.onEndMarkAsProcessedDelegate = new EndOperationDelegate(this.OnEndMarkAsProcessed);
            }
            if ((this.onMarkAsProcessedCompletedDelegate == null)) {
                this.onMarkAsProcessedCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnMarkAsProcessedCompleted);
            }
            // Packs the inputs into the array that OnBeginMarkAsProcessed reads by index.
            // InvokeAsync calls the begin adapter now, calls the end adapter when the reply
            // arrives, then posts the completion callback.
            base.InvokeAsync(this.onBeginMarkAsProcessedDelegate, new object[] {
                        accessCode}, this.onEndMarkAsProcessedDelegate, this.onMarkAsProcessedCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends time entries in one call together with the projects and common tasks they refer
        /// to. The fault comes back as an out parameter and the SyncTicketDto as the return value,
        /// the reverse of the pull operations, which return the fault.
        /// </summary>
        public TellaLin.Synchronize.TpCloudSyncService.SyncTicketDto PushTimeEntries(out TellaLin.Synchronize.TpCloudSyncService.TpSyncFault fault, string culture, string emailAdress, string sender, string client, System.Collections.Generic.List<TellaLin.Synchronize.TpCloudSyncService.TimeEntryDto> timeEntries, System.Collections.Generic.List<TellaLin.Synchronize.TpCloudSyncService.ProjectDto> referencedProjects, System.Collections.Generic.List<TellaLin.Synchronize.TpCloudSyncService.TaskDto> referencedCommonTasks) {
            return base.Channel.PushTimeEntries(out fault, culture, emailAdress, sender, client, timeEntries, referencedProjects, referencedCommonTasks);
        }
        
        /// <summary>
        /// Takes only the input parameters; the out fault is delivered later by EndPushTimeEntries.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginPushTimeEntries(string culture, string emailAdress, string sender, string client, System.Collections.Generic.List<TellaLin.Synchronize.TpCloudSyncService.TimeEntryDto> timeEntries, System.Collections.Generic.List<TellaLin.Synchronize.TpCloudSyncService.ProjectDto> referencedProjects, System.Collections.Generic.List<TellaLin.Synchronize.TpCloudSyncService.TaskDto> referencedCommonTasks, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPushTimeEntries(culture, emailAdress, sender, client, timeEntries, referencedProjects, referencedCommonTasks, callback, asyncState);
        }
        
        /// <summary>
        /// Yields both the ticket and the fault from the completed reply. Call it exactly once for
        /// each IAsyncResult returned by BeginPushTimeEntries.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TellaLin.Synchronize.TpCloudSyncService.SyncTicketDto EndPushTimeEntries(out TellaLin.Synchronize.TpCloudSyncService.TpSyncFault fault, System.IAsyncResult result) {
            return base.Channel.EndPushTimeEntries(out fault, result);
        }
        
        /// <summary>
        /// Unpacks by position the seven inputs packed in PushTimeEntriesAsync: 0 culture, 1
        /// emailAdress, 2 sender, 3 client, 4 time entries, 5 projects, 6 common tasks. The first
        /// four are all strings, so reordering them would pass the casts and send values under the
        /// wrong parameters. A shift among the lists would throw InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginPushTimeEntries(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string culture = ((string)(inValues[0]));
            string emailAdress = ((string)(inValues[1]));
            string sender = ((string)(inValues[2]));
            string client = ((string)(inValues[3]));
            System.Collections.Generic.List<TellaLin.Synchronize.TpCloudSyncService.TimeEntryDto> timeEntries = ((System.Collections.Generic.List<TellaLin.Synchronize.TpCloudSyncService.TimeEntryDto>)(inValues[4]));
            System.Collections.Generic.List<TellaLin.Synchronize.TpCloudSyncService.ProjectDto> referencedProjects = ((System.Collections.Generic.List<TellaLin.Synchronize.TpCloudSyncService.ProjectDto>)(inValues[5]));
            System.Collections.Generic.List<TellaLin.Synchronize.TpCloudSyncService.TaskDto> referencedCommonTasks = ((System.Collections.Generic.List<TellaLin.Synchronize.TpCloudSyncService.TaskDto>)(inValues[6]));
            return this.BeginPushTimeEntries(culture, emailAdress, sender, client, timeEntries, referencedProjects, referencedCommonTasks, callback, asyncState);
        }
        
        private object[] OnEndPushTimeEntries(System.IAsyncResult result) {
            TellaLin.Synchronize.TpCloudSyncService.TpSyncFault fault = this.GetDefaultValueForInitialization<TellaLin.Synchronize.TpCloudSyncService.TpSyncFault>();
            TellaLin.Synchronize.TpCloudSyncService.SyncTicketDto retVal = this.EndPushTimeEntries(out fault, result);
            // Out parameters come first and the return value last: index 0 is the fault and index
            // 1 the ticket. Anything reading e.Results by index depends on this order.
            return new object[] {
                    fault,
                    retVal};
        }
        
        /// <summary>
        /// Forwards the packed [fault, ticket] results, error, cancellation flag and user state to
        /// PushTimeEntriesCompleted. Nothing happens if no handler is attached.
        /// </summary>
        private void OnPushTimeEntriesCompleted(object state) {
            if ((this.PushTimeEntriesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.PushTimeEntriesCompleted(this, new PushTimeEntriesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Uses a null userState, so overlapping calls cannot be told apart in the handler.
        /// </summary>
        public void PushTimeEntriesAsync(string culture, string emailAdress, string sender, string client, System.Collections.Generic.List<TellaLin.Synchronize.TpCloudSyncService.TimeEntryDto> timeEntries, System.Collections.Generic.List<TellaLin.Synchronize.TpCloudSyncService.ProjectDto> referencedProjects, System.Collections.Generic.List<TellaLin.Synchronize.TpCloudSyncService.TaskDto> referencedCommonTasks) {
            this.PushTimeEntriesAsync(culture, emailAdress, sender, client, timeEntries, referencedProjects, referencedCommonTasks, null);
        }
        
        /// <summary>
        /// Same lazy-delegate setup and InvokeAsync sequence as MarkAsProcessedAsync. The fault and
        /// ticket arrive only through PushTimeEntriesCompleted.
        /// </summary>
        public void PushTimeEntriesAsync(string culture, string emailAdress, string sender, string client, System.Collections.Generic.List<TellaLin.Synchronize.TpCloudSyncService.TimeEntryDto> timeEntries, System.Collections.Generic.List<TellaLin.Synchronize.TpCloudSyncService.ProjectDto> referencedProjects, System.Collections.Generic.List<TellaLin.Synchronize.TpCloudSyncService.TaskDto> referencedCommonTasks, object userState) {
            if ((this.onBeginPushTimeEntriesDelegate == null)) {
                this.onBeginPushTimeEntriesDelegate = new BeginOperationDelegate(this.OnBeginPushTimeEntries);
            }
            if ((this.onEndPushTimeEntriesDelegate == null)) {
                this.onEndPushTimeEntriesDelegate = new EndOperationDelegate(this.OnEndPushTimeEntries);
            }
            if ((this.onPushTimeEntriesCompletedDelegate == null)) {
                this.onPushTimeEntriesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPushTimeEntriesCompleted);
            }
            // The order of this array defines the indices read in OnBeginPushTimeEntries. Adding
            // or removing a parameter means changing both places together.
            base.InvokeAsync(this.onBeginPushTimeEntriesDelegate, new object[] {
                        culture,
                        emailAdress,
                        sender,
                        client,
                        timeEntries,
                        referencedProjects,
                        referencedCommonTasks}, this.onEndPushTimeEntriesDelegate, this.onPushTimeEntriesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes accessCode and emailAdress and returns the fault as the result value. The time
        /// entries, referenced projects and common tasks come back through out parameters.
        /// </summary>
        public TellaLin.Synchronize.TpCloudSyncService.TpSyncFault PullTimeEntries(out System.Collections.Generic.List<TellaLin.Synchronize.TpCloudSyncService.TimeEntryDto> timeEntries, out System.Collections.Generic.List<TellaLin.Synchronize.TpCloudSyncService.ProjectDto> referencedProjects, out System.Collections.Generic.List<TellaLin.Synchronize.TpCloudSyncService.TaskDto> referencedCommonTasks, string accessCode, string emailAdress) {
            return base.Channel.PullTimeEntries(out timeEntries, out referencedProjects, out referencedCommonTasks, accessCode, emailAdress);
        }
        
        /// <summary>
        /// Sends only the two string inputs; the three lists are delivered by EndPullTimeEntries.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginPullTimeEntries(string accessCode, string emailAdress, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPullTimeEntries(accessCode, emailAdress, callback, asyncState);
        }
        
        /// <summary>
        /// Fills all three out lists and returns the fault from the completed reply. Call it
        /// exactly once per IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TellaLin.Synchronize.TpCloudSyncService.TpSyncFault EndPullTimeEntries(out System.Collections.Generic.List<TellaLin.Synchronize.TpCloudSyncService.TimeEntryDto> timeEntries, out System.Collections.Generic.List<TellaLin.Synchronize.TpCloudSyncService.ProjectDto> referencedProjects, out System.Collections.Generic.List<TellaLin.Synchronize.TpCloudSyncService.TaskDto> referencedCommonTasks, System.IAsyncResult result) {
            return base.Channel.EndPullTimeEntries(out timeEntries, out referencedProjects, out referencedCommonTasks, result);
        }
        
        /// <summary>
        /// Index 0 is the access code and index 1 emailAdress. Both are strings, so swapping them
        /// in PullTimeEntriesAsync would not be caught by the casts.
        /// </summary>
        private System.IAsyncResult OnBeginPullTimeEntries(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string accessCode = ((string)(inValues[0]));
            string emailAdress = ((string)(inValues[1]));
            return this.BeginPullTimeEntries(accessCode, emailAdress, callback, asyncState);
        }
        
        private object[] OnEndPullTimeEntries(System.IAsyncResult result) {
            System.Collections.Generic.List<TellaLin.Synchronize.TpCloudSyncService.TimeEntryDto> timeEntries = this.GetDefaultValueForInitialization<System.Collections.Generic.List<TellaLin.Synchronize.TpCloudSyncService.TimeEntryDto>>();
            System.Collections.Generic.List<TellaLin.Synchronize.TpCloudSyncService.ProjectDto> referencedProjects = this.GetDefaultValueForInitialization<System.Collections.Generic.List<TellaLin.Synchronize.TpCloudSyncService.ProjectDto>>();
            System.Collections.Generic.List<TellaLin.Synchronize.TpCloudSyncService.TaskDto> referencedCommonTasks = this.GetDefaultValueForInitialization<System.Collections.Generic.List<TellaLin.Synchronize.TpCloudSyncService.TaskDto>>();
            TellaLin.Synchronize.TpCloudSyncService.TpSyncFault retVal = this.EndPullTimeEntries(out timeEntries, out referencedProjects, out referencedCommonTasks, result);
            // Layout is [time entries, projects, common tasks, fault]: out parameters in
            // declaration order, then the return value at index 3. This differs from the push
            // operations, where the fault sits at index 0.
            return new object[] {
                    timeEntries,
                    referencedProjects,
                    referencedCommonTasks,
                    retVal};
        }
        
        /// <summary>
        /// Hands the four-element results array to PullTimeEntriesCompleted. If no handler is
        /// attached, the downloaded lists and any error are discarded.
        /// </summary>
        private void OnPullTimeEntriesCompleted(object state) {
            if ((this.PullTimeEntriesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.PullTimeEntriesCompleted(this, new PullTimeEntriesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void PullTimeEntriesAsync(string accessCode, string emailAdress) {
            this.PullTimeEntriesAsync(accessCode, emailAdress, null);
        }
        
        /// <summary>
        /// Caches the three adapters on first use, then starts the call through InvokeAsync with a
        /// two-element input array. Results arrive only through PullTimeEntriesCompleted.
        /// </summary>
        public void PullTimeEntriesAsync(string accessCode, string emailAdress, object userState) {
            if ((this.onBeginPullTimeEntriesDelegate == null)) {
                this.onBeginPullTimeEntriesDelegate = new BeginOperationDelegate(this.OnBeginPullTimeEntries);
            }
            if ((this.onEndPullTimeEntriesDelegate == null)) {
                this.onEndPullTimeEntriesDelegate = new EndOperationDelegate(this.OnEndPullTimeEntries);
            }
            if ((this.onPullTimeEntriesCompletedDelegate == null)) {
                this.onPullTimeEntriesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPullTimeEntriesCompleted);
            }
            base.InvokeAsync(this.onBeginPullTimeEntriesDelegate, new object[] {
                        accessCode,
                        emailAdress}, this.onEndPullTimeEntriesDelegate, this.onPullTimeEntriesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends projects and common tasks without time entries. It has the same shape as
        /// PushTimeEntries: the fault is an out parameter and a SyncTicketDto is returned.
        /// </summary>
        public TellaLin.Synchronize.TpCloudSyncService.SyncTicketDto PushProjects(out TellaLin.Synchronize.TpCloudSyncService.TpSyncFault fault, string culture, string emailAdress, string sender, string client, System.Collections.Generic.List<TellaLin.Synchronize.TpCloudSyncService.ProjectDto> projects, System.Collections.Generic.List<TellaLin.Synchronize.TpCloudSyncService.TaskDto> commonTasks) {
            return base.Channel.PushProjects(out fault, culture, emailAdress, sender, client, projects, commonTasks);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginPushProjects(string culture, string emailAdress, string sender, string client, System.Collections.Generic.List<TellaLin.Synchronize.TpCloudSyncService.ProjectDto> projects, System.Collections.Generic.List<TellaLin.Synchronize.TpCloudSyncService.TaskDto> commonTasks, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPushProjects(culture, emailAdress, sender, client, projects, commonTasks, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TellaLin.Synchronize.TpCloudSyncService.SyncTicketDto EndPushProjects(out TellaLin.Synchronize.TpCloudSyncService.TpSyncFault fault, System.IAsyncResult result) {
            return base.Channel.EndPushProjects(out fault, result);
        }
        
        /// <summary>
        /// Indices 0 to 3 are the same four strings as in PushTimeEntries, then 4 is projects and 5
        /// is common tasks. There is one input fewer, so indices copied from the time-entry adapter
        /// would be off by one.
        /// </summary>
        private System.IAsyncResult OnBeginPushProjects(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string culture = ((string)(inValues[0]));
            string emailAdress = ((string)(inValues[1]));
            string sender = ((string)(inValues[2]));
            string client = ((string)(inValues[3]));
            System.Collections.Generic.List<TellaLin.Synchronize.TpCloudSyncService.ProjectDto> projects = ((System.Collections.Generic.List<TellaLin.Synchronize.TpCloudSyncService.ProjectDto>)(inValues[4]));
            System.Collections.Generic.List<TellaLin.Synchronize.TpCloudSyncService.TaskDto> commonTasks = ((System.Collections.Generic.List<TellaLin.Synchronize.TpCloudSyncService.TaskDto>)(inValues[5]));
            return this.BeginPushProjects(culture, emailAdress, sender, client, projects, commonTasks, callback, asyncState);
        }
        
        private object[] OnEndPushProjects(System.IAsyncResult result) {
            TellaLin.Synchronize.TpCloudSyncService.TpSyncFault fault = this.GetDefaultValueForInitialization<TellaLin.Synchronize.TpCloudSyncService.TpSyncFault>();
            TellaLin.Synchronize.TpCloudSyncService.SyncTicketDto retVal = this.EndPushProjects(out fault, result);
            // Layout is [fault, ticket], matching the push of time entries: the out parameter
            // first, the return value at index 1.
            return new object[] {
                    fault,
                    retVal};
        }
        
        /// <summary>
        /// Forwards the [fault, ticket] results to PushProjectsCompleted, or drops them when no
        /// handler is attached.
        /// </summary>
        private void OnPushProjectsCompleted(object state) {
            if ((this.PushProjectsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.PushProjectsCompleted(this, new PushProjectsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void PushProjectsAsync(string culture, string emailAdress, string sender, string client, System.Collections.Generic.List<TellaLin.Synchronize.TpCloudSyncService.ProjectDto> projects, System.Collections.Generic.List<TellaLin.Synchronize.TpCloudSyncService.TaskDto> commonTasks) {
            this.PushProjectsAsync(culture, emailAdress, sender, client, projects, commonTasks, null);
        }
        
        /// <summary>
        /// Caches the adapters on first use. The six inputs are packed in the order
        /// OnBeginPushProjects reads them.
        /// </summary>
        public void PushProjectsAsync(string culture, string emailAdress, string sender, string client, System.Collections.Generic.List<TellaLin.Synchronize.TpCloudSyncService.ProjectDto> projects, System.Collections.Generic.List<TellaLin.Synchronize.TpCloudSyncService.TaskDto> commonTasks, object userState) {
            if ((this.onBeginPushProjectsDelegate == null)) {
                this.onBeginPushProjectsDelegate = new BeginOperationDelegate(this.OnBeginPushProjects);
            }
            if ((this.onEndPushProjectsDelegate == null)) {
                this.onEndPushProjectsDelegate = new EndOperationDelegate(this.OnEndPushProjects);
            }
            if ((this.onPushProjectsCompletedDelegate == null)) {
                this.onPushProjectsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPushProjectsCompleted);
            }
            base.InvokeAsync(this.onBeginPushProjectsDelegate, new object[] {
                        culture,
                        emailAdress,
                        sender,
                        client,
                        projects,
                        commonTasks}, this.onEndPushProjectsDelegate, this.onPushProjectsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns the fault as the result value and delivers projects and common tasks through out
        /// parameters. It takes the same accessCode and emailAdress pair as PullTimeEntries.
        /// </summary>
        public TellaLin.Synchronize.TpCloudSyncService.TpSyncFault PullProjects(out System.Collections.Generic.List<TellaLin.Synchronize.TpCloudSyncService.ProjectDto> projects, out System.Collections.Generic.List<TellaLin.Synchronize.TpCloudSyncService.TaskDto> commonTasks, string accessCode, string emailAdress) {
            return base.Channel.PullProjects(out projects, out commonTasks, accessCode, emailAdress);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginPullProjects(string accessCode, string emailAdress, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPullProjects(accessCode, emailAdress, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TellaLin.Synchronize.TpCloudSyncService.TpSyncFault EndPullProjects(out System.Collections.Generic.List<TellaLin.Synchronize.TpCloudSyncService.ProjectDto> projects, out System.Collections.Generic.List<TellaLin.Synchronize.TpCloudSyncService.TaskDto> commonTasks, System.IAsyncResult result) {
            return base.Channel.EndPullProjects(out projects, out commonTasks, result);
        }
        
        private System.IAsyncResult OnBeginPullProjects(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string accessCode = ((string)(inValues[0]));
            string emailAdress = ((string)(inValues[1]));
            return this.BeginPullProjects(accessCode, emailAdress, callback, asyncState);
        }
        
        /// <summary>
        /// Both lists start at their type's default and are assigned by EndPullProjects before they
        /// are packed.
        /// </summary>
        private object[] OnEndPullProjects(System.IAsyncResult result) {
            System.Collections.Generic.List<TellaLin.Synchronize.TpCloudSyncService.ProjectDto> projects = this.GetDefaultValueForInitialization<System.Collections.Generic.List<TellaLin.Synchronize.TpCloudSyncService.ProjectDto>>();
            System.Collections.Generic.List<TellaLin.Synchronize.TpCloudSyncService.TaskDto> commonTasks = this.GetDefaultValueForInitialization<System.Collections.Generic.List<TellaLin.Synchronize.TpCloudSyncService.TaskDto>>();
            TellaLin.Synchronize.TpCloudSyncService.TpSyncFault retVal = this.EndPullProjects(out projects, out commonTasks, result);
            // Layout is [projects, common tasks, fault], so the fault is at index 2 here, not
            // index 3 as in PullTimeEntries.
            return new object[] {
                    projects,
                    commonTasks,
                    retVal};
        }
        
        /// <summary>
        /// Hands the three-element results array to PullProjectsCompleted. Nothing is raised and
        /// the results are lost if no handler is attached.
        /// </summary>
        private void OnPullProjectsCompleted(object state) {
            if ((this.PullProjectsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.PullProjectsCompleted(this, new PullProjectsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void PullProjectsAsync(string accessCode, string emailAdress) {
            this.PullProjectsAsync(accessCode, emailAdress, null);
        }
        
        /// <summary>
        /// Same lazy-delegate setup and InvokeAsync start as PullTimeEntriesAsync, with accessCode
        /// at index 0 and emailAdress at index 1.
        /// </summary>
        public void PullProjectsAsync(string accessCode, string emailAdress, object userState) {
            if ((this.onBeginPullProjectsDelegate == null)) {
                this.onBeginPullProjectsDelegate = new BeginOperationDelegate(this.OnBeginPullProjects);
            }
            if ((this.onEndPullProjectsDelegate == null)) {
                this.onEndPullProjectsDelegate = new EndOperationDelegate(this.OnEndPullProjects);
            }
            if ((this.onPullProjectsCompletedDelegate == null)) {
                this.onPullProjectsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPullProjectsCompleted);
            }
            base.InvokeAsync(this.onBeginPullProjectsDelegate, new object[] {
                        accessCode,
                        emailAdress}, this.onEndPullProjectsDelegate, this.onPullProjectsCompletedDelegate, userState);
        }
    }
}

#pragma warning restore 1591
