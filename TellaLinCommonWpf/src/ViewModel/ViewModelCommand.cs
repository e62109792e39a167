/*
 * Each Execute or CanExecute call builds fresh routed-command event arguments through their
 * non-public (ICommand, object) constructors, then calls the view model's handler with the command
 * parameter as the sender. Subscribers are kept in the command's own delegate. With
 * useCommandManager they are also added to CommandManager.RequerySuggested. RaiseCanExecuteChanged
 * fires only the command's own delegate.
 */
using System;
using System.Reflection;
using System.Windows.Input;
using TellaLin.Common.Wpf.Commands.DependentCommands;

namespace TellaLin.Common.Wpf.ViewModel
{
    /// <summary>
    /// The command that ViewModelBase.RegisterCommand makes of a view model's handler pair. It calls the handlers
    /// directly, wherever the view binds it, with the routed-command event arguments that their signatures take.
    /// CanExecuteChanged is raised by dependent notifications and, with <c>useCommandManager</c>, also whenever WPF's
    /// CommandManager suggests a requery (input, focus changes).
    /// </summary>
    public class ViewModelCommand : IDependentCommand
    {
        /// <summary>
        /// The constructors are looked up once, in static fields, and reused for every command and
        /// every call.
        /// </summary>
        private static readonly ConstructorInfo ExecutedArgs = typeof(ExecutedRoutedEventArgs).GetConstructor(
            BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(ICommand), typeof(object) }, null);
        private static readonly ConstructorInfo CanExecuteArgs = typeof(CanExecuteRoutedEventArgs).GetConstructor(
            BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(ICommand), typeof(object) }, null);

        private readonly ExecutedRoutedEventHandler execute;
        private readonly CanExecuteRoutedEventHandler canExecute;
        private readonly bool useCommandManager;
        private EventHandler canExecuteChanged;

        public ViewModelCommand(ExecutedRoutedEventHandler execute, CanExecuteRoutedEventHandler canExecute, bool useCommandManager)
        {
            this.execute = execute;
            this.canExecute = canExecute;
            this.useCommandManager = useCommandManager;
        }

        public event EventHandler CanExecuteChanged
        {
            add
            {
                // With useCommandManager, a subscriber is called both by RaiseCanExecuteChanged
                // and by each requery that WPF suggests.
                canExecuteChanged += value;
                if (useCommandManager)
                {
                    CommandManager.RequerySuggested += value;
                }
            }
            remove
            {
                // useCommandManager is readonly, so remove always undoes exactly what add did for
                // the same handler.
                canExecuteChanged -= value;
                if (useCommandManager)
                {
                    CommandManager.RequerySuggested -= value;
                }
            }
        }

        public bool CanExecute(object parameter)
        {
            // A command without a canExecute handler is always executable.
            if (canExecute == null)
            {
                return true;
            }
            // CanExecute on new arguments starts as false, so the handler must set it to true or
            // the command stays disabled.
            var args = (CanExecuteRoutedEventArgs)CanExecuteArgs.Invoke(new[] { this, parameter });
            // The parameter is passed as the sender, so the typed RegisterCommand overload casts
            // the parameter to TSender.
            canExecute(parameter, args);
            return args.CanExecute;
        }

        public void Execute(object parameter)
        {
            execute(parameter, (ExecutedRoutedEventArgs)ExecutedArgs.Invoke(new[] { this, parameter }));
        }

        public void RaiseCanExecuteChanged()
        {
            // The delegate is copied first, so a handler removed on another thread between the
            // check and the call cannot leave it null.
            var handler = canExecuteChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
