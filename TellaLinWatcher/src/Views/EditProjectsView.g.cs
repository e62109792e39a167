#pragma warning disable 1591

namespace TellaLin.Watcher.Views {
    
    
    /// <summary>
    /// EditProjectsView
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
    public class EditProjectsView : TellaLin.Wpf.Extensions.ViewTemplates.TpApplicationBarView, System.Windows.Markup.IComponentConnector {
        
        private bool _contentLoaded;
        
        public EditProjectsView() {
            this.InitializeComponent();
        }
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/NorneRex;component/views/editprojectsview.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\Views\EditProjectsView.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
