namespace TellaLin.Wpf.Common.UI.TimeEntryLoggingService {
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class TimeEntryLoggingServiceClient : System.ServiceModel.ClientBase<TellaLin.Wpf.Common.UI.TimeEntryLoggingService.ITimeEntryLoggingService>, TellaLin.Wpf.Common.UI.TimeEntryLoggingService.ITimeEntryLoggingService {
        
        private System.ServiceModel.ClientBase<ITimeEntryLoggingService>.BeginOperationDelegate onBeginGetActiveTimeEntryDelegate;
        
        private System.ServiceModel.ClientBase<ITimeEntryLoggingService>.EndOperationDelegate onEndGetActiveTimeEntryDelegate;
        
        private System.Threading.SendOrPostCallback onGetActiveTimeEntryCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITimeEntryLoggingService>.BeginOperationDelegate onBeginStartWorkTimeLoggingDelegate;
        
        private System.ServiceModel.ClientBase<ITimeEntryLoggingService>.EndOperationDelegate onEndStartWorkTimeLoggingDelegate;
        
        private System.Threading.SendOrPostCallback onStartWorkTimeLoggingCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITimeEntryLoggingService>.BeginOperationDelegate onBeginStartBreakTimeLoggingDelegate;
        
        private System.ServiceModel.ClientBase<ITimeEntryLoggingService>.EndOperationDelegate onEndStartBreakTimeLoggingDelegate;
        
        private System.Threading.SendOrPostCallback onStartBreakTimeLoggingCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITimeEntryLoggingService>.BeginOperationDelegate onBeginEndLoggingDelegate;
        
        private System.ServiceModel.ClientBase<ITimeEntryLoggingService>.EndOperationDelegate onEndEndLoggingDelegate;
        
        private System.Threading.SendOrPostCallback onEndLoggingCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITimeEntryLoggingService>.BeginOperationDelegate onBeginCancelLoggingDelegate;
        
        private System.ServiceModel.ClientBase<ITimeEntryLoggingService>.EndOperationDelegate onEndCancelLoggingDelegate;
        
        private System.Threading.SendOrPostCallback onCancelLoggingCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITimeEntryLoggingService>.BeginOperationDelegate onBeginLockSessionDelegate;
        
        private System.ServiceModel.ClientBase<ITimeEntryLoggingService>.EndOperationDelegate onEndLockSessionDelegate;
        
        private System.Threading.SendOrPostCallback onLockSessionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITimeEntryLoggingService>.BeginOperationDelegate onBeginUnlockSessionDelegate;
        
        private System.ServiceModel.ClientBase<ITimeEntryLoggingService>.EndOperationDelegate onEndUnlockSessionDelegate;
        
        private System.Threading.SendOrPostCallback onUnlockSessionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITimeEntryLoggingService>.BeginOperationDelegate onBeginSaveLoggingSettingsDelegate;
        
        private System.ServiceModel.ClientBase<ITimeEntryLoggingService>.EndOperationDelegate onEndSaveLoggingSettingsDelegate;
        
        private System.Threading.SendOrPostCallback onSaveLoggingSettingsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITimeEntryLoggingService>.BeginOperationDelegate onBeginCreateNewTimeEntryDelegate;
        
        private System.ServiceModel.ClientBase<ITimeEntryLoggingService>.EndOperationDelegate onEndCreateNewTimeEntryDelegate;
        
        private System.Threading.SendOrPostCallback onCreateNewTimeEntryCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITimeEntryLoggingService>.BeginOperationDelegate onBeginGetLoggingContextDelegate;
        
        private System.ServiceModel.ClientBase<ITimeEntryLoggingService>.EndOperationDelegate onEndGetLoggingContextDelegate;
        
        private System.Threading.SendOrPostCallback onGetLoggingContextCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITimeEntryLoggingService>.BeginOperationDelegate onBeginValidateAndSaveActiveTimeEntryDelegate;
        
        private System.ServiceModel.ClientBase<ITimeEntryLoggingService>.EndOperationDelegate onEndValidateAndSaveActiveTimeEntryDelegate;
        
        private System.Threading.SendOrPostCallback onValidateAndSaveActiveTimeEntryCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITimeEntryLoggingService>.BeginOperationDelegate onBeginValidateAndSaveRestrictedActiveTimeEntryDelegate;
        
        private System.ServiceModel.ClientBase<ITimeEntryLoggingService>.EndOperationDelegate onEndValidateAndSaveRestrictedActiveTimeEntryDelegate;
        
        private System.Threading.SendOrPostCallback onValidateAndSaveRestrictedActiveTimeEntryCompletedDelegate;



        /// <remarks/>
        public event System.EventHandler<GetActiveTimeEntryCompletedEventArgs> GetActiveTimeEntryCompleted;

        /// <remarks/>
        public event System.EventHandler<StartWorkTimeLoggingCompletedEventArgs> StartWorkTimeLoggingCompleted;

        /// <remarks/>
        public event System.EventHandler<StartBreakTimeLoggingCompletedEventArgs> StartBreakTimeLoggingCompleted;

        /// <remarks/>
        public event System.EventHandler<EndLoggingCompletedEventArgs> EndLoggingCompleted;

        /// <remarks/>
        public event System.EventHandler<CancelLoggingCompletedEventArgs> CancelLoggingCompleted;

        /// <remarks/>
        public event System.EventHandler<LockSessionCompletedEventArgs> LockSessionCompleted;

        /// <remarks/>
        public event System.EventHandler<UnlockSessionCompletedEventArgs> UnlockSessionCompleted;

        /// <remarks/>
        public event System.EventHandler<SaveLoggingSettingsCompletedEventArgs> SaveLoggingSettingsCompleted;

        /// <remarks/>
        public event System.EventHandler<CreateNewTimeEntryCompletedEventArgs> CreateNewTimeEntryCompleted;

        /// <remarks/>
        public event System.EventHandler<GetLoggingContextCompletedEventArgs> GetLoggingContextCompleted;

        /// <remarks/>
        public event System.EventHandler<ValidateAndSaveActiveTimeEntryCompletedEventArgs> ValidateAndSaveActiveTimeEntryCompleted;

        /// <remarks/>
        public event System.EventHandler<ValidateAndSaveRestrictedActiveTimeEntryCompletedEventArgs> ValidateAndSaveRestrictedActiveTimeEntryCompleted;

        /// <remarks/>
        public TimeEntryLoggingServiceClient() {
        }
        
        /// <remarks/>
        public TimeEntryLoggingServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <remarks/>
        public TimeEntryLoggingServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public TimeEntryLoggingServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public TimeEntryLoggingServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <remarks/>
        public TellaLin.Core.Services.TimeEntryLoggingService.Dto.ActiveTimeEntryDto GetActiveTimeEntry(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication) {
            return base.Channel.GetActiveTimeEntry(out fault, authentication);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetActiveTimeEntry(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetActiveTimeEntry(authentication, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TellaLin.Core.Services.TimeEntryLoggingService.Dto.ActiveTimeEntryDto EndGetActiveTimeEntry(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result) {
            return base.Channel.EndGetActiveTimeEntry(out fault, result);
        }
        
        private System.IAsyncResult OnBeginGetActiveTimeEntry(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication = ((TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication)(inValues[0]));
            return this.BeginGetActiveTimeEntry(authentication, callback, asyncState);
        }
        
        private object[] OnEndGetActiveTimeEntry(System.IAsyncResult result) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault = this.GetDefaultValueForInitialization<TellaLin.Core.Services.AuthenticationService.Dto.TpFault>();
            TellaLin.Core.Services.TimeEntryLoggingService.Dto.ActiveTimeEntryDto _result = this.EndGetActiveTimeEntry(out fault, result);
            return new object[] {
                    fault,
                    _result};
        }
        
        private void OnGetActiveTimeEntryCompleted(object state) {
            if ((this.GetActiveTimeEntryCompleted != null)) {
                System.ServiceModel.ClientBase<ITimeEntryLoggingService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITimeEntryLoggingService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetActiveTimeEntryCompleted(this, new GetActiveTimeEntryCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetActiveTimeEntryAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication) {
            this.GetActiveTimeEntryAsync(authentication, null);
        }
        
        /// <remarks/>
        public void GetActiveTimeEntryAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, object userState) {
            if ((this.onBeginGetActiveTimeEntryDelegate == null)) {
                this.onBeginGetActiveTimeEntryDelegate = new System.ServiceModel.ClientBase<ITimeEntryLoggingService>.BeginOperationDelegate(this.OnBeginGetActiveTimeEntry);
            }
            if ((this.onEndGetActiveTimeEntryDelegate == null)) {
                this.onEndGetActiveTimeEntryDelegate = new System.ServiceModel.ClientBase<ITimeEntryLoggingService>.EndOperationDelegate(this.OnEndGetActiveTimeEntry);
            }
            if ((this.onGetActiveTimeEntryCompletedDelegate == null)) {
                this.onGetActiveTimeEntryCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetActiveTimeEntryCompleted);
            }
            base.InvokeAsync(this.onBeginGetActiveTimeEntryDelegate, new object[] {
                        authentication}, this.onEndGetActiveTimeEntryDelegate, this.onGetActiveTimeEntryCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public TellaLin.Core.Services.TimeEntryLoggingService.Dto.ActiveTimeEntryDto StartWorkTimeLogging(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, out TellaLin.Core.Services.TimeEntryService.Dto.TimeEntryDto[] todayEntries, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.Guid projectId, System.Guid taskId, string description) {
            return base.Channel.StartWorkTimeLogging(out fault, out todayEntries, authentication, projectId, taskId, description);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginStartWorkTimeLogging(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.Guid projectId, System.Guid taskId, string description, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStartWorkTimeLogging(authentication, projectId, taskId, description, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TellaLin.Core.Services.TimeEntryLoggingService.Dto.ActiveTimeEntryDto EndStartWorkTimeLogging(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, out TellaLin.Core.Services.TimeEntryService.Dto.TimeEntryDto[] todayEntries, System.IAsyncResult result) {
            return base.Channel.EndStartWorkTimeLogging(out fault, out todayEntries, result);
        }
        
        private System.IAsyncResult OnBeginStartWorkTimeLogging(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication = ((TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication)(inValues[0]));
            System.Guid projectId = ((System.Guid)(inValues[1]));
            System.Guid taskId = ((System.Guid)(inValues[2]));
            string description = ((string)(inValues[3]));
            return this.BeginStartWorkTimeLogging(authentication, projectId, taskId, description, callback, asyncState);
        }
        
        private object[] OnEndStartWorkTimeLogging(System.IAsyncResult result) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault = this.GetDefaultValueForInitialization<TellaLin.Core.Services.AuthenticationService.Dto.TpFault>();
            TellaLin.Core.Services.TimeEntryService.Dto.TimeEntryDto[] todayEntries = this.GetDefaultValueForInitialization<TellaLin.Core.Services.TimeEntryService.Dto.TimeEntryDto[]>();
            TellaLin.Core.Services.TimeEntryLoggingService.Dto.ActiveTimeEntryDto _result = this.EndStartWorkTimeLogging(out fault, out todayEntries, result);
            return new object[] {
                    fault,
                    todayEntries,
                    _result};
        }
        
        private void OnStartWorkTimeLoggingCompleted(object state) {
            if ((this.StartWorkTimeLoggingCompleted != null)) {
                System.ServiceModel.ClientBase<ITimeEntryLoggingService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITimeEntryLoggingService>.InvokeAsyncCompletedEventArgs)(state));
                this.StartWorkTimeLoggingCompleted(this, new StartWorkTimeLoggingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void StartWorkTimeLoggingAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.Guid projectId, System.Guid taskId, string description) {
            this.StartWorkTimeLoggingAsync(authentication, projectId, taskId, description, null);
        }
        
        /// <remarks/>
        public void StartWorkTimeLoggingAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.Guid projectId, System.Guid taskId, string description, object userState) {
            if ((this.onBeginStartWorkTimeLoggingDelegate == null)) {
                this.onBeginStartWorkTimeLoggingDelegate = new System.ServiceModel.ClientBase<ITimeEntryLoggingService>.BeginOperationDelegate(this.OnBeginStartWorkTimeLogging);
            }
            if ((this.onEndStartWorkTimeLoggingDelegate == null)) {
                this.onEndStartWorkTimeLoggingDelegate = new System.ServiceModel.ClientBase<ITimeEntryLoggingService>.EndOperationDelegate(this.OnEndStartWorkTimeLogging);
            }
            if ((this.onStartWorkTimeLoggingCompletedDelegate == null)) {
                this.onStartWorkTimeLoggingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStartWorkTimeLoggingCompleted);
            }
            base.InvokeAsync(this.onBeginStartWorkTimeLoggingDelegate, new object[] {
                        authentication,
                        projectId,
                        taskId,
                        description}, this.onEndStartWorkTimeLoggingDelegate, this.onStartWorkTimeLoggingCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public TellaLin.Core.Services.TimeEntryLoggingService.Dto.ActiveTimeEntryDto StartBreakTimeLogging(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication) {
            return base.Channel.StartBreakTimeLogging(out fault, authentication);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginStartBreakTimeLogging(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStartBreakTimeLogging(authentication, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TellaLin.Core.Services.TimeEntryLoggingService.Dto.ActiveTimeEntryDto EndStartBreakTimeLogging(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result) {
            return base.Channel.EndStartBreakTimeLogging(out fault, result);
        }
        
        private System.IAsyncResult OnBeginStartBreakTimeLogging(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication = ((TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication)(inValues[0]));
            return this.BeginStartBreakTimeLogging(authentication, callback, asyncState);
        }
        
        private object[] OnEndStartBreakTimeLogging(System.IAsyncResult result) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault = this.GetDefaultValueForInitialization<TellaLin.Core.Services.AuthenticationService.Dto.TpFault>();
            TellaLin.Core.Services.TimeEntryLoggingService.Dto.ActiveTimeEntryDto _result = this.EndStartBreakTimeLogging(out fault, result);
            return new object[] {
                    fault,
                    _result};
        }
        
        private void OnStartBreakTimeLoggingCompleted(object state) {
            if ((this.StartBreakTimeLoggingCompleted != null)) {
                System.ServiceModel.ClientBase<ITimeEntryLoggingService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITimeEntryLoggingService>.InvokeAsyncCompletedEventArgs)(state));
                this.StartBreakTimeLoggingCompleted(this, new StartBreakTimeLoggingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void StartBreakTimeLoggingAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication) {
            this.StartBreakTimeLoggingAsync(authentication, null);
        }
        
        /// <remarks/>
        public void StartBreakTimeLoggingAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, object userState) {
            if ((this.onBeginStartBreakTimeLoggingDelegate == null)) {
                this.onBeginStartBreakTimeLoggingDelegate = new System.ServiceModel.ClientBase<ITimeEntryLoggingService>.BeginOperationDelegate(this.OnBeginStartBreakTimeLogging);
            }
            if ((this.onEndStartBreakTimeLoggingDelegate == null)) {
                this.onEndStartBreakTimeLoggingDelegate = new System.ServiceModel.ClientBase<ITimeEntryLoggingService>.EndOperationDelegate(this.OnEndStartBreakTimeLogging);
            }
            if ((this.onStartBreakTimeLoggingCompletedDelegate == null)) {
                this.onStartBreakTimeLoggingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStartBreakTimeLoggingCompleted);
            }
            base.InvokeAsync(this.onBeginStartBreakTimeLoggingDelegate, new object[] {
                        authentication}, this.onEndStartBreakTimeLoggingDelegate, this.onStartBreakTimeLoggingCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public TellaLin.Core.Services.TimeEntryLoggingService.Dto.ActiveTimeEntryDto EndLogging(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, out System.Nullable<System.TimeSpan> committedWorkTime, out TellaLin.Core.Services.TimeEntryService.Dto.TimeEntryDto[] todayEntries, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication) {
            return base.Channel.EndLogging(out fault, out committedWorkTime, out todayEntries, authentication);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEndLogging(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEndLogging(authentication, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TellaLin.Core.Services.TimeEntryLoggingService.Dto.ActiveTimeEntryDto EndEndLogging(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, out System.Nullable<System.TimeSpan> committedWorkTime, out TellaLin.Core.Services.TimeEntryService.Dto.TimeEntryDto[] todayEntries, System.IAsyncResult result) {
            return base.Channel.EndEndLogging(out fault, out committedWorkTime, out todayEntries, result);
        }
        
        private System.IAsyncResult OnBeginEndLogging(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication = ((TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication)(inValues[0]));
            return this.BeginEndLogging(authentication, callback, asyncState);
        }
        
        private object[] OnEndEndLogging(System.IAsyncResult result) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault = this.GetDefaultValueForInitialization<TellaLin.Core.Services.AuthenticationService.Dto.TpFault>();
            System.Nullable<System.TimeSpan> committedWorkTime = this.GetDefaultValueForInitialization<System.Nullable<System.TimeSpan>>();
            TellaLin.Core.Services.TimeEntryService.Dto.TimeEntryDto[] todayEntries = this.GetDefaultValueForInitialization<TellaLin.Core.Services.TimeEntryService.Dto.TimeEntryDto[]>();
            TellaLin.Core.Services.TimeEntryLoggingService.Dto.ActiveTimeEntryDto _result = this.EndEndLogging(out fault, out committedWorkTime, out todayEntries, result);
            return new object[] {
                    fault,
                    committedWorkTime,
                    todayEntries,
                    _result};
        }
        
        private void OnEndLoggingCompleted(object state) {
            if ((this.EndLoggingCompleted != null)) {
                System.ServiceModel.ClientBase<ITimeEntryLoggingService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITimeEntryLoggingService>.InvokeAsyncCompletedEventArgs)(state));
                this.EndLoggingCompleted(this, new EndLoggingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void EndLoggingAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication) {
            this.EndLoggingAsync(authentication, null);
        }
        
        /// <remarks/>
        public void EndLoggingAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, object userState) {
            if ((this.onBeginEndLoggingDelegate == null)) {
                this.onBeginEndLoggingDelegate = new System.ServiceModel.ClientBase<ITimeEntryLoggingService>.BeginOperationDelegate(this.OnBeginEndLogging);
            }
            if ((this.onEndEndLoggingDelegate == null)) {
                this.onEndEndLoggingDelegate = new System.ServiceModel.ClientBase<ITimeEntryLoggingService>.EndOperationDelegate(this.OnEndEndLogging);
            }
            if ((this.onEndLoggingCompletedDelegate == null)) {
                this.onEndLoggingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEndLoggingCompleted);
            }
            base.InvokeAsync(this.onBeginEndLoggingDelegate, new object[] {
                        authentication}, this.onEndEndLoggingDelegate, this.onEndLoggingCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public TellaLin.Core.Services.AuthenticationService.Dto.TpFault CancelLogging(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication) {
            return base.Channel.CancelLogging(authentication);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCancelLogging(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCancelLogging(authentication, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TellaLin.Core.Services.AuthenticationService.Dto.TpFault EndCancelLogging(System.IAsyncResult result) {
            return base.Channel.EndCancelLogging(result);
        }
        
        private System.IAsyncResult OnBeginCancelLogging(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication = ((TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication)(inValues[0]));
            return this.BeginCancelLogging(authentication, callback, asyncState);
        }
        
        private object[] OnEndCancelLogging(System.IAsyncResult result) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpFault _result = this.EndCancelLogging(result);
            return new object[] {
                    _result};
        }
        
        private void OnCancelLoggingCompleted(object state) {
            if ((this.CancelLoggingCompleted != null)) {
                System.ServiceModel.ClientBase<ITimeEntryLoggingService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITimeEntryLoggingService>.InvokeAsyncCompletedEventArgs)(state));
                this.CancelLoggingCompleted(this, new CancelLoggingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void CancelLoggingAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication) {
            this.CancelLoggingAsync(authentication, null);
        }
        
        /// <remarks/>
        public void CancelLoggingAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, object userState) {
            if ((this.onBeginCancelLoggingDelegate == null)) {
                this.onBeginCancelLoggingDelegate = new System.ServiceModel.ClientBase<ITimeEntryLoggingService>.BeginOperationDelegate(this.OnBeginCancelLogging);
            }
            if ((this.onEndCancelLoggingDelegate == null)) {
                this.onEndCancelLoggingDelegate = new System.ServiceModel.ClientBase<ITimeEntryLoggingService>.EndOperationDelegate(this.OnEndCancelLogging);
            }
            if ((this.onCancelLoggingCompletedDelegate == null)) {
                this.onCancelLoggingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCancelLoggingCompleted);
            }
            base.InvokeAsync(this.onBeginCancelLoggingDelegate, new object[] {
                        authentication}, this.onEndCancelLoggingDelegate, this.onCancelLoggingCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public TellaLin.Core.Services.AuthenticationService.Dto.TpFault LockSession(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication) {
            return base.Channel.LockSession(authentication);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLockSession(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLockSession(authentication, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TellaLin.Core.Services.AuthenticationService.Dto.TpFault EndLockSession(System.IAsyncResult result) {
            return base.Channel.EndLockSession(result);
        }
        
        private System.IAsyncResult OnBeginLockSession(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication = ((TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication)(inValues[0]));
            return this.BeginLockSession(authentication, callback, asyncState);
        }
        
        private object[] OnEndLockSession(System.IAsyncResult result) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpFault _result = this.EndLockSession(result);
            return new object[] {
                    _result};
        }
        
        private void OnLockSessionCompleted(object state) {
            if ((this.LockSessionCompleted != null)) {
                System.ServiceModel.ClientBase<ITimeEntryLoggingService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITimeEntryLoggingService>.InvokeAsyncCompletedEventArgs)(state));
                this.LockSessionCompleted(this, new LockSessionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void LockSessionAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication) {
            this.LockSessionAsync(authentication, null);
        }
        
        /// <remarks/>
        public void LockSessionAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, object userState) {
            if ((this.onBeginLockSessionDelegate == null)) {
                this.onBeginLockSessionDelegate = new System.ServiceModel.ClientBase<ITimeEntryLoggingService>.BeginOperationDelegate(this.OnBeginLockSession);
            }
            if ((this.onEndLockSessionDelegate == null)) {
                this.onEndLockSessionDelegate = new System.ServiceModel.ClientBase<ITimeEntryLoggingService>.EndOperationDelegate(this.OnEndLockSession);
            }
            if ((this.onLockSessionCompletedDelegate == null)) {
                this.onLockSessionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLockSessionCompleted);
            }
            base.InvokeAsync(this.onBeginLockSessionDelegate, new object[] {
                        authentication}, this.onEndLockSessionDelegate, this.onLockSessionCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public TellaLin.Core.Services.TimeEntryLoggingService.Dto.ActiveTimeEntryDto UnlockSession(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication) {
            return base.Channel.UnlockSession(out fault, authentication);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUnlockSession(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUnlockSession(authentication, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TellaLin.Core.Services.TimeEntryLoggingService.Dto.ActiveTimeEntryDto EndUnlockSession(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result) {
            return base.Channel.EndUnlockSession(out fault, result);
        }
        
        private System.IAsyncResult OnBeginUnlockSession(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication = ((TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication)(inValues[0]));
            return this.BeginUnlockSession(authentication, callback, asyncState);
        }
        
        private object[] OnEndUnlockSession(System.IAsyncResult result) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault = this.GetDefaultValueForInitialization<TellaLin.Core.Services.AuthenticationService.Dto.TpFault>();
            TellaLin.Core.Services.TimeEntryLoggingService.Dto.ActiveTimeEntryDto _result = this.EndUnlockSession(out fault, result);
            return new object[] {
                    fault,
                    _result};
        }
        
        private void OnUnlockSessionCompleted(object state) {
            if ((this.UnlockSessionCompleted != null)) {
                System.ServiceModel.ClientBase<ITimeEntryLoggingService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITimeEntryLoggingService>.InvokeAsyncCompletedEventArgs)(state));
                this.UnlockSessionCompleted(this, new UnlockSessionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void UnlockSessionAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication) {
            this.UnlockSessionAsync(authentication, null);
        }
        
        /// <remarks/>
        public void UnlockSessionAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, object userState) {
            if ((this.onBeginUnlockSessionDelegate == null)) {
                this.onBeginUnlockSessionDelegate = new System.ServiceModel.ClientBase<ITimeEntryLoggingService>.BeginOperationDelegate(this.OnBeginUnlockSession);
            }
            if ((this.onEndUnlockSessionDelegate == null)) {
                this.onEndUnlockSessionDelegate = new System.ServiceModel.ClientBase<ITimeEntryLoggingService>.EndOperationDelegate(this.OnEndUnlockSession);
            }
            if ((this.onUnlockSessionCompletedDelegate == null)) {
                this.onUnlockSessionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUnlockSessionCompleted);
            }
            base.InvokeAsync(this.onBeginUnlockSessionDelegate, new object[] {
                        authentication}, this.onEndUnlockSessionDelegate, this.onUnlockSessionCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public TellaLin.Core.Services.AuthenticationService.Dto.TpFault SaveLoggingSettings(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.TimeEntryLoggingService.Dto.LoggingSettingsDto settingsDto) {
            return base.Channel.SaveLoggingSettings(authentication, settingsDto);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSaveLoggingSettings(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.TimeEntryLoggingService.Dto.LoggingSettingsDto settingsDto, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveLoggingSettings(authentication, settingsDto, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TellaLin.Core.Services.AuthenticationService.Dto.TpFault EndSaveLoggingSettings(System.IAsyncResult result) {
            return base.Channel.EndSaveLoggingSettings(result);
        }
        
        private System.IAsyncResult OnBeginSaveLoggingSettings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication = ((TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication)(inValues[0]));
            TellaLin.Core.Services.TimeEntryLoggingService.Dto.LoggingSettingsDto settingsDto = ((TellaLin.Core.Services.TimeEntryLoggingService.Dto.LoggingSettingsDto)(inValues[1]));
            return this.BeginSaveLoggingSettings(authentication, settingsDto, callback, asyncState);
        }
        
        private object[] OnEndSaveLoggingSettings(System.IAsyncResult result) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpFault _result = this.EndSaveLoggingSettings(result);
            return new object[] {
                    _result};
        }
        
        private void OnSaveLoggingSettingsCompleted(object state) {
            if ((this.SaveLoggingSettingsCompleted != null)) {
                System.ServiceModel.ClientBase<ITimeEntryLoggingService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITimeEntryLoggingService>.InvokeAsyncCompletedEventArgs)(state));
                this.SaveLoggingSettingsCompleted(this, new SaveLoggingSettingsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SaveLoggingSettingsAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.TimeEntryLoggingService.Dto.LoggingSettingsDto settingsDto) {
            this.SaveLoggingSettingsAsync(authentication, settingsDto, null);
        }
        
        /// <remarks/>
        public void SaveLoggingSettingsAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.TimeEntryLoggingService.Dto.LoggingSettingsDto settingsDto, object userState) {
            if ((this.onBeginSaveLoggingSettingsDelegate == null)) {
                this.onBeginSaveLoggingSettingsDelegate = new System.ServiceModel.ClientBase<ITimeEntryLoggingService>.BeginOperationDelegate(this.OnBeginSaveLoggingSettings);
            }
            if ((this.onEndSaveLoggingSettingsDelegate == null)) {
                this.onEndSaveLoggingSettingsDelegate = new System.ServiceModel.ClientBase<ITimeEntryLoggingService>.EndOperationDelegate(this.OnEndSaveLoggingSettings);
            }
            if ((this.onSaveLoggingSettingsCompletedDelegate == null)) {
                this.onSaveLoggingSettingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveLoggingSettingsCompleted);
            }
            base.InvokeAsync(this.onBeginSaveLoggingSettingsDelegate, new object[] {
                        authentication,
                        settingsDto}, this.onEndSaveLoggingSettingsDelegate, this.onSaveLoggingSettingsCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public TellaLin.Core.Services.TimeEntryService.Dto.TimeEntryDto CreateNewTimeEntry(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.DateTime date) {
            return base.Channel.CreateNewTimeEntry(out fault, authentication, date);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateNewTimeEntry(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.DateTime date, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateNewTimeEntry(authentication, date, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TellaLin.Core.Services.TimeEntryService.Dto.TimeEntryDto EndCreateNewTimeEntry(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result) {
            return base.Channel.EndCreateNewTimeEntry(out fault, result);
        }
        
        private System.IAsyncResult OnBeginCreateNewTimeEntry(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication = ((TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication)(inValues[0]));
            System.DateTime date = ((System.DateTime)(inValues[1]));
            return this.BeginCreateNewTimeEntry(authentication, date, callback, asyncState);
        }
        
        private object[] OnEndCreateNewTimeEntry(System.IAsyncResult result) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault = this.GetDefaultValueForInitialization<TellaLin.Core.Services.AuthenticationService.Dto.TpFault>();
            TellaLin.Core.Services.TimeEntryService.Dto.TimeEntryDto _result = this.EndCreateNewTimeEntry(out fault, result);
            return new object[] {
                    fault,
                    _result};
        }
        
        private void OnCreateNewTimeEntryCompleted(object state) {
            if ((this.CreateNewTimeEntryCompleted != null)) {
                System.ServiceModel.ClientBase<ITimeEntryLoggingService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITimeEntryLoggingService>.InvokeAsyncCompletedEventArgs)(state));
                this.CreateNewTimeEntryCompleted(this, new CreateNewTimeEntryCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void CreateNewTimeEntryAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.DateTime date) {
            this.CreateNewTimeEntryAsync(authentication, date, null);
        }
        
        /// <remarks/>
        public void CreateNewTimeEntryAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.DateTime date, object userState) {
            if ((this.onBeginCreateNewTimeEntryDelegate == null)) {
                this.onBeginCreateNewTimeEntryDelegate = new System.ServiceModel.ClientBase<ITimeEntryLoggingService>.BeginOperationDelegate(this.OnBeginCreateNewTimeEntry);
            }
            if ((this.onEndCreateNewTimeEntryDelegate == null)) {
                this.onEndCreateNewTimeEntryDelegate = new System.ServiceModel.ClientBase<ITimeEntryLoggingService>.EndOperationDelegate(this.OnEndCreateNewTimeEntry);
            }
            if ((this.onCreateNewTimeEntryCompletedDelegate == null)) {
                this.onCreateNewTimeEntryCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateNewTimeEntryCompleted);
            }
            base.InvokeAsync(this.onBeginCreateNewTimeEntryDelegate, new object[] {
                        authentication,
                        date}, this.onEndCreateNewTimeEntryDelegate, this.onCreateNewTimeEntryCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public TellaLin.Core.Services.TimeEntryLoggingService.Dto.LoggingContextDto GetLoggingContext(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication) {
            return base.Channel.GetLoggingContext(out fault, authentication);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLoggingContext(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLoggingContext(authentication, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TellaLin.Core.Services.TimeEntryLoggingService.Dto.LoggingContextDto EndGetLoggingContext(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result) {
            return base.Channel.EndGetLoggingContext(out fault, result);
        }
        
        private System.IAsyncResult OnBeginGetLoggingContext(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication = ((TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication)(inValues[0]));
            return this.BeginGetLoggingContext(authentication, callback, asyncState);
        }
        
        private object[] OnEndGetLoggingContext(System.IAsyncResult result) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault = this.GetDefaultValueForInitialization<TellaLin.Core.Services.AuthenticationService.Dto.TpFault>();
            TellaLin.Core.Services.TimeEntryLoggingService.Dto.LoggingContextDto _result = this.EndGetLoggingContext(out fault, result);
            return new object[] {
                    fault,
                    _result};
        }
        
        private void OnGetLoggingContextCompleted(object state) {
            if ((this.GetLoggingContextCompleted != null)) {
                System.ServiceModel.ClientBase<ITimeEntryLoggingService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITimeEntryLoggingService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetLoggingContextCompleted(this, new GetLoggingContextCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetLoggingContextAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication) {
            this.GetLoggingContextAsync(authentication, null);
        }
        
        /// <remarks/>
        public void GetLoggingContextAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, object userState) {
            if ((this.onBeginGetLoggingContextDelegate == null)) {
                this.onBeginGetLoggingContextDelegate = new System.ServiceModel.ClientBase<ITimeEntryLoggingService>.BeginOperationDelegate(this.OnBeginGetLoggingContext);
            }
            if ((this.onEndGetLoggingContextDelegate == null)) {
                this.onEndGetLoggingContextDelegate = new System.ServiceModel.ClientBase<ITimeEntryLoggingService>.EndOperationDelegate(this.OnEndGetLoggingContext);
            }
            if ((this.onGetLoggingContextCompletedDelegate == null)) {
                this.onGetLoggingContextCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLoggingContextCompleted);
            }
            base.InvokeAsync(this.onBeginGetLoggingContextDelegate, new object[] {
                        authentication}, this.onEndGetLoggingContextDelegate, this.onGetLoggingContextCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public TellaLin.Core.Services.TimeEntryLoggingService.Dto.ActiveTimeEntryDto ValidateAndSaveActiveTimeEntry(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.TimeEntryLoggingService.Dto.ActiveTimeEntryDto activeTimeEntry) {
            return base.Channel.ValidateAndSaveActiveTimeEntry(out fault, authentication, activeTimeEntry);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginValidateAndSaveActiveTimeEntry(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.TimeEntryLoggingService.Dto.ActiveTimeEntryDto activeTimeEntry, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginValidateAndSaveActiveTimeEntry(authentication, activeTimeEntry, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TellaLin.Core.Services.TimeEntryLoggingService.Dto.ActiveTimeEntryDto EndValidateAndSaveActiveTimeEntry(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result) {
            return base.Channel.EndValidateAndSaveActiveTimeEntry(out fault, result);
        }
        
        private System.IAsyncResult OnBeginValidateAndSaveActiveTimeEntry(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication = ((TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication)(inValues[0]));
            TellaLin.Core.Services.TimeEntryLoggingService.Dto.ActiveTimeEntryDto activeTimeEntry = ((TellaLin.Core.Services.TimeEntryLoggingService.Dto.ActiveTimeEntryDto)(inValues[1]));
            return this.BeginValidateAndSaveActiveTimeEntry(authentication, activeTimeEntry, callback, asyncState);
        }
        
        private object[] OnEndValidateAndSaveActiveTimeEntry(System.IAsyncResult result) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault = this.GetDefaultValueForInitialization<TellaLin.Core.Services.AuthenticationService.Dto.TpFault>();
            TellaLin.Core.Services.TimeEntryLoggingService.Dto.ActiveTimeEntryDto _result = this.EndValidateAndSaveActiveTimeEntry(out fault, result);
            return new object[] {
                    fault,
                    _result};
        }
        
        private void OnValidateAndSaveActiveTimeEntryCompleted(object state) {
            if ((this.ValidateAndSaveActiveTimeEntryCompleted != null)) {
                System.ServiceModel.ClientBase<ITimeEntryLoggingService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITimeEntryLoggingService>.InvokeAsyncCompletedEventArgs)(state));
                this.ValidateAndSaveActiveTimeEntryCompleted(this, new ValidateAndSaveActiveTimeEntryCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void ValidateAndSaveActiveTimeEntryAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.TimeEntryLoggingService.Dto.ActiveTimeEntryDto activeTimeEntry) {
            this.ValidateAndSaveActiveTimeEntryAsync(authentication, activeTimeEntry, null);
        }
        
        /// <remarks/>
        public void ValidateAndSaveActiveTimeEntryAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.TimeEntryLoggingService.Dto.ActiveTimeEntryDto activeTimeEntry, object userState) {
            if ((this.onBeginValidateAndSaveActiveTimeEntryDelegate == null)) {
                this.onBeginValidateAndSaveActiveTimeEntryDelegate = new System.ServiceModel.ClientBase<ITimeEntryLoggingService>.BeginOperationDelegate(this.OnBeginValidateAndSaveActiveTimeEntry);
            }
            if ((this.onEndValidateAndSaveActiveTimeEntryDelegate == null)) {
                this.onEndValidateAndSaveActiveTimeEntryDelegate = new System.ServiceModel.ClientBase<ITimeEntryLoggingService>.EndOperationDelegate(this.OnEndValidateAndSaveActiveTimeEntry);
            }
            if ((this.onValidateAndSaveActiveTimeEntryCompletedDelegate == null)) {
                this.onValidateAndSaveActiveTimeEntryCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnValidateAndSaveActiveTimeEntryCompleted);
            }
            base.InvokeAsync(this.onBeginValidateAndSaveActiveTimeEntryDelegate, new object[] {
                        authentication,
                        activeTimeEntry}, this.onEndValidateAndSaveActiveTimeEntryDelegate, this.onValidateAndSaveActiveTimeEntryCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public TellaLin.Core.Services.TimeEntryLoggingService.Dto.ActiveTimeEntryDto ValidateAndSaveRestrictedActiveTimeEntry(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.TimeEntryService.Dto.TimeEntryRestrictedSaveDto activeTimeEntry) {
            return base.Channel.ValidateAndSaveRestrictedActiveTimeEntry(out fault, authentication, activeTimeEntry);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginValidateAndSaveRestrictedActiveTimeEntry(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.TimeEntryService.Dto.TimeEntryRestrictedSaveDto activeTimeEntry, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginValidateAndSaveRestrictedActiveTimeEntry(authentication, activeTimeEntry, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TellaLin.Core.Services.TimeEntryLoggingService.Dto.ActiveTimeEntryDto EndValidateAndSaveRestrictedActiveTimeEntry(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result) {
            return base.Channel.EndValidateAndSaveRestrictedActiveTimeEntry(out fault, result);
        }
        
        private System.IAsyncResult OnBeginValidateAndSaveRestrictedActiveTimeEntry(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication = ((TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication)(inValues[0]));
            TellaLin.Core.Services.TimeEntryService.Dto.TimeEntryRestrictedSaveDto activeTimeEntry = ((TellaLin.Core.Services.TimeEntryService.Dto.TimeEntryRestrictedSaveDto)(inValues[1]));
            return this.BeginValidateAndSaveRestrictedActiveTimeEntry(authentication, activeTimeEntry, callback, asyncState);
        }
        
        private object[] OnEndValidateAndSaveRestrictedActiveTimeEntry(System.IAsyncResult result) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault = this.GetDefaultValueForInitialization<TellaLin.Core.Services.AuthenticationService.Dto.TpFault>();
            TellaLin.Core.Services.TimeEntryLoggingService.Dto.ActiveTimeEntryDto _result = this.EndValidateAndSaveRestrictedActiveTimeEntry(out fault, result);
            return new object[] {
                    fault,
                    _result};
        }
        
        private void OnValidateAndSaveRestrictedActiveTimeEntryCompleted(object state) {
            if ((this.ValidateAndSaveRestrictedActiveTimeEntryCompleted != null)) {
                System.ServiceModel.ClientBase<ITimeEntryLoggingService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITimeEntryLoggingService>.InvokeAsyncCompletedEventArgs)(state));
                this.ValidateAndSaveRestrictedActiveTimeEntryCompleted(this, new ValidateAndSaveRestrictedActiveTimeEntryCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void ValidateAndSaveRestrictedActiveTimeEntryAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.TimeEntryService.Dto.TimeEntryRestrictedSaveDto activeTimeEntry) {
            this.ValidateAndSaveRestrictedActiveTimeEntryAsync(authentication, activeTimeEntry, null);
        }
        
        /// <remarks/>
        public void ValidateAndSaveRestrictedActiveTimeEntryAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.TimeEntryService.Dto.TimeEntryRestrictedSaveDto activeTimeEntry, object userState) {
            if ((this.onBeginValidateAndSaveRestrictedActiveTimeEntryDelegate == null)) {
                this.onBeginValidateAndSaveRestrictedActiveTimeEntryDelegate = new System.ServiceModel.ClientBase<ITimeEntryLoggingService>.BeginOperationDelegate(this.OnBeginValidateAndSaveRestrictedActiveTimeEntry);
            }
            if ((this.onEndValidateAndSaveRestrictedActiveTimeEntryDelegate == null)) {
                this.onEndValidateAndSaveRestrictedActiveTimeEntryDelegate = new System.ServiceModel.ClientBase<ITimeEntryLoggingService>.EndOperationDelegate(this.OnEndValidateAndSaveRestrictedActiveTimeEntry);
            }
            if ((this.onValidateAndSaveRestrictedActiveTimeEntryCompletedDelegate == null)) {
                this.onValidateAndSaveRestrictedActiveTimeEntryCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnValidateAndSaveRestrictedActiveTimeEntryCompleted);
            }
            base.InvokeAsync(this.onBeginValidateAndSaveRestrictedActiveTimeEntryDelegate, new object[] {
                        authentication,
                        activeTimeEntry}, this.onEndValidateAndSaveRestrictedActiveTimeEntryDelegate, this.onValidateAndSaveRestrictedActiveTimeEntryCompletedDelegate, userState);
        }
    }
}
