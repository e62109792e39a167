/*
 * Wraps a remote common-task service in a WCF ClientBase proxy that offers four operations (save,
 * list active, list all, load one), each in three forms: a blocking call, a Begin/End pair, and an
 * event-based Async call. The event-based path runs through ClientBase.InvokeAsync in three steps.
 * First, an OnBegin adapter unpacks the object array built by the Async method and calls Begin.
 * Next, an OnEnd adapter calls End and repacks the outputs into an array. Finally, an OnCompleted
 * callback wraps that array in the operation's completed-event arguments and raises the event. The
 * three adapter delegates for each operation are cached in fields on first use and shared by every
 * later call on the same client, and every operation takes a TpAuthentication and hands back a
 * TpFault beside, or instead of, its result.
 */
namespace TellaLin.Wpf.Common.UI.CommonTaskService {
    using System;
    
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class CommonTaskServiceClient : System.ServiceModel.ClientBase<TellaLin.Wpf.Common.UI.CommonTaskService.ICommonTaskService>, TellaLin.Wpf.Common.UI.CommonTaskService.ICommonTaskService {
        
        /// <summary>
        /// Begin adapter for SaveCommonTasks; it stays null until the first SaveCommonTasksAsync
        /// call creates it, and is then reused for the life of this client, as are the End adapter
        /// and completion callback below it.
        /// </summary>
        private System.ServiceModel.ClientBase<TellaLin.Wpf.Common.UI.CommonTaskService.ICommonTaskService>.BeginOperationDelegate onBeginSaveCommonTasksDelegate;
        
        private System.ServiceModel.ClientBase<TellaLin.Wpf.Common.UI.CommonTaskService.ICommonTaskService>.EndOperationDelegate onEndSaveCommonTasksDelegate;
        
        /// <summary>
        /// ClientBase posts this callback through the synchronization context captured when
        /// SaveCommonTasksAsync was called, so a call started on the WPF UI thread raises
        /// SaveCommonTasksCompleted back on that thread.
        /// </summary>
        private System.Threading.SendOrPostCallback onSaveCommonTasksCompletedDelegate;
        
        /// <summary>
        /// The same three-delegate set, cached the same way, for GetActiveCommonTasks.
        /// </summary>
        private System.ServiceModel.ClientBase<TellaLin.Wpf.Common.UI.CommonTaskService.ICommonTaskService>.BeginOperationDelegate onBeginGetActiveCommonTasksDelegate;
        
        private System.ServiceModel.ClientBase<TellaLin.Wpf.Common.UI.CommonTaskService.ICommonTaskService>.EndOperationDelegate onEndGetActiveCommonTasksDelegate;
        
        private System.Threading.SendOrPostCallback onGetActiveCommonTasksCompletedDelegate;
        
        /// <summary>
        /// The delegate set for GetAllCommonTasks.
        /// </summary>
        private System.ServiceModel.ClientBase<TellaLin.Wpf.Common.UI.CommonTaskService.ICommonTaskService>.BeginOperationDelegate onBeginGetAllCommonTasksDelegate;
        
        private System.ServiceModel.ClientBase<TellaLin.Wpf.Common.UI.CommonTaskService.ICommonTaskService>.EndOperationDelegate onEndGetAllCommonTasksDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllCommonTasksCompletedDelegate;
        
        /// <summary>
        /// The delegate set for LoadCommonTask, whose Begin adapter also carries a Guid.
        /// </summary>
        private System.ServiceModel.ClientBase<TellaLin.Wpf.Common.UI.CommonTaskService.ICommonTaskService>.BeginOperationDelegate onBeginLoadCommonTaskDelegate;
        
        private System.ServiceModel.ClientBase<TellaLin.Wpf.Common.UI.CommonTaskService.ICommonTaskService>.EndOperationDelegate onEndLoadCommonTaskDelegate;
        
        private System.Threading.SendOrPostCallback onLoadCommonTaskCompletedDelegate;
        
        /// <remarks/>
        public event System.EventHandler<SaveCommonTasksCompletedEventArgs> SaveCommonTasksCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetActiveCommonTasksCompletedEventArgs> GetActiveCommonTasksCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetAllCommonTasksCompletedEventArgs> GetAllCommonTasksCompleted;
        
        /// <remarks/>
        public event System.EventHandler<LoadCommonTaskCompletedEventArgs> LoadCommonTaskCompleted;
        
        /// <remarks/>
        public CommonTaskServiceClient() {
        }
        
        /// <remarks/>
        public CommonTaskServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <remarks/>
        public CommonTaskServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public CommonTaskServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public CommonTaskServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <remarks/>
        public TellaLin.Core.Services.AuthenticationService.Dto.TpFault SaveCommonTasks(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.ProjectService.Dto.TaskDto[] tasks) {
            // Blocks until the reply arrives. The TpFault comes back as an ordinary return value
            // that callers must inspect, while communication failures throw from the channel call
            // instead.
            return base.Channel.SaveCommonTasks(authentication, tasks);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSaveCommonTasks(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.ProjectService.Dto.TaskDto[] tasks, System.AsyncCallback callback, object asyncState) {
            // A supplied callback is invoked on whatever thread completes the I/O; nothing here
            // marshals it back to the caller's thread, unlike SaveCommonTasksAsync.
            return base.Channel.BeginSaveCommonTasks(authentication, tasks, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TellaLin.Core.Services.AuthenticationService.Dto.TpFault EndSaveCommonTasks(System.IAsyncResult result) {
            // Must receive the IAsyncResult returned by BeginSaveCommonTasks; a failure of the
            // pending call surfaces as an exception from this End call.
            return base.Channel.EndSaveCommonTasks(result);
        }
        
        /// <summary>
        /// InvokeAsync calls this with the array packed by SaveCommonTasksAsync, so positions must
        /// match that packing (index 0 authentication, index 1 tasks) or the casts throw
        /// InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginSaveCommonTasks(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication = ((TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication)(inValues[0]));
            TellaLin.Core.Services.ProjectService.Dto.TaskDto[] tasks = ((TellaLin.Core.Services.ProjectService.Dto.TaskDto[])(inValues[1]));
            return this.BeginSaveCommonTasks(authentication, tasks, callback, asyncState);
        }
        
        /// <summary>
        /// Repacks the single TpFault return value into a one-element array, which InvokeAsync
        /// hands on as Results in the completion state; if EndSaveCommonTasks throws, InvokeAsync
        /// records the exception as Error instead and Results is not filled.
        /// </summary>
        private object[] OnEndSaveCommonTasks(System.IAsyncResult result) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpFault retVal = this.EndSaveCommonTasks(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs as the posted completion callback. Its state is the InvokeAsyncCompletedEventArgs
        /// built by InvokeAsync, and when no handler is attached the outcome, including any error,
        /// is discarded.
        /// </summary>
        private void OnSaveCommonTasksCompleted(object state) {
            if ((this.SaveCommonTasksCompleted != null)) {
                System.ServiceModel.ClientBase<TellaLin.Wpf.Common.UI.CommonTaskService.ICommonTaskService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TellaLin.Wpf.Common.UI.CommonTaskService.ICommonTaskService>.InvokeAsyncCompletedEventArgs)(state));
                // The raw Results array is passed on unchanged, so its layout is exactly the one
                // OnEndSaveCommonTasks produced.
                this.SaveCommonTasksCompleted(this, new SaveCommonTasksCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SaveCommonTasksAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.ProjectService.Dto.TaskDto[] tasks) {
            // With a null userState, handlers cannot tell overlapping SaveCommonTasksAsync calls
            // apart; use the other overload with a distinct token when several calls may be in
            // flight.
            this.SaveCommonTasksAsync(authentication, tasks, null);
        }
        
        /// <remarks/>
        public void SaveCommonTasksAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, TellaLin.Core.Services.ProjectService.Dto.TaskDto[] tasks, object userState) {
            // Delegates are created on first use only, so these fields remain null on a client
            // that never uses the event-based path.
            if ((this.onBeginSaveCommonTasksDelegate == null)) {
                this.onBeginSaveCommonTasksDelegate = new System.ServiceModel.ClientBase<TellaLin.Wpf.Common.UI.CommonTaskService.ICommonTaskService>.BeginOperationDelegate(this.OnBeginSaveCommonTasks);
            }
            if ((this.onEndSaveCommonTasksDelegate == null)) {
                this.onEndSaveCommonTasksDelegate = new System.ServiceModel.ClientBase<TellaLin.Wpf.Common.UI.CommonTaskService.ICommonTaskService>.EndOperationDelegate(this.OnEndSaveCommonTasks);
            }
            if ((this.onSaveCommonTasksCompletedDelegate == null)) {
                this.onSaveCommonTasksCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveCommonTasksCompleted);
            }
            // The array order is read back by OnBeginSaveCommonTasks: [0] authentication, [1]
            // tasks. InvokeAsync returns at once, and the outcome arrives only through
            // SaveCommonTasksCompleted.
            base.InvokeAsync(this.onBeginSaveCommonTasksDelegate, new object[] {
                        authentication,
                        tasks}, this.onEndSaveCommonTasksDelegate, this.onSaveCommonTasksCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public TellaLin.Core.Services.ProjectService.Dto.TaskDto[] GetActiveCommonTasks(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication) {
            // Unlike SaveCommonTasks, the fault is an out parameter and the task array is the
            // return value; this proxy does not check either before handing them back.
            return base.Channel.GetActiveCommonTasks(out fault, authentication);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetActiveCommonTasks(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.AsyncCallback callback, object asyncState) {
            // Only authentication travels to the service; callback and asyncState stay on the
            // client and come back through the IAsyncResult.
            return base.Channel.BeginGetActiveCommonTasks(authentication, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TellaLin.Core.Services.ProjectService.Dto.TaskDto[] EndGetActiveCommonTasks(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result) {
            // The out fault is assigned only when this End call completes, so read it together
            // with the returned array after the call returns.
            return base.Channel.EndGetActiveCommonTasks(out fault, result);
        }
        
        /// <summary>
        /// Only one input is packed for this operation, so only inValues[0] is read.
        /// </summary>
        private System.IAsyncResult OnBeginGetActiveCommonTasks(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication = ((TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication)(inValues[0]));
            return this.BeginGetActiveCommonTasks(authentication, callback, asyncState);
        }
        
        /// <summary>
        /// Outputs are packed fault first, then the task array: a reply with fault f and three
        /// tasks yields {f, TaskDto[3]}. This matches the results[0]/results[1] reading used by
        /// CreateProjectCompletedEventArgs and AddLicenseCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetActiveCommonTasks(System.IAsyncResult result) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault;
            TellaLin.Core.Services.ProjectService.Dto.TaskDto[] retVal = this.EndGetActiveCommonTasks(out fault, result);
            return new object[] {
                    fault,
                    retVal};
        }
        
        /// <summary>
        /// Mirrors OnSaveCommonTasksCompleted but builds GetActiveCommonTasksCompletedEventArgs; it
        /// does nothing when no handler is attached.
        /// </summary>
        private void OnGetActiveCommonTasksCompleted(object state) {
            if ((this.GetActiveCommonTasksCompleted != null)) {
                System.ServiceModel.ClientBase<TellaLin.Wpf.Common.UI.CommonTaskService.ICommonTaskService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TellaLin.Wpf.Common.UI.CommonTaskService.ICommonTaskService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetActiveCommonTasksCompleted(this, new GetActiveCommonTasksCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetActiveCommonTasksAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication) {
            // Delegates to the full overload with a null userState.
            this.GetActiveCommonTasksAsync(authentication, null);
        }
        
        /// <remarks/>
        public void GetActiveCommonTasksAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, object userState) {
            // Each of the three fields is checked separately, so a client allocates each delegate
            // once per operation rather than once per call.
            if ((this.onBeginGetActiveCommonTasksDelegate == null)) {
                this.onBeginGetActiveCommonTasksDelegate = new System.ServiceModel.ClientBase<TellaLin.Wpf.Common.UI.CommonTaskService.ICommonTaskService>.BeginOperationDelegate(this.OnBeginGetActiveCommonTasks);
            }
            if ((this.onEndGetActiveCommonTasksDelegate == null)) {
                this.onEndGetActiveCommonTasksDelegate = new System.ServiceModel.ClientBase<TellaLin.Wpf.Common.UI.CommonTaskService.ICommonTaskService>.EndOperationDelegate(this.OnEndGetActiveCommonTasks);
            }
            if ((this.onGetActiveCommonTasksCompletedDelegate == null)) {
                this.onGetActiveCommonTasksCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetActiveCommonTasksCompleted);
            }
            // Several calls may be outstanding at once on the same client. The cached delegates
            // carry no per-call state, so userState is the only thing that distinguishes their
            // completions.
            base.InvokeAsync(this.onBeginGetActiveCommonTasksDelegate, new object[] {
                        authentication}, this.onEndGetActiveCommonTasksDelegate, this.onGetActiveCommonTasksCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public TellaLin.Core.Services.ProjectService.Dto.TaskDto[] GetAllCommonTasks(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication) {
            // Has the same shape as GetActiveCommonTasks: out fault first, authentication second,
            // and it blocks until the reply arrives.
            return base.Channel.GetAllCommonTasks(out fault, authentication);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllCommonTasks(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.AsyncCallback callback, object asyncState) {
            // The callback runs off the calling thread, as with BeginGetActiveCommonTasks.
            return base.Channel.BeginGetAllCommonTasks(authentication, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TellaLin.Core.Services.ProjectService.Dto.TaskDto[] EndGetAllCommonTasks(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result) {
            // Pair this only with an IAsyncResult from BeginGetAllCommonTasks; a result from
            // another Begin call is not valid here.
            return base.Channel.EndGetAllCommonTasks(out fault, result);
        }
        
        /// <summary>
        /// Reads the lone authentication that GetAllCommonTasksAsync packed at index 0.
        /// </summary>
        private System.IAsyncResult OnBeginGetAllCommonTasks(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication = ((TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication)(inValues[0]));
            return this.BeginGetAllCommonTasks(authentication, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the outputs as {fault, tasks}, in the same order as OnEndGetActiveCommonTasks.
        /// </summary>
        private object[] OnEndGetAllCommonTasks(System.IAsyncResult result) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault;
            TellaLin.Core.Services.ProjectService.Dto.TaskDto[] retVal = this.EndGetAllCommonTasks(out fault, result);
            return new object[] {
                    fault,
                    retVal};
        }
        
        /// <summary>
        /// Raises GetAllCommonTasksCompleted with the InvokeAsync outcome; with no subscriber the
        /// result is dropped.
        /// </summary>
        private void OnGetAllCommonTasksCompleted(object state) {
            if ((this.GetAllCommonTasksCompleted != null)) {
                System.ServiceModel.ClientBase<TellaLin.Wpf.Common.UI.CommonTaskService.ICommonTaskService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TellaLin.Wpf.Common.UI.CommonTaskService.ICommonTaskService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllCommonTasksCompleted(this, new GetAllCommonTasksCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetAllCommonTasksAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication) {
            // The null userState leaves completions indistinguishable if calls overlap.
            this.GetAllCommonTasksAsync(authentication, null);
        }
        
        /// <remarks/>
        public void GetAllCommonTasksAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, object userState) {
            // These delegates are lazily cached on the first GetAllCommonTasksAsync call, like the
            // other operations.
            if ((this.onBeginGetAllCommonTasksDelegate == null)) {
                this.onBeginGetAllCommonTasksDelegate = new System.ServiceModel.ClientBase<TellaLin.Wpf.Common.UI.CommonTaskService.ICommonTaskService>.BeginOperationDelegate(this.OnBeginGetAllCommonTasks);
            }
            if ((this.onEndGetAllCommonTasksDelegate == null)) {
                this.onEndGetAllCommonTasksDelegate = new System.ServiceModel.ClientBase<TellaLin.Wpf.Common.UI.CommonTaskService.ICommonTaskService>.EndOperationDelegate(this.OnEndGetAllCommonTasks);
            }
            if ((this.onGetAllCommonTasksCompletedDelegate == null)) {
                this.onGetAllCommonTasksCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllCommonTasksCompleted);
            }
            // Returns immediately; results reach only GetAllCommonTasksCompleted subscribers, on
            // the context captured here.
            base.InvokeAsync(this.onBeginGetAllCommonTasksDelegate, new object[] {
                        authentication}, this.onEndGetAllCommonTasksDelegate, this.onGetAllCommonTasksCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public TellaLin.Core.Services.ProjectService.Dto.TaskDto LoadCommonTask(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.Guid taskId) {
            // Returns a single TaskDto rather than an array; taskId is passed through to the
            // service without being checked.
            return base.Channel.LoadCommonTask(out fault, authentication, taskId);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLoadCommonTask(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.Guid taskId, System.AsyncCallback callback, object asyncState) {
            // Both authentication and taskId go to the service; callback and asyncState remain
            // client-side.
            return base.Channel.BeginLoadCommonTask(authentication, taskId, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TellaLin.Core.Services.ProjectService.Dto.TaskDto EndLoadCommonTask(out TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault, System.IAsyncResult result) {
            // The fault and the task become available only after this End call returns.
            return base.Channel.EndLoadCommonTask(out fault, result);
        }
        
        /// <summary>
        /// Reads the two values LoadCommonTaskAsync packed, in the same order.
        /// </summary>
        private System.IAsyncResult OnBeginLoadCommonTask(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication = ((TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication)(inValues[0]));
            // Unboxes the Guid from index 1. A null or differently typed value there would throw,
            // but LoadCommonTaskAsync always boxes its Guid parameter into that slot.
            System.Guid taskId = ((System.Guid)(inValues[1]));
            return this.BeginLoadCommonTask(authentication, taskId, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the outputs as {fault, task}, keeping the fault-then-result order of the other
        /// operations.
        /// </summary>
        private object[] OnEndLoadCommonTask(System.IAsyncResult result) {
            TellaLin.Core.Services.AuthenticationService.Dto.TpFault fault;
            TellaLin.Core.Services.ProjectService.Dto.TaskDto retVal = this.EndLoadCommonTask(out fault, result);
            return new object[] {
                    fault,
                    retVal};
        }
        
        /// <summary>
        /// Raises LoadCommonTaskCompleted with the posted outcome, or does nothing when no handler
        /// is attached.
        /// </summary>
        private void OnLoadCommonTaskCompleted(object state) {
            if ((this.LoadCommonTaskCompleted != null)) {
                System.ServiceModel.ClientBase<TellaLin.Wpf.Common.UI.CommonTaskService.ICommonTaskService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TellaLin.Wpf.Common.UI.CommonTaskService.ICommonTaskService>.InvokeAsyncCompletedEventArgs)(state));
                this.LoadCommonTaskCompleted(this, new LoadCommonTaskCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void LoadCommonTaskAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.Guid taskId) {
            // Uses a null userState, so overlapping loads of different tasks cannot be told apart
            // in the handler.
            this.LoadCommonTaskAsync(authentication, taskId, null);
        }
        
        /// <remarks/>
        public void LoadCommonTaskAsync(TellaLin.Core.Services.AuthenticationService.Dto.TpAuthentication authentication, System.Guid taskId, object userState) {
            // The delegates are created once and then shared by every later LoadCommonTaskAsync
            // call on this client.
            if ((this.onBeginLoadCommonTaskDelegate == null)) {
                this.onBeginLoadCommonTaskDelegate = new System.ServiceModel.ClientBase<TellaLin.Wpf.Common.UI.CommonTaskService.ICommonTaskService>.BeginOperationDelegate(this.OnBeginLoadCommonTask);
            }
            if ((this.onEndLoadCommonTaskDelegate == null)) {
                this.onEndLoadCommonTaskDelegate = new System.ServiceModel.ClientBase<TellaLin.Wpf.Common.UI.CommonTaskService.ICommonTaskService>.EndOperationDelegate(this.OnEndLoadCommonTask);
            }
            if ((this.onLoadCommonTaskCompletedDelegate == null)) {
                this.onLoadCommonTaskCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoadCommonTaskCompleted);
            }
            // Packing {authentication, taskId} boxes the Guid, which OnBeginLoadCommonTask unboxes
            // from index 1.
            base.InvokeAsync(this.onBeginLoadCommonTaskDelegate, new object[] {
                        authentication,
                        taskId}, this.onEndLoadCommonTaskDelegate, this.onLoadCommonTaskCompletedDelegate, userState);
        }
    }
}
