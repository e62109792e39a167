#pragma warning disable 1591

namespace TellaLin.Watcher.Views {
    
    
    /// <summary>
    /// EnterPasswordView
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
    public class EnterPasswordView : TellaLin.Wpf.Extensions.ViewTemplates.TpApplicationBarView, System.Windows.Markup.IComponentConnector {
        
        
        #line 10 "..\..\..\Views\EnterPasswordView.xaml"
        internal System.Windows.Controls.PasswordBox pwdBox;
        
        #line default
        #line hidden
        
        private bool _contentLoaded;
        
        public EnterPasswordView() {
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
            System.Uri resourceLocater = new System.Uri("/NorneRex;component/views/enterpasswordview.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\Views\EnterPasswordView.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.pwdBox = ((System.Windows.Controls.PasswordBox)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
