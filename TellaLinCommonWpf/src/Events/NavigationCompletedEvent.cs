using System.Windows.Navigation;

namespace TellaLin.Common.Wpf.Events
{
    /// <summary>
    /// Published by the controller, after a navigation, for the view model of the page shown (the type argument), once
    /// its InitializePage has run; NavigationMode tells a new page from one reached by going back or forward.
    /// </summary>
    public class NavigationCompletedEvent<TViewModel>
    {
        public NavigationCompletedEvent(TViewModel viewModel, NavigationMode navigationMode)
        {
            ViewModel = viewModel;
            NavigationMode = navigationMode;
        }

        public TViewModel ViewModel { get; private set; }

        public NavigationMode NavigationMode { get; private set; }
    }
}
