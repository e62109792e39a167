#pragma warning disable 1591

namespace TellaLin.Watcher.Views {
    
    
    /// <summary>
    /// StopWatch
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
    public class StopWatch : TellaLin.Wpf.Extensions.ViewTemplates.TpApplicationBarView, global::System.Windows.Markup.IComponentConnector {
        
        
        #line 14 "..\..\..\Views\StopWatchView.xaml"
        internal TellaLin.Watcher.Views.StopWatch Page;
        
        #line default
        #line hidden
        
        
        #line 48 "..\..\..\Views\StopWatchView.xaml"
        internal System.Windows.Controls.StackPanel stackPanel;
        
        #line default
        #line hidden
        
        
        #line 72 "..\..\..\Views\StopWatchView.xaml"
        internal System.Windows.Controls.TextBlock WorkTimer;
        
        #line default
        #line hidden
        
        
        #line 89 "..\..\..\Views\StopWatchView.xaml"
        internal global::System.Windows.Media.ScaleTransform WorkTimerScale;
        
        #line default
        #line hidden
        
        
        #line 94 "..\..\..\Views\StopWatchView.xaml"
        internal System.Windows.Controls.ListBox DailyEntries;
        
        #line default
        #line hidden
        
        
        #line 540 "..\..\..\Views\StopWatchView.xaml"
        internal TellaLin.Common.Wpf.Controls.AppBar.ApplicationBar AppBar;
        
        #line default
        #line hidden
        
        private bool _contentLoaded;
        
        public StopWatch() {
            this.InitializeComponent();
        }
        
        private void UpdateWorkTimerScale(object sender, global::System.Windows.SizeChangedEventArgs e) {
            this.WorkTimerScale.CenterX = (e.NewSize.Width / 2.0);
            this.WorkTimerScale.CenterY = (e.NewSize.Height / 2.0);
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
            System.Uri resourceLocater = new System.Uri("/NorneRex;component/views/stopwatchview.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\Views\StopWatchView.xaml"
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
            this.Page = ((TellaLin.Watcher.Views.StopWatch)(target));
            return;
            case 2:
            this.stackPanel = ((System.Windows.Controls.StackPanel)(target));
            return;
            case 3:
            this.WorkTimer = ((System.Windows.Controls.TextBlock)(target));
            
            #line 69 "..\..\..\Views\StopWatchView.xaml"
            this.WorkTimer.SizeChanged += new global::System.Windows.SizeChangedEventHandler(this.UpdateWorkTimerScale);
            
            #line default
            #line hidden
            return;
            case 4:
            this.WorkTimerScale = ((System.Windows.Media.ScaleTransform)(target));
            return;
            case 5:
            this.DailyEntries = ((System.Windows.Controls.ListBox)(target));
            return;
            case 6:
            this.AppBar = ((TellaLin.Common.Wpf.Controls.AppBar.ApplicationBar)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
