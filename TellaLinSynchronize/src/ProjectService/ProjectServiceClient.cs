namespace TellaLin.Synchronize.ProjectService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ProjectServiceClient : System.ServiceModel.ClientBase<IProjectService>, IProjectService {
        private System.ServiceModel.ClientBase<IProjectService>.BeginOperationDelegate onBeginCreateProjectDelegate;
        
        private System.ServiceModel.ClientBase<IProjectService>.EndOperationDelegate onEndCreateProjectDelegate;
        
        private System.Threading.SendOrPostCallback onCreateProjectCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IProjectService>.BeginOperationDelegate onBeginSearchActiveProjectsDelegate;
        
        private System.ServiceModel.ClientBase<IProjectService>.EndOperationDelegate onEndSearchActiveProjectsDelegate;
        
        private System.Threading.SendOrPostCallback onSearchActiveProjectsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IProjectService>.BeginOperationDelegate onBeginSearchProjectsDelegate;
        
        private System.ServiceModel.ClientBase<IProjectService>.EndOperationDelegate onEndSearchProjectsDelegate;
        
        private System.Threading.SendOrPostCallback onSearchProjectsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IProjectService>.BeginOperationDelegate onBeginSaveProjectDelegate;
        
        private System.ServiceModel.ClientBase<IProjectService>.EndOperationDelegate onEndSaveProjectDelegate;
        
        private System.Threading.SendOrPostCallback onSaveProjectCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IProjectService>.BeginOperationDelegate onBeginLoadProjectDelegate;
        
        private System.ServiceModel.ClientBase<IProjectService>.EndOperationDelegate onEndLoadProjectDelegate;
        
        private System.Threading.SendOrPostCallback onLoadProjectCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IProjectService>.BeginOperationDelegate onBeginDeleteProjectDelegate;
        
        private System.ServiceModel.ClientBase<IProjectService>.EndOperationDelegate onEndDeleteProjectDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteProjectCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IProjectService>.BeginOperationDelegate onBeginActiveProjectsAvailableDelegate;
        
        private System.ServiceModel.ClientBase<IProjectService>.EndOperationDelegate onEndActiveProjectsAvailableDelegate;
        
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
            TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault = base.GetDefaultValueForInitialization<TellaLin.Core.Services.AuthenticationService.Dto.TpFault>();
            TellaLin.Core.Services.ProjectService.Dto.ProjectDto retVal = this.EndCreateProject(out fault, result);
            return new object[] {
                    fault,
                    retVal};
        }
        
        private void OnCreateProjectCompleted(object state) {
            if ((this.CreateProjectCompleted != null)) {
                System.ServiceModel.ClientBase<IProjectService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IProjectService>.InvokeAsyncCompletedEventArgs)(state));
                this.CreateProjectCompleted(this, new CreateProjectCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CreateProjectAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication) {
            this.CreateProjectAsync(authentication, null);
        }
        
        public void CreateProjectAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, object userState) {
            if ((this.onBeginCreateProjectDelegate == null)) {
                this.onBeginCreateProjectDelegate = new System.ServiceModel.ClientBase<IProjectService>.BeginOperationDelegate(this.OnBeginCreateProject);
            }
            if ((this.onEndCreateProjectDelegate == null)) {
                this.onEndCreateProjectDelegate = new System.ServiceModel.ClientBase<IProjectService>.EndOperationDelegate(this.OnEndCreateProject);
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
            TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault = base.GetDefaultValueForInitialization<TellaLin.Core.Services.AuthenticationService.Dto.TpFault>();
            TellaLin.Core.Services.ProjectService.Dto.ProjectDto[] retVal = this.EndSearchActiveProjects(out fault, result);
            return new object[] {
                    fault,
                    retVal};
        }
        
        private void OnSearchActiveProjectsCompleted(object state) {
            if ((this.SearchActiveProjectsCompleted != null)) {
                System.ServiceModel.ClientBase<IProjectService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IProjectService>.InvokeAsyncCompletedEventArgs)(state));
                this.SearchActiveProjectsCompleted(this, new SearchActiveProjectsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SearchActiveProjectsAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.ProjectService.Dto.ProjectSearchDto searchCriteria) {
            this.SearchActiveProjectsAsync(authentication, searchCriteria, null);
        }
        
        public void SearchActiveProjectsAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.ProjectService.Dto.ProjectSearchDto searchCriteria, object userState) {
            if ((this.onBeginSearchActiveProjectsDelegate == null)) {
                this.onBeginSearchActiveProjectsDelegate = new System.ServiceModel.ClientBase<IProjectService>.BeginOperationDelegate(this.OnBeginSearchActiveProjects);
            }
            if ((this.onEndSearchActiveProjectsDelegate == null)) {
                this.onEndSearchActiveProjectsDelegate = new System.ServiceModel.ClientBase<IProjectService>.EndOperationDelegate(this.OnEndSearchActiveProjects);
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
            TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault = base.GetDefaultValueForInitialization<TellaLin.Core.Services.AuthenticationService.Dto.TpFault>();
            TellaLin.Core.Services.ProjectService.Dto.ProjectDto[] retVal = this.EndSearchProjects(out fault, result);
            return new object[] {
                    fault,
                    retVal};
        }
        
        private void OnSearchProjectsCompleted(object state) {
            if ((this.SearchProjectsCompleted != null)) {
                System.ServiceModel.ClientBase<IProjectService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IProjectService>.InvokeAsyncCompletedEventArgs)(state));
                this.SearchProjectsCompleted(this, new SearchProjectsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SearchProjectsAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.ProjectService.Dto.ProjectSearchDto projectSearch) {
            this.SearchProjectsAsync(authentication, projectSearch, null);
        }
        
        public void SearchProjectsAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.ProjectService.Dto.ProjectSearchDto projectSearch, object userState) {
            if ((this.onBeginSearchProjectsDelegate == null)) {
                this.onBeginSearchProjectsDelegate = new System.ServiceModel.ClientBase<IProjectService>.BeginOperationDelegate(this.OnBeginSearchProjects);
            }
            if ((this.onEndSearchProjectsDelegate == null)) {
                this.onEndSearchProjectsDelegate = new System.ServiceModel.ClientBase<IProjectService>.EndOperationDelegate(this.OnEndSearchProjects);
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
            TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault = base.GetDefaultValueForInitialization<TellaLin.Core.Services.AuthenticationService.Dto.TpFault>();
            TellaLin.Core.Services.ProjectService.Dto.ProjectDto retVal = this.EndSaveProject(out fault, result);
            return new object[] {
                    fault,
                    retVal};
        }
        
        private void OnSaveProjectCompleted(object state) {
            if ((this.SaveProjectCompleted != null)) {
                System.ServiceModel.ClientBase<IProjectService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IProjectService>.InvokeAsyncCompletedEventArgs)(state));
                this.SaveProjectCompleted(this, new SaveProjectCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SaveProjectAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.ProjectService.Dto.ProjectDto project) {
            this.SaveProjectAsync(authentication, project, null);
        }
        
        public void SaveProjectAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.ProjectService.Dto.ProjectDto project, object userState) {
            if ((this.onBeginSaveProjectDelegate == null)) {
                this.onBeginSaveProjectDelegate = new System.ServiceModel.ClientBase<IProjectService>.BeginOperationDelegate(this.OnBeginSaveProject);
            }
            if ((this.onEndSaveProjectDelegate == null)) {
                this.onEndSaveProjectDelegate = new System.ServiceModel.ClientBase<IProjectService>.EndOperationDelegate(this.OnEndSaveProject);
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
            TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault = base.GetDefaultValueForInitialization<TellaLin.Core.Services.AuthenticationService.Dto.TpFault>();
            TellaLin.Core.Services.ProjectService.Dto.ProjectDto retVal = this.EndLoadProject(out fault, result);
            return new object[] {
                    fault,
                    retVal};
        }
        
        private void OnLoadProjectCompleted(object state) {
            if ((this.LoadProjectCompleted != null)) {
                System.ServiceModel.ClientBase<IProjectService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IProjectService>.InvokeAsyncCompletedEventArgs)(state));
                this.LoadProjectCompleted(this, new LoadProjectCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void LoadProjectAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.Guid projectId) {
            this.LoadProjectAsync(authentication, projectId, null);
        }
        
        public void LoadProjectAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.Guid projectId, object userState) {
            if ((this.onBeginLoadProjectDelegate == null)) {
                this.onBeginLoadProjectDelegate = new System.ServiceModel.ClientBase<IProjectService>.BeginOperationDelegate(this.OnBeginLoadProject);
            }
            if ((this.onEndLoadProjectDelegate == null)) {
                this.onEndLoadProjectDelegate = new System.ServiceModel.ClientBase<IProjectService>.EndOperationDelegate(this.OnEndLoadProject);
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
                System.ServiceModel.ClientBase<IProjectService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IProjectService>.InvokeAsyncCompletedEventArgs)(state));
                this.DeleteProjectCompleted(this, new DeleteProjectCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteProjectAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.Guid projectId) {
            this.DeleteProjectAsync(authentication, projectId, null);
        }
        
        public void DeleteProjectAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.Guid projectId, object userState) {
            if ((this.onBeginDeleteProjectDelegate == null)) {
                this.onBeginDeleteProjectDelegate = new System.ServiceModel.ClientBase<IProjectService>.BeginOperationDelegate(this.OnBeginDeleteProject);
            }
            if ((this.onEndDeleteProjectDelegate == null)) {
                this.onEndDeleteProjectDelegate = new System.ServiceModel.ClientBase<IProjectService>.EndOperationDelegate(this.OnEndDeleteProject);
            }
            if ((this.onDeleteProjectCompletedDelegate == null)) {
                this.onDeleteProjectCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteProjectCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteProjectDelegate, new object[] {
                        authentication,
                        projectId}, this.onEndDeleteProjectDelegate, this.onDeleteProjectCompletedDelegate, userState);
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
            TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault = base.GetDefaultValueForInitialization<TellaLin.Core.Services.AuthenticationService.Dto.TpFault>();
            bool retVal = this.EndActiveProjectsAvailable(out fault, result);
            return new object[] {
                    fault,
                    retVal};
        }
        
        private void OnActiveProjectsAvailableCompleted(object state) {
            if ((this.ActiveProjectsAvailableCompleted != null)) {
                System.ServiceModel.ClientBase<IProjectService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IProjectService>.InvokeAsyncCompletedEventArgs)(state));
                this.ActiveProjectsAvailableCompleted(this, new ActiveProjectsAvailableCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ActiveProjectsAvailableAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication) {
            this.ActiveProjectsAvailableAsync(authentication, null);
        }
        
        public void ActiveProjectsAvailableAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, object userState) {
            if ((this.onBeginActiveProjectsAvailableDelegate == null)) {
                this.onBeginActiveProjectsAvailableDelegate = new System.ServiceModel.ClientBase<IProjectService>.BeginOperationDelegate(this.OnBeginActiveProjectsAvailable);
            }
            if ((this.onEndActiveProjectsAvailableDelegate == null)) {
                this.onEndActiveProjectsAvailableDelegate = new System.ServiceModel.ClientBase<IProjectService>.EndOperationDelegate(this.OnEndActiveProjectsAvailable);
            }
            if ((this.onActiveProjectsAvailableCompletedDelegate == null)) {
                this.onActiveProjectsAvailableCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnActiveProjectsAvailableCompleted);
            }
            base.InvokeAsync(this.onBeginActiveProjectsAvailableDelegate, new object[] {
                        authentication}, this.onEndActiveProjectsAvailableDelegate, this.onActiveProjectsAvailableCompletedDelegate, userState);
        }
    }
}
