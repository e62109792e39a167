#pragma warning disable 1591

namespace TellaLin.Watcher.Views {
    
    
    /// <summary>
    /// EditProjectView
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
    public class EditProjectView : TellaLin.Wpf.Extensions.ViewTemplates.TpApplicationBarView, System.Windows.Markup.IComponentConnector {
        
        
        #line 8 "..\..\..\Views\EditProjectView.xaml"
        internal System.Windows.Controls.TextBlock descriptionLabel;
        
        #line default
        #line hidden
        
        
        #line 38 "..\..\..\Views\EditProjectView.xaml"
        internal TellaLin.Common.Wpf.Controls.AppBar.ApplicationBar AppBar;
        
        #line default
        #line hidden
        
        private bool _contentLoaded;
        
        public EditProjectView() {
            this.InitializeComponent();
        }
        
        private void OnDescriptionGetFocus(object sender, System.Windows.RoutedEventArgs e) {
            ((TellaLin.Watcher.ViewModels.EditProjectViewModel)this.DataContext).DescriptionOwnsFocus = true;
        }
        
        private void OnDescriptionLostFocus(object sender, System.Windows.RoutedEventArgs e) {
            ((TellaLin.Watcher.ViewModels.EditProjectViewModel)this.DataContext).DescriptionOwnsFocus = false;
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
            System.Uri resourceLocater = new System.Uri("/NorneRex;component/views/editprojectview.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\Views\EditProjectView.xaml"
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
            this.descriptionLabel = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 2:
            
            #line 19 "..\..\..\Views\EditProjectView.xaml"
            ((TellaLin.Wpf.Extensions.Controls.ExtendedTextBox)(target)).GotFocus += new System.Windows.RoutedEventHandler(this.OnDescriptionGetFocus);
            
            #line default
            #line hidden
            
            #line 19 "..\..\..\Views\EditProjectView.xaml"
            ((TellaLin.Wpf.Extensions.Controls.ExtendedTextBox)(target)).LostFocus += new System.Windows.RoutedEventHandler(this.OnDescriptionLostFocus);
            
            #line default
            #line hidden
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
