namespace TellaLin.Wpf.Common.UI.ProjectService {
    using System.Runtime.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ProjectService.IProjectService")]
    public interface IProjectService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProjectService/CreateProject", ReplyAction="http://tempuri.org/IProjectService/CreateProjectResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthenticationFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpLicenseFault))]
        TellaLin.Core.Services.ProjectService.Dto.ProjectDto CreateProject(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IProjectService/CreateProject", ReplyAction="http://tempuri.org/IProjectService/CreateProjectResponse")]
        System.IAsyncResult BeginCreateProject(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.AsyncCallback callback, object asyncState);
        
        TellaLin.Core.Services.ProjectService.Dto.ProjectDto EndCreateProject(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProjectService/SearchProjects", ReplyAction="http://tempuri.org/IProjectService/SearchProjectsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthenticationFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpLicenseFault))]
        TellaLin.Core.Services.ProjectService.Dto.ProjectDto[] SearchProjects(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.ProjectService.Dto.ProjectSearchDto projectSearch);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IProjectService/SearchProjects", ReplyAction="http://tempuri.org/IProjectService/SearchProjectsResponse")]
        System.IAsyncResult BeginSearchProjects(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.ProjectService.Dto.ProjectSearchDto projectSearch, System.AsyncCallback callback, object asyncState);
        
        TellaLin.Core.Services.ProjectService.Dto.ProjectDto[] EndSearchProjects(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProjectService/SaveProject", ReplyAction="http://tempuri.org/IProjectService/SaveProjectResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthenticationFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpLicenseFault))]
        TellaLin.Core.Services.ProjectService.Dto.ProjectDto SaveProject(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.ProjectService.Dto.ProjectDto project);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IProjectService/SaveProject", ReplyAction="http://tempuri.org/IProjectService/SaveProjectResponse")]
        System.IAsyncResult BeginSaveProject(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.ProjectService.Dto.ProjectDto project, System.AsyncCallback callback, object asyncState);
        
        TellaLin.Core.Services.ProjectService.Dto.ProjectDto EndSaveProject(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProjectService/LoadProject", ReplyAction="http://tempuri.org/IProjectService/LoadProjectResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthenticationFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpLicenseFault))]
        TellaLin.Core.Services.ProjectService.Dto.ProjectDto LoadProject(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.Guid projectId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IProjectService/LoadProject", ReplyAction="http://tempuri.org/IProjectService/LoadProjectResponse")]
        System.IAsyncResult BeginLoadProject(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.Guid projectId, System.AsyncCallback callback, object asyncState);
        
        TellaLin.Core.Services.ProjectService.Dto.ProjectDto EndLoadProject(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProjectService/DeleteProject", ReplyAction="http://tempuri.org/IProjectService/DeleteProjectResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthenticationFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpLicenseFault))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="fault")]
        TellaLin.Core.Services.AuthenticationService.Dto.TpFault DeleteProject(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.Guid projectId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IProjectService/DeleteProject", ReplyAction="http://tempuri.org/IProjectService/DeleteProjectResponse")]
        System.IAsyncResult BeginDeleteProject(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.Guid projectId, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="fault")]
        TellaLin.Core.Services.AuthenticationService.Dto.TpFault EndDeleteProject(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProjectService/MarkProjectsAsDone", ReplyAction="http://tempuri.org/IProjectService/MarkProjectsAsDoneResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthenticationFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpLicenseFault))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="fault")]
        TellaLin.Core.Services.AuthenticationService.Dto.TpFault MarkProjectsAsDone(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.Guid[] projectIds);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IProjectService/MarkProjectsAsDone", ReplyAction="http://tempuri.org/IProjectService/MarkProjectsAsDoneResponse")]
        System.IAsyncResult BeginMarkProjectsAsDone(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.Guid[] projectIds, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="fault")]
        TellaLin.Core.Services.AuthenticationService.Dto.TpFault EndMarkProjectsAsDone(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProjectService/SearchActiveProjects", ReplyAction="http://tempuri.org/IProjectService/SearchActiveProjectsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthenticationFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpLicenseFault))]
        TellaLin.Core.Services.ProjectService.Dto.ProjectDto[] SearchActiveProjects(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.ProjectService.Dto.ProjectSearchDto searchCriteria);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IProjectService/SearchActiveProjects", ReplyAction="http://tempuri.org/IProjectService/SearchActiveProjectsResponse")]
        System.IAsyncResult BeginSearchActiveProjects(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.ProjectService.Dto.ProjectSearchDto searchCriteria, System.AsyncCallback callback, object asyncState);
        
        TellaLin.Core.Services.ProjectService.Dto.ProjectDto[] EndSearchActiveProjects(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IProjectService/ActiveProjectsAvailable", ReplyAction="http://tempuri.org/IProjectService/ActiveProjectsAvailableResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthenticationFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TellaLin.Core.Services.AuthenticationService.Dto.TpLicenseFault))]
        bool ActiveProjectsAvailable(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IProjectService/ActiveProjectsAvailable", ReplyAction="http://tempuri.org/IProjectService/ActiveProjectsAvailableResponse")]
        System.IAsyncResult BeginActiveProjectsAvailable(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.AsyncCallback callback, object asyncState);
        
        bool EndActiveProjectsAvailable(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result);
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="LicensingState", Namespace="http://schemas.datacontract.org/2004/07/TellaLin.Dao.Licensing")]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    public enum LicensingState : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoLicense = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TestLicenseFound = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TestLicenseExpired = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LicenseFound = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LicenseExpired = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Undefined = 5,
    }
}
