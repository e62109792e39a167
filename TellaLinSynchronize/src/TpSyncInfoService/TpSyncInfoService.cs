namespace TellaLin.Synchronize.TpSyncInfoService {
    using System.ServiceModel;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SearchTimeEntriesForSynchronisationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;

        internal SearchTimeEntriesForSynchronisationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public TellaLin.Core.Services.TimeEntryService.Dto.TimeEntryDto[] timeEntries {
            get {
                this.RaiseExceptionIfNecessary();
                return ((TellaLin.Core.Services.TimeEntryService.Dto.TimeEntryDto[])(this.results[0]));
            }
        }
        
        public TellaLin.Core.Services.ProjectService.Dto.ProjectDto[] projects {
            get {
                this.RaiseExceptionIfNecessary();
                return ((TellaLin.Core.Services.ProjectService.Dto.ProjectDto[])(this.results[1]));
            }
        }
        
        public TellaLin.Core.Services.ProjectService.Dto.TaskDto[] commonTasks {
            get {
                this.RaiseExceptionIfNecessary();
                return ((TellaLin.Core.Services.ProjectService.Dto.TaskDto[])(this.results[2]));
            }
        }
        
        public TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault {
            get {
                this.RaiseExceptionIfNecessary();
                return ((TellaLin.Core.Services.AuthenticationService.Dto.TpFault)(this.results[3]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetUseableSyncUserProfilesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;

        internal GetUseableSyncUserProfilesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault {
            get {
                this.RaiseExceptionIfNecessary();
                return ((TellaLin.Core.Services.AuthenticationService.Dto.TpFault)(this.results[0]));
            }
        }
        
        public TellaLin.Core.Services.SyncService.Dto.SyncUserProfileDto[] GetUseableSyncUserProfilesResult {
            get {
                this.RaiseExceptionIfNecessary();
                return ((TellaLin.Core.Services.SyncService.Dto.SyncUserProfileDto[])(this.results[1]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SearchProjectsForSynchronisationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;

        internal SearchProjectsForSynchronisationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault {
            get {
                this.RaiseExceptionIfNecessary();
                return ((TellaLin.Core.Services.AuthenticationService.Dto.TpFault)(this.results[0]));
            }
        }
        
        public TellaLin.Core.Services.ProjectService.Dto.ProjectDto[] projects {
            get {
                this.RaiseExceptionIfNecessary();
                return ((TellaLin.Core.Services.ProjectService.Dto.ProjectDto[])(this.results[1]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class UpdateLastSyncDateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;

        internal UpdateLastSyncDateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault {
            get {
                this.RaiseExceptionIfNecessary();
                return ((TellaLin.Core.Services.AuthenticationService.Dto.TpFault)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface ITpSyncInfoServiceChannel : TellaLin.Synchronize.TpSyncInfoService.ITpSyncInfoService, System.ServiceModel.IClientChannel {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TpSyncInfoServiceClient : System.ServiceModel.ClientBase<ITpSyncInfoService>, ITpSyncInfoService {

        private System.ServiceModel.ClientBase<ITpSyncInfoService>.BeginOperationDelegate onBeginGetUseableSyncUserProfilesDelegate;

        private System.ServiceModel.ClientBase<ITpSyncInfoService>.EndOperationDelegate onEndGetUseableSyncUserProfilesDelegate;

        private System.Threading.SendOrPostCallback onGetUseableSyncUserProfilesCompletedDelegate;

        private System.ServiceModel.ClientBase<ITpSyncInfoService>.BeginOperationDelegate onBeginSearchTimeEntriesForSynchronisationDelegate;
        
        private System.ServiceModel.ClientBase<ITpSyncInfoService>.EndOperationDelegate onEndSearchTimeEntriesForSynchronisationDelegate;
        
        private System.Threading.SendOrPostCallback onSearchTimeEntriesForSynchronisationCompletedDelegate;

        private System.ServiceModel.ClientBase<ITpSyncInfoService>.BeginOperationDelegate onBeginSearchProjectsForSynchronisationDelegate;
        
        private System.ServiceModel.ClientBase<ITpSyncInfoService>.EndOperationDelegate onEndSearchProjectsForSynchronisationDelegate;
        
        private System.Threading.SendOrPostCallback onSearchProjectsForSynchronisationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITpSyncInfoService>.BeginOperationDelegate onBeginUpdateLastSyncDateDelegate;
        
        private System.ServiceModel.ClientBase<ITpSyncInfoService>.EndOperationDelegate onEndUpdateLastSyncDateDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateLastSyncDateCompletedDelegate;

        public event System.EventHandler<GetUseableSyncUserProfilesCompletedEventArgs> GetUseableSyncUserProfilesCompleted;

        public event System.EventHandler<SearchTimeEntriesForSynchronisationCompletedEventArgs> SearchTimeEntriesForSynchronisationCompleted;
        
        public event System.EventHandler<SearchProjectsForSynchronisationCompletedEventArgs> SearchProjectsForSynchronisationCompleted;
        
        public event System.EventHandler<UpdateLastSyncDateCompletedEventArgs> UpdateLastSyncDateCompleted;

        public TpSyncInfoServiceClient() {
        }
        
        public TpSyncInfoServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public TpSyncInfoServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TpSyncInfoServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TpSyncInfoServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public TellaLin.Core.Services.SyncService.Dto.SyncUserProfileDto[] GetUseableSyncUserProfiles(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication) {
            return base.Channel.GetUseableSyncUserProfiles(out fault, authentication);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetUseableSyncUserProfiles(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetUseableSyncUserProfiles(authentication, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TellaLin.Core.Services.SyncService.Dto.SyncUserProfileDto[] EndGetUseableSyncUserProfiles(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result) {
            return base.Channel.EndGetUseableSyncUserProfiles(out fault, result);
        }
        
        private System.IAsyncResult OnBeginGetUseableSyncUserProfiles(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication = ((TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication)(inValues[0]));
            return this.BeginGetUseableSyncUserProfiles(authentication, callback, asyncState);
        }
        
        private object[] OnEndGetUseableSyncUserProfiles(System.IAsyncResult result) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault = this.GetDefaultValueForInitialization<TellaLin.Core.Services.AuthenticationService.Dto.TpFault>();
            TellaLin.Core.Services.SyncService.Dto.SyncUserProfileDto[] retVal = this.EndGetUseableSyncUserProfiles(out fault, result);
            return new object[] {
                    fault,
                    retVal};
        }
        
        private void OnGetUseableSyncUserProfilesCompleted(object state) {
            if ((this.GetUseableSyncUserProfilesCompleted != null)) {
                System.ServiceModel.ClientBase<ITpSyncInfoService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITpSyncInfoService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetUseableSyncUserProfilesCompleted(this, new GetUseableSyncUserProfilesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetUseableSyncUserProfilesAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication) {
            this.GetUseableSyncUserProfilesAsync(authentication, null);
        }
        
        public void GetUseableSyncUserProfilesAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, object userState) {
            if ((this.onBeginGetUseableSyncUserProfilesDelegate == null)) {
                this.onBeginGetUseableSyncUserProfilesDelegate = new System.ServiceModel.ClientBase<ITpSyncInfoService>.BeginOperationDelegate(this.OnBeginGetUseableSyncUserProfiles);
            }
            if ((this.onEndGetUseableSyncUserProfilesDelegate == null)) {
                this.onEndGetUseableSyncUserProfilesDelegate = new System.ServiceModel.ClientBase<ITpSyncInfoService>.EndOperationDelegate(this.OnEndGetUseableSyncUserProfiles);
            }
            if ((this.onGetUseableSyncUserProfilesCompletedDelegate == null)) {
                this.onGetUseableSyncUserProfilesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetUseableSyncUserProfilesCompleted);
            }
            base.InvokeAsync(this.onBeginGetUseableSyncUserProfilesDelegate, new object[] {
                        authentication}, this.onEndGetUseableSyncUserProfilesDelegate, this.onGetUseableSyncUserProfilesCompletedDelegate, userState);
        }

        public TellaLin.Core.Services.AuthenticationService.Dto.TpFault SearchTimeEntriesForSynchronisation(out TellaLin.Core.Services.TimeEntryService.Dto.TimeEntryDto[] timeEntries, out TellaLin.Core.Services.ProjectService.Dto.ProjectDto[] projects, out TellaLin.Core.Services.ProjectService.Dto.TaskDto[] commonTasks, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.DateTime lastSyncTime) {
            return base.Channel.SearchTimeEntriesForSynchronisation(out timeEntries, out projects, out commonTasks, authentication, lastSyncTime);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSearchTimeEntriesForSynchronisation(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.DateTime lastSyncTime, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSearchTimeEntriesForSynchronisation(authentication, lastSyncTime, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TellaLin.Core.Services.AuthenticationService.Dto.TpFault EndSearchTimeEntriesForSynchronisation(out TellaLin.Core.Services.TimeEntryService.Dto.TimeEntryDto[] timeEntries, out TellaLin.Core.Services.ProjectService.Dto.ProjectDto[] projects, out TellaLin.Core.Services.ProjectService.Dto.TaskDto[] commonTasks, System.IAsyncResult result) {
            return base.Channel.EndSearchTimeEntriesForSynchronisation(out timeEntries, out projects, out commonTasks, result);
        }
        
        private System.IAsyncResult OnBeginSearchTimeEntriesForSynchronisation(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication = ((TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication)(inValues[0]));
            System.DateTime lastSyncTime = ((System.DateTime)(inValues[1]));
            return this.BeginSearchTimeEntriesForSynchronisation(authentication, lastSyncTime, callback, asyncState);
        }
        
        private object[] OnEndSearchTimeEntriesForSynchronisation(System.IAsyncResult result) {
            TellaLin.Core.Services.TimeEntryService.Dto.TimeEntryDto[] timeEntries = this.GetDefaultValueForInitialization<TellaLin.Core.Services.TimeEntryService.Dto.TimeEntryDto[]>();
            TellaLin.Core.Services.ProjectService.Dto.ProjectDto[] projects = this.GetDefaultValueForInitialization<TellaLin.Core.Services.ProjectService.Dto.ProjectDto[]>();
            TellaLin.Core.Services.ProjectService.Dto.TaskDto[] commonTasks = this.GetDefaultValueForInitialization<TellaLin.Core.Services.ProjectService.Dto.TaskDto[]>();
            TellaLin.Core.Services.AuthenticationService.Dto.TpFault _result = this.EndSearchTimeEntriesForSynchronisation(out timeEntries, out projects, out commonTasks, result);
            return new object[] {
                    timeEntries,
                    projects,
                    commonTasks,
                    _result};
        }
        
        private void OnSearchTimeEntriesForSynchronisationCompleted(object state) {
            if ((this.SearchTimeEntriesForSynchronisationCompleted != null)) {
                System.ServiceModel.ClientBase<ITpSyncInfoService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITpSyncInfoService>.InvokeAsyncCompletedEventArgs)(state));
                this.SearchTimeEntriesForSynchronisationCompleted(this, new SearchTimeEntriesForSynchronisationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SearchTimeEntriesForSynchronisationAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.DateTime lastSyncTime) {
            this.SearchTimeEntriesForSynchronisationAsync(authentication, lastSyncTime, null);
        }
        
        public void SearchTimeEntriesForSynchronisationAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.DateTime lastSyncTime, object userState) {
            if ((this.onBeginSearchTimeEntriesForSynchronisationDelegate == null)) {
                this.onBeginSearchTimeEntriesForSynchronisationDelegate = new System.ServiceModel.ClientBase<ITpSyncInfoService>.BeginOperationDelegate(this.OnBeginSearchTimeEntriesForSynchronisation);
            }
            if ((this.onEndSearchTimeEntriesForSynchronisationDelegate == null)) {
                this.onEndSearchTimeEntriesForSynchronisationDelegate = new System.ServiceModel.ClientBase<ITpSyncInfoService>.EndOperationDelegate(this.OnEndSearchTimeEntriesForSynchronisation);
            }
            if ((this.onSearchTimeEntriesForSynchronisationCompletedDelegate == null)) {
                this.onSearchTimeEntriesForSynchronisationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSearchTimeEntriesForSynchronisationCompleted);
            }
            base.InvokeAsync(this.onBeginSearchTimeEntriesForSynchronisationDelegate, new object[] {
                        authentication,
                        lastSyncTime}, this.onEndSearchTimeEntriesForSynchronisationDelegate, this.onSearchTimeEntriesForSynchronisationCompletedDelegate, userState);
        }

        public TellaLin.Core.Services.ProjectService.Dto.ProjectDto[] SearchProjectsForSynchronisation(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication) {
            return base.Channel.SearchProjectsForSynchronisation(out fault, authentication);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSearchProjectsForSynchronisation(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSearchProjectsForSynchronisation(authentication, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TellaLin.Core.Services.ProjectService.Dto.ProjectDto[] EndSearchProjectsForSynchronisation(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result) {
            return base.Channel.EndSearchProjectsForSynchronisation(out fault, result);
        }
        
        private System.IAsyncResult OnBeginSearchProjectsForSynchronisation(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication = ((TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication)(inValues[0]));
            return this.BeginSearchProjectsForSynchronisation(authentication, callback, asyncState);
        }
        
        private object[] OnEndSearchProjectsForSynchronisation(System.IAsyncResult result) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault = this.GetDefaultValueForInitialization<TellaLin.Core.Services.AuthenticationService.Dto.TpFault>();
            TellaLin.Core.Services.ProjectService.Dto.ProjectDto[] retVal = this.EndSearchProjectsForSynchronisation(out fault, result);
            return new object[] {
                    fault,
                    retVal};
        }
        
        private void OnSearchProjectsForSynchronisationCompleted(object state) {
            if ((this.SearchProjectsForSynchronisationCompleted != null)) {
                System.ServiceModel.ClientBase<ITpSyncInfoService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITpSyncInfoService>.InvokeAsyncCompletedEventArgs)(state));
                this.SearchProjectsForSynchronisationCompleted(this, new SearchProjectsForSynchronisationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SearchProjectsForSynchronisationAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication) {
            this.SearchProjectsForSynchronisationAsync(authentication, null);
        }
        
        public void SearchProjectsForSynchronisationAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, object userState) {
            if ((this.onBeginSearchProjectsForSynchronisationDelegate == null)) {
                this.onBeginSearchProjectsForSynchronisationDelegate = new System.ServiceModel.ClientBase<ITpSyncInfoService>.BeginOperationDelegate(this.OnBeginSearchProjectsForSynchronisation);
            }
            if ((this.onEndSearchProjectsForSynchronisationDelegate == null)) {
                this.onEndSearchProjectsForSynchronisationDelegate = new System.ServiceModel.ClientBase<ITpSyncInfoService>.EndOperationDelegate(this.OnEndSearchProjectsForSynchronisation);
            }
            if ((this.onSearchProjectsForSynchronisationCompletedDelegate == null)) {
                this.onSearchProjectsForSynchronisationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSearchProjectsForSynchronisationCompleted);
            }
            base.InvokeAsync(this.onBeginSearchProjectsForSynchronisationDelegate, new object[] {
                        authentication}, this.onEndSearchProjectsForSynchronisationDelegate, this.onSearchProjectsForSynchronisationCompletedDelegate, userState);
        }
        
        public TellaLin.Core.Services.AuthenticationService.Dto.TpFault UpdateLastSyncDate(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication) {
            return base.Channel.UpdateLastSyncDate(authentication);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateLastSyncDate(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateLastSyncDate(authentication, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TellaLin.Core.Services.AuthenticationService.Dto.TpFault EndUpdateLastSyncDate(System.IAsyncResult result) {
            return base.Channel.EndUpdateLastSyncDate(result);
        }
        
        private System.IAsyncResult OnBeginUpdateLastSyncDate(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication = ((TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication)(inValues[0]));
            return this.BeginUpdateLastSyncDate(authentication, callback, asyncState);
        }
        
        private object[] OnEndUpdateLastSyncDate(System.IAsyncResult result) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpFault retVal = this.EndUpdateLastSyncDate(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUpdateLastSyncDateCompleted(object state) {
            if ((this.UpdateLastSyncDateCompleted != null)) {
                System.ServiceModel.ClientBase<ITpSyncInfoService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITpSyncInfoService>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateLastSyncDateCompleted(this, new UpdateLastSyncDateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateLastSyncDateAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication) {
            this.UpdateLastSyncDateAsync(authentication, null);
        }
        
        public void UpdateLastSyncDateAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, object userState) {
            if ((this.onBeginUpdateLastSyncDateDelegate == null)) {
                this.onBeginUpdateLastSyncDateDelegate = new System.ServiceModel.ClientBase<ITpSyncInfoService>.BeginOperationDelegate(this.OnBeginUpdateLastSyncDate);
            }
            if ((this.onEndUpdateLastSyncDateDelegate == null)) {
                this.onEndUpdateLastSyncDateDelegate = new System.ServiceModel.ClientBase<ITpSyncInfoService>.EndOperationDelegate(this.OnEndUpdateLastSyncDate);
            }
            if ((this.onUpdateLastSyncDateCompletedDelegate == null)) {
                this.onUpdateLastSyncDateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateLastSyncDateCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateLastSyncDateDelegate, new object[] {
                        authentication}, this.onEndUpdateLastSyncDateDelegate, this.onUpdateLastSyncDateCompletedDelegate, userState);
        }
    }
}
