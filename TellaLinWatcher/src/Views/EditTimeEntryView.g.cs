#pragma warning disable 1591

namespace TellaLin.Watcher.Views {
    
    
    /// <summary>
    /// EditTimeEntryView
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
    public class EditTimeEntryView : TellaLin.Wpf.Extensions.ViewTemplates.TpApplicationBarView, System.Windows.Markup.IComponentConnector {
        
        
        #line 8 "..\..\..\Views\EditTimeEntryView.xaml"
        internal System.Windows.Controls.StackPanel stackPanel;
        
        #line default
        #line hidden
        
        
        #line 13 "..\..\..\Views\EditTimeEntryView.xaml"
        internal System.Windows.Controls.TextBlock descriptionLabel;
        
        #line default
        #line hidden
        
        
        #line 27 "..\..\..\Views\EditTimeEntryView.xaml"
        internal TellaLin.Common.Wpf.Controls.AppBar.ApplicationBar AppBar;
        
        #line default
        #line hidden
        
        private bool _contentLoaded;
        
        public EditTimeEntryView() {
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
            System.Uri resourceLocater = new System.Uri("/NorneRex;component/views/edittimeentryview.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\Views\EditTimeEntryView.xaml"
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
            this.stackPanel = ((System.Windows.Controls.StackPanel)(target));
            return;
            case 2:
            this.descriptionLabel = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 3:
            this.AppBar = ((TellaLin.Common.Wpf.Controls.AppBar.ApplicationBar)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
