namespace TellaLin.Wpf.Common.UI.ProjectService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public delegate void CreateProjectCompletedEventHandler(object sender, CreateProjectCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public delegate void SearchActiveProjectsCompletedEventHandler(object sender, SearchActiveProjectsCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public delegate void SearchProjectsCompletedEventHandler(object sender, SearchProjectsCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public delegate void SaveProjectCompletedEventHandler(object sender, SaveProjectCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public delegate void LoadProjectCompletedEventHandler(object sender, LoadProjectCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public delegate void DeleteProjectCompletedEventHandler(object sender, DeleteProjectCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public delegate void MarkProjectsAsDoneCompletedEventHandler(object sender, MarkProjectsAsDoneCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public delegate void ActiveProjectsAvailableCompletedEventHandler(object sender, ActiveProjectsAvailableCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class CreateProjectCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CreateProjectCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault {
            get {
                this.RaiseExceptionIfNecessary();
                return ((TellaLin.Core.Services.AuthenticationService.Dto.TpFault)(this.results[0]));
            }
        }
        
        public TellaLin.Core.Services.ProjectService.Dto.ProjectDto Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((TellaLin.Core.Services.ProjectService.Dto.ProjectDto)(this.results[1]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SearchActiveProjectsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SearchActiveProjectsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault {
            get {
                this.RaiseExceptionIfNecessary();
                return ((TellaLin.Core.Services.AuthenticationService.Dto.TpFault)(this.results[0]));
            }
        }
        
        public TellaLin.Core.Services.ProjectService.Dto.ProjectDto[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((TellaLin.Core.Services.ProjectService.Dto.ProjectDto[])(this.results[1]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SearchProjectsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SearchProjectsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault {
            get {
                this.RaiseExceptionIfNecessary();
                return ((TellaLin.Core.Services.AuthenticationService.Dto.TpFault)(this.results[0]));
            }
        }
        
        public TellaLin.Core.Services.ProjectService.Dto.ProjectDto[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((TellaLin.Core.Services.ProjectService.Dto.ProjectDto[])(this.results[1]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SaveProjectCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SaveProjectCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault {
            get {
                this.RaiseExceptionIfNecessary();
                return ((TellaLin.Core.Services.AuthenticationService.Dto.TpFault)(this.results[0]));
            }
        }
        
        public TellaLin.Core.Services.ProjectService.Dto.ProjectDto Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((TellaLin.Core.Services.ProjectService.Dto.ProjectDto)(this.results[1]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class LoadProjectCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal LoadProjectCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault {
            get {
                this.RaiseExceptionIfNecessary();
                return ((TellaLin.Core.Services.AuthenticationService.Dto.TpFault)(this.results[0]));
            }
        }
        
        public TellaLin.Core.Services.ProjectService.Dto.ProjectDto Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((TellaLin.Core.Services.ProjectService.Dto.ProjectDto)(this.results[1]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class DeleteProjectCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DeleteProjectCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public TellaLin.Core.Services.AuthenticationService.Dto.TpFault Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((TellaLin.Core.Services.AuthenticationService.Dto.TpFault)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class MarkProjectsAsDoneCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal MarkProjectsAsDoneCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public TellaLin.Core.Services.AuthenticationService.Dto.TpFault Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((TellaLin.Core.Services.AuthenticationService.Dto.TpFault)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ActiveProjectsAvailableCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ActiveProjectsAvailableCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault {
            get {
                this.RaiseExceptionIfNecessary();
                return ((TellaLin.Core.Services.AuthenticationService.Dto.TpFault)(this.results[0]));
            }
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[1]));
            }
        }
    }
}

namespace TellaLin.Wpf.Common.UI.ProjectService {
    
    
#if false // contracts.example version of IProjectService: IProjectService.cs holds the served one (tempuri)
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ProjectService.IProjectService")]
    public interface IProjectService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/CreateProject", ReplyAction="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/CreateProjec" +
            "tResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(TellaLin.Wpf.Common.UI.ProjectService.TpValidationException), Action="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/CreateProjectTpVali" +
            "dationExceptionFault", Name="TpValidationException", Namespace="http://www.contracts.example/common/contract/v1.0/")]
        [System.ServiceModel.FaultContractAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthenicationException), Action="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/CreateProjectTpAuth" +
            "enicationExceptionFault", Name="TpAuthenicationException", Namespace="http://www.contracts.example/common/contract/v1.0/")]
        [System.ServiceModel.FaultContractAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthorizationException), Action="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/CreateProjectTpAutho" +
            "rizationExceptionFault", Name="TpAuthorizationException", Namespace="http://www.contracts.example/common/contract/v1.0/")]
        TellaLin.Core.Services.ProjectService.Dto.ProjectDto CreateProject(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/CreateProject", ReplyAction="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/CreateProjec" +
            "tResponse")]
        System.IAsyncResult BeginCreateProject(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.AsyncCallback callback, object asyncState);
        
        TellaLin.Core.Services.ProjectService.Dto.ProjectDto EndCreateProject(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/SearchActiv" +
            "eProjects", ReplyAction="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/SearchActiv" +
            "eProjectsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(TellaLin.Wpf.Common.UI.ProjectService.TpValidationException), Action="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/SearchActiv" +
            "eProjectsTpValidationExceptionFault", Name="TpValidationException", Namespace="http://www.contracts.example/common/contract/v1.0/")]
        [System.ServiceModel.FaultContractAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthenicationException), Action="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/SearchActiv" +
            "eProjectsTpAuthenicationExceptionFault", Name="TpAuthenicationException", Namespace="http://www.contracts.example/common/contract/v1.0/")]
        [System.ServiceModel.FaultContractAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthorizationException), Action="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/SearchActiv" +
            "eProjectsTpAuthorizationExceptionFault", Name="TpAuthorizationException", Namespace="http://www.contracts.example/common/contract/v1.0/")]
        TellaLin.Core.Services.ProjectService.Dto.ProjectDto[] SearchActiveProjects(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.ProjectService.Dto.ProjectSearchDto searchCriteria);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/SearchActiv" +
            "eProjects", ReplyAction="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/SearchActiv" +
            "eProjectsResponse")]
        System.IAsyncResult BeginSearchActiveProjects(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.ProjectService.Dto.ProjectSearchDto searchCriteria, System.AsyncCallback callback, object asyncState);
        
        TellaLin.Core.Services.ProjectService.Dto.ProjectDto[] EndSearchActiveProjects(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/SearchProje" +
            "cts", ReplyAction="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/SearchProje" +
            "ctsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(TellaLin.Wpf.Common.UI.ProjectService.TpValidationException), Action="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/SearchProje" +
            "ctsTpValidationExceptionFault", Name="TpValidationException", Namespace="http://www.contracts.example/common/contract/v1.0/")]
        [System.ServiceModel.FaultContractAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthenicationException), Action="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/SearchProje" +
            "ctsTpAuthenicationExceptionFault", Name="TpAuthenicationException", Namespace="http://www.contracts.example/common/contract/v1.0/")]
        [System.ServiceModel.FaultContractAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthorizationException), Action="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/SearchProje" +
            "ctsTpAuthorizationExceptionFault", Name="TpAuthorizationException", Namespace="http://www.contracts.example/common/contract/v1.0/")]
        TellaLin.Core.Services.ProjectService.Dto.ProjectDto[] SearchProjects(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.ProjectService.Dto.ProjectSearchDto projectSearch);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/SearchProje" +
            "cts", ReplyAction="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/SearchProje" +
            "ctsResponse")]
        System.IAsyncResult BeginSearchProjects(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.ProjectService.Dto.ProjectSearchDto projectSearch, System.AsyncCallback callback, object asyncState);
        
        TellaLin.Core.Services.ProjectService.Dto.ProjectDto[] EndSearchProjects(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/SaveProjec" +
            "t", ReplyAction="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/SaveProjec" +
            "tResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(TellaLin.Wpf.Common.UI.ProjectService.TpValidationException), Action="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/SaveProjec" +
            "tTpValidationExceptionFault", Name="TpValidationException", Namespace="http://www.contracts.example/common/contract/v1.0/")]
        [System.ServiceModel.FaultContractAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthenicationException), Action="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/SaveProjec" +
            "tTpAuthenicationExceptionFault", Name="TpAuthenicationException", Namespace="http://www.contracts.example/common/contract/v1.0/")]
        [System.ServiceModel.FaultContractAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthorizationException), Action="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/SaveProjec" +
            "tTpAuthorizationExceptionFault", Name="TpAuthorizationException", Namespace="http://www.contracts.example/common/contract/v1.0/")]
        TellaLin.Core.Services.ProjectService.Dto.ProjectDto SaveProject(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.ProjectService.Dto.ProjectDto project);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/SaveProjec" +
            "t", ReplyAction="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/SaveProjec" +
            "tResponse")]
        System.IAsyncResult BeginSaveProject(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.ProjectService.Dto.ProjectDto project, System.AsyncCallback callback, object asyncState);
        
        TellaLin.Core.Services.ProjectService.Dto.ProjectDto EndSaveProject(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/LoadProje" +
            "ct", ReplyAction="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/LoadProje" +
            "ctResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(TellaLin.Wpf.Common.UI.ProjectService.TpValidationException), Action="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/LoadProje" +
            "ctTpValidationExceptionFault", Name="TpValidationException", Namespace="http://www.contracts.example/common/contract/v1.0/")]
        [System.ServiceModel.FaultContractAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthenicationException), Action="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/LoadProje" +
            "ctTpAuthenicationExceptionFault", Name="TpAuthenicationException", Namespace="http://www.contracts.example/common/contract/v1.0/")]
        [System.ServiceModel.FaultContractAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthorizationException), Action="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/LoadProje" +
            "ctTpAuthorizationExceptionFault", Name="TpAuthorizationException", Namespace="http://www.contracts.example/common/contract/v1.0/")]
        TellaLin.Core.Services.ProjectService.Dto.ProjectDto LoadProject(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.Guid projectId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/LoadProje" +
            "ct", ReplyAction="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/LoadProje" +
            "ctResponse")]
        System.IAsyncResult BeginLoadProject(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.Guid projectId, System.AsyncCallback callback, object asyncState);
        
        TellaLin.Core.Services.ProjectService.Dto.ProjectDto EndLoadProject(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/DeleteProje" +
            "ct", ReplyAction="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/DeleteProje" +
            "ctResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(TellaLin.Wpf.Common.UI.ProjectService.TpValidationException), Action="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/DeleteProje" +
            "ctTpValidationExceptionFault", Name="TpValidationException", Namespace="http://www.contracts.example/common/contract/v1.0/")]
        [System.ServiceModel.FaultContractAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthenicationException), Action="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/DeleteProje" +
            "ctTpAuthenicationExceptionFault", Name="TpAuthenicationException", Namespace="http://www.contracts.example/common/contract/v1.0/")]
        [System.ServiceModel.FaultContractAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthorizationException), Action="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/DeleteProje" +
            "ctTpAuthorizationExceptionFault", Name="TpAuthorizationException", Namespace="http://www.contracts.example/common/contract/v1.0/")]
        TellaLin.Core.Services.AuthenticationService.Dto.TpFault DeleteProject(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.Guid projectId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/DeleteProje" +
            "ct", ReplyAction="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/DeleteProje" +
            "ctResponse")]
        System.IAsyncResult BeginDeleteProject(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.Guid projectId, System.AsyncCallback callback, object asyncState);
        
        TellaLin.Core.Services.AuthenticationService.Dto.TpFault EndDeleteProject(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/MarkProjec" +
            "tsAsDone", ReplyAction="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/MarkProjec" +
            "tsAsDoneResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(TellaLin.Wpf.Common.UI.ProjectService.TpValidationException), Action="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/MarkProjec" +
            "tsAsDoneTpValidationExceptionFault", Name="TpValidationException", Namespace="http://www.contracts.example/common/contract/v1.0/")]
        [System.ServiceModel.FaultContractAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthenicationException), Action="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/MarkProjec" +
            "tsAsDoneTpAuthenicationExceptionFault", Name="TpAuthenicationException", Namespace="http://www.contracts.example/common/contract/v1.0/")]
        [System.ServiceModel.FaultContractAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthorizationException), Action="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/MarkProjec" +
            "tsAsDoneTpAuthorizationExceptionFault", Name="TpAuthorizationException", Namespace="http://www.contracts.example/common/contract/v1.0/")]
        TellaLin.Core.Services.AuthenticationService.Dto.TpFault MarkProjectsAsDone(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.Guid[] projectIds);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/MarkProjec" +
            "tsAsDone", ReplyAction="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/MarkProjec" +
            "tsAsDoneResponse")]
        System.IAsyncResult BeginMarkProjectsAsDone(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.Guid[] projectIds, System.AsyncCallback callback, object asyncState);
        
        TellaLin.Core.Services.AuthenticationService.Dto.TpFault EndMarkProjectsAsDone(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/ActiveProj" +
            "ectsAvailable", ReplyAction="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/ActiveProj" +
            "ectsAvailableResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(TellaLin.Wpf.Common.UI.ProjectService.TpValidationException), Action="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/ActiveProj" +
            "ectsAvailableTpValidationExceptionFault", Name="TpValidationException", Namespace="http://www.contracts.example/common/contract/v1.0/")]
        [System.ServiceModel.FaultContractAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthenicationException), Action="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/ActiveProj" +
            "ectsAvailableTpAuthenicationExceptionFault", Name="TpAuthenicationException", Namespace="http://www.contracts.example/common/contract/v1.0/")]
        [System.ServiceModel.FaultContractAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthorizationException), Action="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/ActiveProj" +
            "ectsAvailableTpAuthorizationExceptionFault", Name="TpAuthorizationException", Namespace="http://www.contracts.example/common/contract/v1.0/")]
        bool ActiveProjectsAvailable(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/ActiveProj" +
            "ectsAvailable", ReplyAction="http://www.contracts.example/datamodels/ProjectReadModel/v1/IProjectService/ActiveProj" +
            "ectsAvailableResponse")]
        System.IAsyncResult BeginActiveProjectsAvailable(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.AsyncCallback callback, object asyncState);
        
        bool EndActiveProjectsAvailable(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result);
    }
#endif
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IProjectServiceChannel : TellaLin.Wpf.Common.UI.ProjectService.IProjectService, System.ServiceModel.IClientChannel {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ProjectServiceClient : System.ServiceModel.ClientBase<TellaLin.Wpf.Common.UI.ProjectService.IProjectService>, TellaLin.Wpf.Common.UI.ProjectService.IProjectService {
        
        private BeginOperationDelegate onBeginCreateProjectDelegate;
        
        private EndOperationDelegate onEndCreateProjectDelegate;
        
        private System.Threading.SendOrPostCallback onCreateProjectCompletedDelegate;
        
        private BeginOperationDelegate onBeginSearchActiveProjectsDelegate;
        
        private EndOperationDelegate onEndSearchActiveProjectsDelegate;
        
        private System.Threading.SendOrPostCallback onSearchActiveProjectsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSearchProjectsDelegate;
        
        private EndOperationDelegate onEndSearchProjectsDelegate;
        
        private System.Threading.SendOrPostCallback onSearchProjectsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSaveProjectDelegate;
        
        private EndOperationDelegate onEndSaveProjectDelegate;
        
        private System.Threading.SendOrPostCallback onSaveProjectCompletedDelegate;
        
        private BeginOperationDelegate onBeginLoadProjectDelegate;
        
        private EndOperationDelegate onEndLoadProjectDelegate;
        
        private System.Threading.SendOrPostCallback onLoadProjectCompletedDelegate;
        
        private BeginOperationDelegate onBeginDeleteProjectDelegate;
        
        private EndOperationDelegate onEndDeleteProjectDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteProjectCompletedDelegate;
        
        private BeginOperationDelegate onBeginMarkProjectsAsDoneDelegate;
        
        private EndOperationDelegate onEndMarkProjectsAsDoneDelegate;
        
        private System.Threading.SendOrPostCallback onMarkProjectsAsDoneCompletedDelegate;
        
        private BeginOperationDelegate onBeginActiveProjectsAvailableDelegate;
        
        private EndOperationDelegate onEndActiveProjectsAvailableDelegate;
        
        private System.Threading.SendOrPostCallback onActiveProjectsAvailableCompletedDelegate;
        
        public ProjectServiceClient() {
        }
        
        public ProjectServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ProjectServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ProjectServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ProjectServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public event System.EventHandler<CreateProjectCompletedEventArgs> CreateProjectCompleted;
        
        public event System.EventHandler<SearchActiveProjectsCompletedEventArgs> SearchActiveProjectsCompleted;
        
        public event System.EventHandler<SearchProjectsCompletedEventArgs> SearchProjectsCompleted;
        
        public event System.EventHandler<SaveProjectCompletedEventArgs> SaveProjectCompleted;
        
        public event System.EventHandler<LoadProjectCompletedEventArgs> LoadProjectCompleted;
        
        public event System.EventHandler<DeleteProjectCompletedEventArgs> DeleteProjectCompleted;
        
        public event System.EventHandler<MarkProjectsAsDoneCompletedEventArgs> MarkProjectsAsDoneCompleted;
        
        public event System.EventHandler<ActiveProjectsAvailableCompletedEventArgs> ActiveProjectsAvailableCompleted;
        
        public TellaLin.Core.Services.ProjectService.Dto.ProjectDto CreateProject(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication) {
            return base.Channel.CreateProject(out fault, authentication);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateProject(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateProject(authentication, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TellaLin.Core.Services.ProjectService.Dto.ProjectDto EndCreateProject(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result) {
            return base.Channel.EndCreateProject(out fault, result);
        }
        
        private System.IAsyncResult OnBeginCreateProject(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication = ((TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication)(inValues[0]));
            return this.BeginCreateProject(authentication, callback, asyncState);
        }
        
        private object[] OnEndCreateProject(System.IAsyncResult result) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault;
            TellaLin.Core.Services.ProjectService.Dto.ProjectDto retVal = this.EndCreateProject(out fault, result);
            return new object[] {
                    fault,
                    retVal};
        }
        
        private void OnCreateProjectCompleted(object state) {
            if ((this.CreateProjectCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CreateProjectCompleted(this, new CreateProjectCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CreateProjectAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication) {
            this.CreateProjectAsync(authentication, null);
        }
        
        public void CreateProjectAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, object userState) {
            if ((this.onBeginCreateProjectDelegate == null)) {
                this.onBeginCreateProjectDelegate = new BeginOperationDelegate(this.OnBeginCreateProject);
            }
            if ((this.onEndCreateProjectDelegate == null)) {
                this.onEndCreateProjectDelegate = new EndOperationDelegate(this.OnEndCreateProject);
            }
            if ((this.onCreateProjectCompletedDelegate == null)) {
                this.onCreateProjectCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateProjectCompleted);
            }
            base.InvokeAsync(this.onBeginCreateProjectDelegate, new object[] {
                        authentication}, this.onEndCreateProjectDelegate, this.onCreateProjectCompletedDelegate, userState);
        }
        
        public TellaLin.Core.Services.ProjectService.Dto.ProjectDto[] SearchActiveProjects(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.ProjectService.Dto.ProjectSearchDto searchCriteria) {
            return base.Channel.SearchActiveProjects(out fault, authentication, searchCriteria);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSearchActiveProjects(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.ProjectService.Dto.ProjectSearchDto searchCriteria, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSearchActiveProjects(authentication, searchCriteria, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TellaLin.Core.Services.ProjectService.Dto.ProjectDto[] EndSearchActiveProjects(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result) {
            return base.Channel.EndSearchActiveProjects(out fault, result);
        }
        
        private System.IAsyncResult OnBeginSearchActiveProjects(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication = ((TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication)(inValues[0]));
            TellaLin.Core.Services.ProjectService.Dto.ProjectSearchDto searchCriteria = ((TellaLin.Core.Services.ProjectService.Dto.ProjectSearchDto)(inValues[1]));
            return this.BeginSearchActiveProjects(authentication, searchCriteria, callback, asyncState);
        }
        
        private object[] OnEndSearchActiveProjects(System.IAsyncResult result) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault;
            TellaLin.Core.Services.ProjectService.Dto.ProjectDto[] retVal = this.EndSearchActiveProjects(out fault, result);
            return new object[] {
                    fault,
                    retVal};
        }
        
        private void OnSearchActiveProjectsCompleted(object state) {
            if ((this.SearchActiveProjectsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SearchActiveProjectsCompleted(this, new SearchActiveProjectsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SearchActiveProjectsAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.ProjectService.Dto.ProjectSearchDto searchCriteria) {
            this.SearchActiveProjectsAsync(authentication, searchCriteria, null);
        }
        
        public void SearchActiveProjectsAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.ProjectService.Dto.ProjectSearchDto searchCriteria, object userState) {
            if ((this.onBeginSearchActiveProjectsDelegate == null)) {
                this.onBeginSearchActiveProjectsDelegate = new BeginOperationDelegate(this.OnBeginSearchActiveProjects);
            }
            if ((this.onEndSearchActiveProjectsDelegate == null)) {
                this.onEndSearchActiveProjectsDelegate = new EndOperationDelegate(this.OnEndSearchActiveProjects);
            }
            if ((this.onSearchActiveProjectsCompletedDelegate == null)) {
                this.onSearchActiveProjectsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSearchActiveProjectsCompleted);
            }
            base.InvokeAsync(this.onBeginSearchActiveProjectsDelegate, new object[] {
                        authentication,
                        searchCriteria}, this.onEndSearchActiveProjectsDelegate, this.onSearchActiveProjectsCompletedDelegate, userState);
        }
        
        public TellaLin.Core.Services.ProjectService.Dto.ProjectDto[] SearchProjects(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.ProjectService.Dto.ProjectSearchDto projectSearch) {
            return base.Channel.SearchProjects(out fault, authentication, projectSearch);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSearchProjects(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.ProjectService.Dto.ProjectSearchDto projectSearch, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSearchProjects(authentication, projectSearch, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TellaLin.Core.Services.ProjectService.Dto.ProjectDto[] EndSearchProjects(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result) {
            return base.Channel.EndSearchProjects(out fault, result);
        }
        
        private System.IAsyncResult OnBeginSearchProjects(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication = ((TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication)(inValues[0]));
            TellaLin.Core.Services.ProjectService.Dto.ProjectSearchDto projectSearch = ((TellaLin.Core.Services.ProjectService.Dto.ProjectSearchDto)(inValues[1]));
            return this.BeginSearchProjects(authentication, projectSearch, callback, asyncState);
        }
        
        private object[] OnEndSearchProjects(System.IAsyncResult result) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault;
            TellaLin.Core.Services.ProjectService.Dto.ProjectDto[] retVal = this.EndSearchProjects(out fault, result);
            return new object[] {
                    fault,
                    retVal};
        }
        
        private void OnSearchProjectsCompleted(object state) {
            if ((this.SearchProjectsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SearchProjectsCompleted(this, new SearchProjectsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SearchProjectsAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.ProjectService.Dto.ProjectSearchDto projectSearch) {
            this.SearchProjectsAsync(authentication, projectSearch, null);
        }
        
        public void SearchProjectsAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.ProjectService.Dto.ProjectSearchDto projectSearch, object userState) {
            if ((this.onBeginSearchProjectsDelegate == null)) {
                this.onBeginSearchProjectsDelegate = new BeginOperationDelegate(this.OnBeginSearchProjects);
            }
            if ((this.onEndSearchProjectsDelegate == null)) {
                this.onEndSearchProjectsDelegate = new EndOperationDelegate(this.OnEndSearchProjects);
            }
            if ((this.onSearchProjectsCompletedDelegate == null)) {
                this.onSearchProjectsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSearchProjectsCompleted);
            }
            base.InvokeAsync(this.onBeginSearchProjectsDelegate, new object[] {
                        authentication,
                        projectSearch}, this.onEndSearchProjectsDelegate, this.onSearchProjectsCompletedDelegate, userState);
        }
        
        public TellaLin.Core.Services.ProjectService.Dto.ProjectDto SaveProject(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.ProjectService.Dto.ProjectDto project) {
            return base.Channel.SaveProject(out fault, authentication, project);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSaveProject(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.ProjectService.Dto.ProjectDto project, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveProject(authentication, project, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TellaLin.Core.Services.ProjectService.Dto.ProjectDto EndSaveProject(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result) {
            return base.Channel.EndSaveProject(out fault, result);
        }
        
        private System.IAsyncResult OnBeginSaveProject(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication = ((TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication)(inValues[0]));
            TellaLin.Core.Services.ProjectService.Dto.ProjectDto project = ((TellaLin.Core.Services.ProjectService.Dto.ProjectDto)(inValues[1]));
            return this.BeginSaveProject(authentication, project, callback, asyncState);
        }
        
        private object[] OnEndSaveProject(System.IAsyncResult result) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault;
            TellaLin.Core.Services.ProjectService.Dto.ProjectDto retVal = this.EndSaveProject(out fault, result);
            return new object[] {
                    fault,
                    retVal};
        }
        
        private void OnSaveProjectCompleted(object state) {
            if ((this.SaveProjectCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SaveProjectCompleted(this, new SaveProjectCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SaveProjectAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.ProjectService.Dto.ProjectDto project) {
            this.SaveProjectAsync(authentication, project, null);
        }
        
        public void SaveProjectAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.ProjectService.Dto.ProjectDto project, object userState) {
            if ((this.onBeginSaveProjectDelegate == null)) {
                this.onBeginSaveProjectDelegate = new BeginOperationDelegate(this.OnBeginSaveProject);
            }
            if ((this.onEndSaveProjectDelegate == null)) {
                this.onEndSaveProjectDelegate = new EndOperationDelegate(this.OnEndSaveProject);
            }
            if ((this.onSaveProjectCompletedDelegate == null)) {
                this.onSaveProjectCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveProjectCompleted);
            }
            base.InvokeAsync(this.onBeginSaveProjectDelegate, new object[] {
                        authentication,
                        project}, this.onEndSaveProjectDelegate, this.onSaveProjectCompletedDelegate, userState);
        }
        
        public TellaLin.Core.Services.ProjectService.Dto.ProjectDto LoadProject(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.Guid projectId) {
            return base.Channel.LoadProject(out fault, authentication, projectId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLoadProject(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.Guid projectId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLoadProject(authentication, projectId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TellaLin.Core.Services.ProjectService.Dto.ProjectDto EndLoadProject(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result) {
            return base.Channel.EndLoadProject(out fault, result);
        }
        
        private System.IAsyncResult OnBeginLoadProject(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication = ((TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication)(inValues[0]));
            System.Guid projectId = ((System.Guid)(inValues[1]));
            return this.BeginLoadProject(authentication, projectId, callback, asyncState);
        }
        
        private object[] OnEndLoadProject(System.IAsyncResult result) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault;
            TellaLin.Core.Services.ProjectService.Dto.ProjectDto retVal = this.EndLoadProject(out fault, result);
            return new object[] {
                    fault,
                    retVal};
        }
        
        private void OnLoadProjectCompleted(object state) {
            if ((this.LoadProjectCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.LoadProjectCompleted(this, new LoadProjectCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void LoadProjectAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.Guid projectId) {
            this.LoadProjectAsync(authentication, projectId, null);
        }
        
        public void LoadProjectAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.Guid projectId, object userState) {
            if ((this.onBeginLoadProjectDelegate == null)) {
                this.onBeginLoadProjectDelegate = new BeginOperationDelegate(this.OnBeginLoadProject);
            }
            if ((this.onEndLoadProjectDelegate == null)) {
                this.onEndLoadProjectDelegate = new EndOperationDelegate(this.OnEndLoadProject);
            }
            if ((this.onLoadProjectCompletedDelegate == null)) {
                this.onLoadProjectCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoadProjectCompleted);
            }
            base.InvokeAsync(this.onBeginLoadProjectDelegate, new object[] {
                        authentication,
                        projectId}, this.onEndLoadProjectDelegate, this.onLoadProjectCompletedDelegate, userState);
        }
        
        public TellaLin.Core.Services.AuthenticationService.Dto.TpFault DeleteProject(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.Guid projectId) {
            return base.Channel.DeleteProject(authentication, projectId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteProject(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.Guid projectId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteProject(authentication, projectId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TellaLin.Core.Services.AuthenticationService.Dto.TpFault EndDeleteProject(System.IAsyncResult result) {
            return base.Channel.EndDeleteProject(result);
        }
        
        private System.IAsyncResult OnBeginDeleteProject(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication = ((TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication)(inValues[0]));
            System.Guid projectId = ((System.Guid)(inValues[1]));
            return this.BeginDeleteProject(authentication, projectId, callback, asyncState);
        }
        
        private object[] OnEndDeleteProject(System.IAsyncResult result) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpFault retVal = this.EndDeleteProject(result);
            return new object[] {
                    retVal};
        }
        
        private void OnDeleteProjectCompleted(object state) {
            if ((this.DeleteProjectCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DeleteProjectCompleted(this, new DeleteProjectCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteProjectAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.Guid projectId) {
            this.DeleteProjectAsync(authentication, projectId, null);
        }
        
        public void DeleteProjectAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.Guid projectId, object userState) {
            if ((this.onBeginDeleteProjectDelegate == null)) {
                this.onBeginDeleteProjectDelegate = new BeginOperationDelegate(this.OnBeginDeleteProject);
            }
            if ((this.onEndDeleteProjectDelegate == null)) {
                this.onEndDeleteProjectDelegate = new EndOperationDelegate(this.OnEndDeleteProject);
            }
            if ((this.onDeleteProjectCompletedDelegate == null)) {
                this.onDeleteProjectCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteProjectCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteProjectDelegate, new object[] {
                        authentication,
                        projectId}, this.onEndDeleteProjectDelegate, this.onDeleteProjectCompletedDelegate, userState);
        }
        
        public TellaLin.Core.Services.AuthenticationService.Dto.TpFault MarkProjectsAsDone(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.Guid[] projectIds) {
            return base.Channel.MarkProjectsAsDone(authentication, projectIds);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginMarkProjectsAsDone(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.Guid[] projectIds, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginMarkProjectsAsDone(authentication, projectIds, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TellaLin.Core.Services.AuthenticationService.Dto.TpFault EndMarkProjectsAsDone(System.IAsyncResult result) {
            return base.Channel.EndMarkProjectsAsDone(result);
        }
        
        private System.IAsyncResult OnBeginMarkProjectsAsDone(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication = ((TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication)(inValues[0]));
            System.Guid[] projectIds = ((System.Guid[])(inValues[1]));
            return this.BeginMarkProjectsAsDone(authentication, projectIds, callback, asyncState);
        }
        
        private object[] OnEndMarkProjectsAsDone(System.IAsyncResult result) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpFault retVal = this.EndMarkProjectsAsDone(result);
            return new object[] {
                    retVal};
        }
        
        private void OnMarkProjectsAsDoneCompleted(object state) {
            if ((this.MarkProjectsAsDoneCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.MarkProjectsAsDoneCompleted(this, new MarkProjectsAsDoneCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void MarkProjectsAsDoneAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.Guid[] projectIds) {
            this.MarkProjectsAsDoneAsync(authentication, projectIds, null);
        }
        
        public void MarkProjectsAsDoneAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.Guid[] projectIds, object userState) {
            if ((this.onBeginMarkProjectsAsDoneDelegate == null)) {
                this.onBeginMarkProjectsAsDoneDelegate = new BeginOperationDelegate(this.OnBeginMarkProjectsAsDone);
            }
            if ((this.onEndMarkProjectsAsDoneDelegate == null)) {
                this.onEndMarkProjectsAsDoneDelegate = new EndOperationDelegate(this.OnEndMarkProjectsAsDone);
            }
            if ((this.onMarkProjectsAsDoneCompletedDelegate == null)) {
                this.onMarkProjectsAsDoneCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnMarkProjectsAsDoneCompleted);
            }
            base.InvokeAsync(this.onBeginMarkProjectsAsDoneDelegate, new object[] {
                        authentication,
                        projectIds}, this.onEndMarkProjectsAsDoneDelegate, this.onMarkProjectsAsDoneCompletedDelegate, userState);
        }
        
        public bool ActiveProjectsAvailable(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication) {
            return base.Channel.ActiveProjectsAvailable(out fault, authentication);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginActiveProjectsAvailable(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginActiveProjectsAvailable(authentication, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndActiveProjectsAvailable(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result) {
            return base.Channel.EndActiveProjectsAvailable(out fault, result);
        }
        
        private System.IAsyncResult OnBeginActiveProjectsAvailable(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication = ((TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication)(inValues[0]));
            return this.BeginActiveProjectsAvailable(authentication, callback, asyncState);
        }
        
        private object[] OnEndActiveProjectsAvailable(System.IAsyncResult result) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault;
            bool retVal = this.EndActiveProjectsAvailable(out fault, result);
            return new object[] {
                    fault,
                    retVal};
        }
        
        private void OnActiveProjectsAvailableCompleted(object state) {
            if ((this.ActiveProjectsAvailableCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ActiveProjectsAvailableCompleted(this, new ActiveProjectsAvailableCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ActiveProjectsAvailableAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication) {
            this.ActiveProjectsAvailableAsync(authentication, null);
        }
        
        public void ActiveProjectsAvailableAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, object userState) {
            if ((this.onBeginActiveProjectsAvailableDelegate == null)) {
                this.onBeginActiveProjectsAvailableDelegate = new BeginOperationDelegate(this.OnBeginActiveProjectsAvailable);
            }
            if ((this.onEndActiveProjectsAvailableDelegate == null)) {
                this.onEndActiveProjectsAvailableDelegate = new EndOperationDelegate(this.OnEndActiveProjectsAvailable);
            }
            if ((this.onActiveProjectsAvailableCompletedDelegate == null)) {
                this.onActiveProjectsAvailableCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnActiveProjectsAvailableCompleted);
            }
            base.InvokeAsync(this.onBeginActiveProjectsAvailableDelegate, new object[] {
                        authentication}, this.onEndActiveProjectsAvailableDelegate, this.onActiveProjectsAvailableCompletedDelegate, userState);
        }
    }
}
