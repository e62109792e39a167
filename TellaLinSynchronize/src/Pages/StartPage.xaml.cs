using System.Windows;
using TellaLin.Synchronize.Core;

namespace TellaLin.Synchronize.Pages
{
    /// <summary>
    /// The wizard's first page: logon name and, where the profile has one, its password.
    /// </summary>
    public partial class StartPage
    {
        public StartPage()
        {
            InitializeComponent();
        }

        private void OnPasswordChanged(object sender, RoutedEventArgs e)
        {
            MelneTixViewModelLocator.StartPageViewModel.Password = pwdBox.Password;
        }
    }
}
