namespace TellaLin.Common.Wpf.Commands.DependentCommands
{
    /// <summary>A command whose CanExecuteChanged a view model raises when a property it depends on changes
    /// (ViewModelBase.AddDependentNotification).</summary>
    public interface IDependentCommand : System.Windows.Input.ICommand
    {
        void RaiseCanExecuteChanged();
    }
}
