#pragma warning disable 1591

namespace TellaLin.Watcher.Views {
    
    
    /// <summary>
    /// LicenseExpiredView
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
    public class LicenseExpiredView : TellaLin.Wpf.Extensions.ViewTemplates.TpApplicationBarView, global::System.Windows.Markup.IComponentConnector {
        
        
        #line 8 "..\..\..\Views\LicenseExpiredView.xaml"
        internal TellaLin.Watcher.Views.LicenseExpiredView Page;
        
        #line default
        #line hidden
        
        private bool _contentLoaded;
        
        public LicenseExpiredView() {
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
            System.Uri resourceLocater = new System.Uri("/NorneRex;component/views/licenseexpiredview.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\Views\LicenseExpiredView.xaml"
            global::System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        void global::System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.Page = ((TellaLin.Watcher.Views.LicenseExpiredView)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
