using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.ServiceModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using TellaLin.Common.Wpf.Commands.DependentCommands;
using TellaLin.Common.Wpf.EventAggregation;
using TellaLin.Common.Wpf.Resources;
using TellaLin.Common.Wpf.ViewModel.Attributes;

namespace TellaLin.Common.Wpf.ViewModel
{
    /// <summary>
    /// The base of the view models: a property bag with change notification (GetPropertyValue / SetPropertyValue), change
    /// notifications that follow other properties (AddDependentNotification: dependent properties and the CanExecute
    /// of commands), commands made of handler pairs (RegisterCommand, RegisterApplicationCommand), the state every
    /// view shows (Error, IsDefective, IsLoading, FaultedCommand), service calls that turn failures into Error
    /// (SecuredWebCall) and work on the UI thread (Dispatch). A view model that implements IHandleMessage&lt;T&gt; is
    /// subscribed to the event aggregator when it is made. The controller calls InitializePage with the navigation's
    /// extra data each time the view model's page is shown; Initialize is called once by whoever makes it.
    /// </summary>
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();
        private readonly Dictionary<string, List<string>> dependentProperties = new Dictionary<string, List<string>>();
        private readonly Dictionary<string, List<ICommand>> dependentCommands = new Dictionary<string, List<ICommand>>();
        private readonly Dispatcher dispatcher;

        protected ViewModelBase()
        {
            dispatcher = Application.Current != null ? Application.Current.Dispatcher : Dispatcher.CurrentDispatcher;
            AddDependentNotification(() => Error, () => IsDefective);
            foreach (var property in GetType().GetProperties())
            {
                foreach (DependsOnAttribute dependsOn in property.GetCustomAttributes(typeof(DependsOnAttribute), true))
                {
                    AddDependentNotification(dependsOn.SourceProperty, property.Name);
                }
            }
            if (GetType().GetInterfaces().Any(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IHandleMessage<>)))
            {
                EventAggregator.Subscribe(this);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>True while the view model runs inside a designer (no services are called then).</summary>
        public static bool IsDesignMode
        {
            get { return DesignerProperties.GetIsInDesignMode(new DependencyObject()); }
        }

        protected IEventAggregator EventAggregator
        {
            get { return Controller.Kernel.EventAggregator; }
        }

        #region Lifecycle

        /// <summary>Called once after the view model is made: registers commands and notifications, loads first data.</summary>
        public virtual void Initialize()
        {
        }

        /// <summary>Called by the controller each time the view model's page is navigated to, with the navigation's extra data.</summary>
        public virtual void InitializePage(object extraData)
        {
        }

        #endregion

        #region State

        /// <summary>The error the view shows; empty when the last call went well.</summary>
        public string Error
        {
            get { return GetPropertyValue(() => Error); }
            set { SetPropertyValue(() => Error, value); }
        }

        /// <summary>True while an error is shown (Error not empty).</summary>
        public bool IsDefective
        {
            get { return !string.IsNullOrEmpty(Error); }
        }

        /// <summary>True while a service call of the view model runs.</summary>
        public bool IsLoading
        {
            get { return GetPropertyValue(() => IsLoading); }
            set { SetPropertyValue(() => IsLoading, value); }
        }

        /// <summary>The command whose call failed, for the view to offer it again.</summary>
        public ICommand FaultedCommand
        {
            get { return GetPropertyValue(() => FaultedCommand); }
            set { SetPropertyValue(() => FaultedCommand, value); }
        }

        #endregion

        #region Property bag

        protected T GetPropertyValue<T>(Expression<Func<T>> property)
        {
            object value;
            lock (values)
            {
                return values.TryGetValue(PropertyName(property), out value) ? (T)value : default(T);
            }
        }

        /// <summary>Stores the value and notifies its change; returns false (and notifies nothing) when it is unchanged.</summary>
        protected bool SetPropertyValue<T>(Expression<Func<T>> property, T value, NotifyChangeType notifyChangeType = NotifyChangeType.Dependents)
        {
            string name = PropertyName(property);
            lock (values)
            {
                object old;
                bool known = values.TryGetValue(name, out old);
                if (EqualityComparer<T>.Default.Equals(known ? (T)old : default(T), value))
                {
                    return false;
                }
                values[name] = value;
            }
            if (notifyChangeType == NotifyChangeType.None)
            {
                RaisePropertyChanged(name);
            }
            else
            {
                OnPropertyChanged(name);
            }
            return true;
        }

        protected void OnPropertyChanged<T>(Expression<Func<T>> property)
        {
            OnPropertyChanged(PropertyName(property));
        }

        /// <summary>Notifies the property's change, then that of every property and command depending on it (and on those).</summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var properties = new List<string> { propertyName };
            var commands = new List<ICommand>();
            lock (dependentProperties)
            {
                for (int i = 0; i < properties.Count; i++)
                {
                    List<string> dependents;
                    if (dependentProperties.TryGetValue(properties[i], out dependents))
                    {
                        properties.AddRange(dependents.Where(dependent => !properties.Contains(dependent)));
                    }
                    List<ICommand> dependentCommandList;
                    if (dependentCommands.TryGetValue(properties[i], out dependentCommandList))
                    {
                        commands.AddRange(dependentCommandList.Where(command => !commands.Contains(command)));
                    }
                }
            }
            properties.ForEach(RaisePropertyChanged);
            if (commands.Count == 0)
            {
                return;
            }
            if (dispatcher.CheckAccess())
            {
                commands.ForEach(RaiseCanExecuteChanged);
            }
            else
            {
                dispatcher.BeginInvoke(new Action(() => commands.ForEach(RaiseCanExecuteChanged)));
            }
        }

        private void RaisePropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private static void RaiseCanExecuteChanged(ICommand command)
        {
            var dependentCommand = command as IDependentCommand;
            if (dependentCommand != null)
            {
                dependentCommand.RaiseCanExecuteChanged();
            }
            else
            {
                CommandManager.InvalidateRequerySuggested();
            }
        }

        protected static string PropertyName<T>(Expression<Func<T>> property)
        {
            System.Linq.Expressions.Expression body = property.Body;
            var unary = body as UnaryExpression;
            if (unary != null)
            {
                body = unary.Operand;
            }
            var member = body as MemberExpression;
            if (member == null)
            {
                throw new ArgumentException("The expression must name a property: " + property, "property");
            }
            return member.Member.Name;
        }

        #endregion

        #region Dependent notifications

        /// <summary>When <paramref name="source"/> changes, <paramref name="target"/> is notified as changed too.</summary>
        protected void AddDependentNotification<TSource, TTarget>(Expression<Func<TSource>> source, Expression<Func<TTarget>> target)
        {
            AddDependentNotification(PropertyName(source), PropertyName(target));
        }

        /// <summary>When <paramref name="source"/> changes, the commands' CanExecuteChanged is raised.</summary>
        protected void AddDependentNotification<TSource>(Expression<Func<TSource>> source, params ICommand[] commands)
        {
            AddDependentNotification(PropertyName(source), commands);
        }

        /// <summary>When the property named <paramref name="sourceProperty"/> changes, the commands' CanExecuteChanged is raised.</summary>
        protected void AddDependentNotification(string sourceProperty, params ICommand[] commands)
        {
            lock (dependentProperties)
            {
                List<ICommand> list;
                if (!dependentCommands.TryGetValue(sourceProperty, out list))
                {
                    dependentCommands[sourceProperty] = list = new List<ICommand>();
                }
                list.AddRange(commands.Where(command => command != null && !list.Contains(command)));
            }
        }

        private void AddDependentNotification(string sourceProperty, string targetProperty)
        {
            lock (dependentProperties)
            {
                List<string> list;
                if (!dependentProperties.TryGetValue(sourceProperty, out list))
                {
                    dependentProperties[sourceProperty] = list = new List<string>();
                }
                if (!list.Contains(targetProperty))
                {
                    list.Add(targetProperty);
                }
            }
        }

        #endregion

        #region Commands

        /// <summary>Makes a command of the handler pair (see <see cref="ViewModelCommand"/>).</summary>
        protected ICommand RegisterCommand(ExecutedRoutedEventHandler execute, CanExecuteRoutedEventHandler canExecute, bool useCommandManager = false)
        {
            return new ViewModelCommand(execute, canExecute, useCommandManager);
        }

        /// <summary>Makes a command of a handler pair whose sender and event-argument types are given.</summary>
        protected ICommand RegisterCommand<TSender, TEventArgs>(Action<TSender, TEventArgs> execute, Action<TSender, CanExecuteRoutedEventArgs> canExecute, bool useCommandManager = false)
            where TEventArgs : RoutedEventArgs
        {
            return RegisterCommand(
                (sender, e) => execute((TSender)sender, (TEventArgs)(RoutedEventArgs)e),
                canExecute == null ? null : new CanExecuteRoutedEventHandler((sender, e) => canExecute((TSender)sender, e)),
                useCommandManager);
        }

        /// <summary>
        /// Handles a routed command of WPF (such as ApplicationCommands.Close) in every window of the application, by a
        /// class command binding on Window. Routed commands are always requeried through WPF's CommandManager, so
        /// <paramref name="useCommandManager"/> changes nothing for them.
        /// </summary>
        protected ICommand RegisterApplicationCommand(RoutedCommand command, ExecutedRoutedEventHandler execute, CanExecuteRoutedEventHandler canExecute, bool useCommandManager = false)
        {
            CommandManager.RegisterClassCommandBinding(typeof(Window), new CommandBinding(command, execute, canExecute));
            return command;
        }

        #endregion

        #region Threads and service calls

        /// <summary>Runs the action on the UI thread (at once when already on it).</summary>
        protected void Dispatch(Action action)
        {
            if (dispatcher.CheckAccess())
            {
                action();
            }
            else
            {
                dispatcher.Invoke(action);
            }
        }

        /// <summary>Queues the action on the UI thread, to run once the work in hand (input, layout) is done.</summary>
        protected void DispatchDelayed(Action action)
        {
            dispatcher.BeginInvoke(action, DispatcherPriority.ContextIdle);
        }

        /// <summary>
        /// Runs a service call (the End part of an asynchronous call) and closes the client; on failure it aborts the
        /// client, reports the exception and sets Error. Returns whether the call went through.
        /// </summary>
        protected bool SecuredWebCall(ICommunicationObject communicationObject, Action call)
        {
            try
            {
                call();
                communicationObject.Close();
                return true;
            }
            catch (Exception ex)
            {
                communicationObject.Abort();
                ReportServiceCallError(ex, dispatcher);
                Error = CommonResources.Error_WebService;
                return false;
            }
        }

        /// <summary>Reports a failed service call; the programs' view models log it.</summary>
        public virtual void ReportServiceCallError(Exception exception, Dispatcher dispatcher)
        {
            Trace.TraceError(exception.ToString());
        }

        #endregion
    }
}
