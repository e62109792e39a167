namespace TellaLin.Wpf.Common.UI.AuthenticationService {
    using System;
    

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class TpAuthenticationServiceClient : System.ServiceModel.ClientBase<ITpAuthenticationService>, ITpAuthenticationService {
        
        private System.ServiceModel.ClientBase<ITpAuthenticationService>.BeginOperationDelegate onBeginValidateAuthenticationDelegate;
        
        private System.ServiceModel.ClientBase<ITpAuthenticationService>.EndOperationDelegate onEndValidateAuthenticationDelegate;
        
        private System.Threading.SendOrPostCallback onValidateAuthenticationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITpAuthenticationService>.BeginOperationDelegate onBeginGetCoveredUserProfilesDelegate;
        
        private System.ServiceModel.ClientBase<ITpAuthenticationService>.EndOperationDelegate onEndGetCoveredUserProfilesDelegate;
        
        private System.Threading.SendOrPostCallback onGetCoveredUserProfilesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITpAuthenticationService>.BeginOperationDelegate onBeginGetEntitledUserProfilesDelegate;
        
        private System.ServiceModel.ClientBase<ITpAuthenticationService>.EndOperationDelegate onEndGetEntitledUserProfilesDelegate;
        
        private System.Threading.SendOrPostCallback onGetEntitledUserProfilesCompletedDelegate;
        
        public TpAuthenticationServiceClient() {
        }
        
        public TpAuthenticationServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public TpAuthenticationServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TpAuthenticationServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TpAuthenticationServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public event System.EventHandler<ValidateAuthenticationCompletedEventArgs> ValidateAuthenticationCompleted;
        
        public event System.EventHandler<GetCoveredUserProfilesCompletedEventArgs> GetCoveredUserProfilesCompleted;
        
        public event System.EventHandler<GetEntitledUserProfilesCompletedEventArgs> GetEntitledUserProfilesCompleted;
        
        public string[] ValidateAuthentication(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication) {
            return base.Channel.ValidateAuthentication(out fault, authentication);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginValidateAuthentication(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginValidateAuthentication(authentication, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string[] EndValidateAuthentication(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result) {
            return base.Channel.EndValidateAuthentication(out fault, result);
        }
        
        private System.IAsyncResult OnBeginValidateAuthentication(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication = ((TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication)(inValues[0]));
            return this.BeginValidateAuthentication(authentication, callback, asyncState);
        }
        
        private object[] OnEndValidateAuthentication(System.IAsyncResult result) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault = this.GetDefaultValueForInitialization<TellaLin.Core.Services.AuthenticationService.Dto.TpFault>();
            string[] retVal = this.EndValidateAuthentication(out fault, result);
            return new object[] {
                    fault,
                    retVal};
        }
        
        private void OnValidateAuthenticationCompleted(object state) {
            if ((this.ValidateAuthenticationCompleted != null)) {
                System.ServiceModel.ClientBase<ITpAuthenticationService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITpAuthenticationService>.InvokeAsyncCompletedEventArgs)(state));
                this.ValidateAuthenticationCompleted(this, new ValidateAuthenticationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ValidateAuthenticationAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication) {
            this.ValidateAuthenticationAsync(authentication, null);
        }
        
        public void ValidateAuthenticationAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, object userState) {
            if ((this.onBeginValidateAuthenticationDelegate == null)) {
                this.onBeginValidateAuthenticationDelegate = new System.ServiceModel.ClientBase<ITpAuthenticationService>.BeginOperationDelegate(this.OnBeginValidateAuthentication);
            }
            if ((this.onEndValidateAuthenticationDelegate == null)) {
                this.onEndValidateAuthenticationDelegate = new System.ServiceModel.ClientBase<ITpAuthenticationService>.EndOperationDelegate(this.OnEndValidateAuthentication);
            }
            if ((this.onValidateAuthenticationCompletedDelegate == null)) {
                this.onValidateAuthenticationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnValidateAuthenticationCompleted);
            }
            base.InvokeAsync(this.onBeginValidateAuthenticationDelegate, new object[] {
                        authentication}, this.onEndValidateAuthenticationDelegate, this.onValidateAuthenticationCompletedDelegate, userState);
        }
        
        public TellaLin.Core.Services.AuthenticationService.Dto.UserProfileDto[] GetCoveredUserProfiles(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication) {
            return base.Channel.GetCoveredUserProfiles(out fault, authentication);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCoveredUserProfiles(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCoveredUserProfiles(authentication, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TellaLin.Core.Services.AuthenticationService.Dto.UserProfileDto[] EndGetCoveredUserProfiles(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result) {
            return base.Channel.EndGetCoveredUserProfiles(out fault, result);
        }
        
        private System.IAsyncResult OnBeginGetCoveredUserProfiles(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication = ((TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication)(inValues[0]));
            return this.BeginGetCoveredUserProfiles(authentication, callback, asyncState);
        }
        
        private object[] OnEndGetCoveredUserProfiles(System.IAsyncResult result) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault = this.GetDefaultValueForInitialization<TellaLin.Core.Services.AuthenticationService.Dto.TpFault>();
            TellaLin.Core.Services.AuthenticationService.Dto.UserProfileDto[] retVal = this.EndGetCoveredUserProfiles(out fault, result);
            return new object[] {
                    fault,
                    retVal};
        }
        
        private void OnGetCoveredUserProfilesCompleted(object state) {
            if ((this.GetCoveredUserProfilesCompleted != null)) {
                System.ServiceModel.ClientBase<ITpAuthenticationService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITpAuthenticationService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCoveredUserProfilesCompleted(this, new GetCoveredUserProfilesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCoveredUserProfilesAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication) {
            this.GetCoveredUserProfilesAsync(authentication, null);
        }
        
        public void GetCoveredUserProfilesAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, object userState) {
            if ((this.onBeginGetCoveredUserProfilesDelegate == null)) {
                this.onBeginGetCoveredUserProfilesDelegate = new System.ServiceModel.ClientBase<ITpAuthenticationService>.BeginOperationDelegate(this.OnBeginGetCoveredUserProfiles);
            }
            if ((this.onEndGetCoveredUserProfilesDelegate == null)) {
                this.onEndGetCoveredUserProfilesDelegate = new System.ServiceModel.ClientBase<ITpAuthenticationService>.EndOperationDelegate(this.OnEndGetCoveredUserProfiles);
            }
            if ((this.onGetCoveredUserProfilesCompletedDelegate == null)) {
                this.onGetCoveredUserProfilesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCoveredUserProfilesCompleted);
            }
            base.InvokeAsync(this.onBeginGetCoveredUserProfilesDelegate, new object[] {
                        authentication}, this.onEndGetCoveredUserProfilesDelegate, this.onGetCoveredUserProfilesCompletedDelegate, userState);
        }
        
        public TellaLin.Core.Services.AuthenticationService.Dto.UserProfileDto[] GetEntitledUserProfiles(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication) {
            return base.Channel.GetEntitledUserProfiles(out fault, authentication);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetEntitledUserProfiles(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetEntitledUserProfiles(authentication, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TellaLin.Core.Services.AuthenticationService.Dto.UserProfileDto[] EndGetEntitledUserProfiles(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result) {
            return base.Channel.EndGetEntitledUserProfiles(out fault, result);
        }
        
        private System.IAsyncResult OnBeginGetEntitledUserProfiles(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication = ((TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication)(inValues[0]));
            return this.BeginGetEntitledUserProfiles(authentication, callback, asyncState);
        }
        
        private object[] OnEndGetEntitledUserProfiles(System.IAsyncResult result) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault = this.GetDefaultValueForInitialization<TellaLin.Core.Services.AuthenticationService.Dto.TpFault>();
            TellaLin.Core.Services.AuthenticationService.Dto.UserProfileDto[] retVal = this.EndGetEntitledUserProfiles(out fault, result);
            return new object[] {
                    fault,
                    retVal};
        }
        
        private void OnGetEntitledUserProfilesCompleted(object state) {
            if ((this.GetEntitledUserProfilesCompleted != null)) {
                System.ServiceModel.ClientBase<ITpAuthenticationService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITpAuthenticationService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetEntitledUserProfilesCompleted(this, new GetEntitledUserProfilesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetEntitledUserProfilesAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication) {
            this.GetEntitledUserProfilesAsync(authentication, null);
        }
        
        public void GetEntitledUserProfilesAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, object userState) {
            if ((this.onBeginGetEntitledUserProfilesDelegate == null)) {
                this.onBeginGetEntitledUserProfilesDelegate = new System.ServiceModel.ClientBase<ITpAuthenticationService>.BeginOperationDelegate(this.OnBeginGetEntitledUserProfiles);
            }
            if ((this.onEndGetEntitledUserProfilesDelegate == null)) {
                this.onEndGetEntitledUserProfilesDelegate = new System.ServiceModel.ClientBase<ITpAuthenticationService>.EndOperationDelegate(this.OnEndGetEntitledUserProfiles);
            }
            if ((this.onGetEntitledUserProfilesCompletedDelegate == null)) {
                this.onGetEntitledUserProfilesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetEntitledUserProfilesCompleted);
            }
            base.InvokeAsync(this.onBeginGetEntitledUserProfilesDelegate, new object[] {
                        authentication}, this.onEndGetEntitledUserProfilesDelegate, this.onGetEntitledUserProfilesCompletedDelegate, userState);
        }
    }
}
