using System.Windows;
using System.Windows.Controls;

namespace TellaLin.Watcher.Views
{
    /// <summary>
    /// Hands what is typed into a PasswordBox (whose Password can't be bound) to a bound property: EnterPasswordView's
    /// pwdBox to EnterPasswordViewModel.Password. The default is empty, so that the first value bound (null) attaches it.
    /// </summary>
    public static class PasswordBoxBinding
    {
        public static readonly DependencyProperty PasswordProperty = DependencyProperty.RegisterAttached(
            "Password", typeof(string), typeof(PasswordBoxBinding),
            new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnPasswordChanged));

        public static string GetPassword(DependencyObject passwordBox)
        {
            return (string)passwordBox.GetValue(PasswordProperty);
        }

        public static void SetPassword(DependencyObject passwordBox, string value)
        {
            passwordBox.SetValue(PasswordProperty, value);
        }

        private static void OnPasswordChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var passwordBox = (PasswordBox)sender;
            passwordBox.PasswordChanged -= OnPasswordBoxChanged;
            if (passwordBox.Password != (string)e.NewValue)
            {
                passwordBox.Password = (string)e.NewValue ?? string.Empty;
            }
            passwordBox.PasswordChanged += OnPasswordBoxChanged;
        }

        private static void OnPasswordBoxChanged(object sender, RoutedEventArgs e)
        {
            var passwordBox = (PasswordBox)sender;
            SetPassword(passwordBox, passwordBox.Password);
        }
    }
}
