/*
 * Wraps an execute delegate and an optional predicate as a WPF command, passing the binding's
 * parameter to both unchanged. CanExecuteChanged is raised only through RaiseCanExecuteChanged, so
 * a caller must call it after the state that canExecute reads changes, or bound controls keep
 * their old enabled state.
 */
using System;
using System.Windows.Input;
using TellaLin.Common.Wpf.Commands.DependentCommands;

namespace TellaLin.Common.Wpf.Commands
{
    /// <summary>A command made of delegates: it runs <c>execute</c> with the command parameter, and can run while
    /// <c>canExecute</c> (if given) says so.</summary>
    public class DynamicCommand : IDependentCommand
    {
        private readonly Action<object> execute;
        private readonly Func<object, bool> canExecute;

        public DynamicCommand(Action<object> execute, Func<object, bool> canExecute = null)
        {
            if (execute == null)
            {
                throw new ArgumentNullException("execute");
            }
            this.execute = execute;
            this.canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            // With no predicate the command can always run.
            return canExecute == null || canExecute(parameter);
        }

        public void Execute(object parameter)
        {
            execute(parameter);
        }

        public void RaiseCanExecuteChanged()
        {
            // Copying the handler first means an unsubscribe between the check and the call cannot
            // leave a null delegate.
            var handler = CanExecuteChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
