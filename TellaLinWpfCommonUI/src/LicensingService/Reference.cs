namespace TellaLin.Wpf.Common.UI.LicensingService {
    using System;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class LicensingServiceClient : System.ServiceModel.ClientBase<TellaLin.Wpf.Common.UI.LicensingService.ILicensingService>, TellaLin.Wpf.Common.UI.LicensingService.ILicensingService {
        
        private System.ServiceModel.ClientBase<TellaLin.Wpf.Common.UI.LicensingService.ILicensingService>.BeginOperationDelegate onBeginAddLicenseDelegate;
        
        private System.ServiceModel.ClientBase<TellaLin.Wpf.Common.UI.LicensingService.ILicensingService>.EndOperationDelegate onEndAddLicenseDelegate;
        
        private System.Threading.SendOrPostCallback onAddLicenseCompletedDelegate;
        
        /// <remarks/>
        public event System.EventHandler<AddLicenseCompletedEventArgs> AddLicenseCompleted;
        
        /// <remarks/>
        public LicensingServiceClient() {
        }
        
        /// <remarks/>
        public LicensingServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <remarks/>
        public LicensingServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public LicensingServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public LicensingServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <remarks/>
        public TellaLin.Core.Services.LicensingService.Dto.ApplicationLicenseDto AddLicense(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, string licensedFor, string licenseCode) {
            return base.Channel.AddLicense(out fault, authentication, licensedFor, licenseCode);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddLicense(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, string licensedFor, string licenseCode, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddLicense(authentication, licensedFor, licenseCode, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TellaLin.Core.Services.LicensingService.Dto.ApplicationLicenseDto EndAddLicense(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result) {
            return base.Channel.EndAddLicense(out fault, result);
        }
        
        private System.IAsyncResult OnBeginAddLicense(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication = ((TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication)(inValues[0]));
            string licensedFor = ((string)(inValues[1]));
            string licenseCode = ((string)(inValues[2]));
            return this.BeginAddLicense(authentication, licensedFor, licenseCode, callback, asyncState);
        }
        
        private object[] OnEndAddLicense(System.IAsyncResult result) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault;
            TellaLin.Core.Services.LicensingService.Dto.ApplicationLicenseDto retVal = this.EndAddLicense(out fault, result);
            return new object[] {
                    fault,
                    retVal};
        }
        
        private void OnAddLicenseCompleted(object state) {
            if ((this.AddLicenseCompleted != null)) {
                System.ServiceModel.ClientBase<TellaLin.Wpf.Common.UI.LicensingService.ILicensingService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TellaLin.Wpf.Common.UI.LicensingService.ILicensingService>.InvokeAsyncCompletedEventArgs)(state));
                this.AddLicenseCompleted(this, new AddLicenseCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void AddLicenseAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, string licensedFor, string licenseCode) {
            this.AddLicenseAsync(authentication, licensedFor, licenseCode, null);
        }
        
        /// <remarks/>
        public void AddLicenseAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, string licensedFor, string licenseCode, object userState) {
            if ((this.onBeginAddLicenseDelegate == null)) {
                this.onBeginAddLicenseDelegate = new System.ServiceModel.ClientBase<TellaLin.Wpf.Common.UI.LicensingService.ILicensingService>.BeginOperationDelegate(this.OnBeginAddLicense);
            }
            if ((this.onEndAddLicenseDelegate == null)) {
                this.onEndAddLicenseDelegate = new System.ServiceModel.ClientBase<TellaLin.Wpf.Common.UI.LicensingService.ILicensingService>.EndOperationDelegate(this.OnEndAddLicense);
            }
            if ((this.onAddLicenseCompletedDelegate == null)) {
                this.onAddLicenseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddLicenseCompleted);
            }
            base.InvokeAsync(this.onBeginAddLicenseDelegate, new object[] {
                        authentication,
                        licensedFor,
                        licenseCode}, this.onEndAddLicenseDelegate, this.onAddLicenseCompletedDelegate, userState);
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AddLicenseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public AddLicenseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault {
            get {
                this.RaiseExceptionIfNecessary();
                return ((TellaLin.Core.Services.AuthenticationService.Dto.TpFault)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public TellaLin.Core.Services.LicensingService.Dto.ApplicationLicenseDto Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((TellaLin.Core.Services.LicensingService.Dto.ApplicationLicenseDto)(this.results[1]));
            }
        }
    }
}
