namespace TellaLin.Wpf.Common.UI.TimeEntryService {
    using System;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class TimeEntryServiceClient : System.ServiceModel.ClientBase<TellaLin.Wpf.Common.UI.TimeEntryService.ITimeEntryService>, TellaLin.Wpf.Common.UI.TimeEntryService.ITimeEntryService {
        
        /// <remarks/>
        public TimeEntryServiceClient() {
        }
        
        /// <remarks/>
        public TimeEntryServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <remarks/>
        public TimeEntryServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public TimeEntryServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public TimeEntryServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <remarks/>
        public TellaLin.Core.Services.AuthenticationService.Dto.TpFault DeleteTimeEntries(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.Guid[] timeEntryIds) {
            return base.Channel.DeleteTimeEntries(authentication, timeEntryIds);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteTimeEntries(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.Guid[] timeEntryIds, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteTimeEntries(authentication, timeEntryIds, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TellaLin.Core.Services.AuthenticationService.Dto.TpFault EndDeleteTimeEntries(System.IAsyncResult result) {
            return base.Channel.EndDeleteTimeEntries(result);
        }
        
        /// <remarks/>
        public TimeEntrySaveResult ValidateAndSaveTimeEntry(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.TimeEntryService.Dto.TimeEntrySaveDto timeEntry) {
            return base.Channel.ValidateAndSaveTimeEntry(out fault, authentication, timeEntry);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginValidateAndSaveTimeEntry(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.TimeEntryService.Dto.TimeEntrySaveDto timeEntry, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginValidateAndSaveTimeEntry(authentication, timeEntry, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TimeEntrySaveResult EndValidateAndSaveTimeEntry(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result) {
            return base.Channel.EndValidateAndSaveTimeEntry(out fault, result);
        }
        
        /// <remarks/>
        public TimeEntrySaveResult ValidateAndSaveRestrictedTimeEntry(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.TimeEntryService.Dto.TimeEntryRestrictedSaveDto timeEntry) {
            return base.Channel.ValidateAndSaveRestrictedTimeEntry(out fault, authentication, timeEntry);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginValidateAndSaveRestrictedTimeEntry(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.TimeEntryService.Dto.TimeEntryRestrictedSaveDto timeEntry, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginValidateAndSaveRestrictedTimeEntry(authentication, timeEntry, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TimeEntrySaveResult EndValidateAndSaveRestrictedTimeEntry(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result) {
            return base.Channel.EndValidateAndSaveRestrictedTimeEntry(out fault, result);
        }
    }
}
