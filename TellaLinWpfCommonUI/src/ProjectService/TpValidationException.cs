#pragma warning disable 1591

namespace TellaLin.Wpf.Common.UI.ProjectService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TpValidationException", Namespace="http://www.contracts.example/common/contract/v1.0/")]
    [System.SerializableAttribute()]
    public partial class TpValidationException : TellaLin.Core.Services.AuthenticationService.Dto.TpApplicationException {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<TellaLin.Common.Contract.Dto.ValidationDto> validationsField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<TellaLin.Common.Contract.Dto.ValidationDto> validations {
            get {
                return this.validationsField;
            }
            set {
                if ((object.ReferenceEquals(this.validationsField, value) != true)) {
                    this.validationsField = value;
                    this.RaisePropertyChanged("validations");
                }
            }
        }
    }
}


#pragma warning restore 1591
