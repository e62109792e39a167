/*
 * Carries the outcome of an asynchronous project creation to event handlers, exposing the raw
 * result array as a typed fault and project, both guarded against failed or cancelled calls.
 */
namespace TellaLin.Wpf.Common.UI.ProjectService {
    using System;
    
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class CreateProjectCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Holds the fault at index 0 and the created project at index 1.
        /// </summary>
        private object[] results;
        
        public CreateProjectCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault {
            get {
                // Throws TargetInvocationException wrapping Error if the call failed, or
                // InvalidOperationException if it was cancelled, so results is never indexed in
                // those cases.
                this.RaiseExceptionIfNecessary();
                return ((TellaLin.Core.Services.AuthenticationService.Dto.TpFault)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public TellaLin.Core.Services.ProjectService.Dto.ProjectDto Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((TellaLin.Core.Services.ProjectService.Dto.ProjectDto)(this.results[1]));
            }
        }
    }
}
