using System.Windows.Input;

namespace TellaLin.Wpf.Extensions.Assistent
{
    /// <summary>
    /// Asks the assistant pages' view models to re-evaluate the given commands (the assistant window's previous/next
    /// buttons) whenever their property of the given name changes.
    /// </summary>
    public class AttachNotificationEvent
    {
        public AttachNotificationEvent(string sourcePropertyAccessor, params ICommand[] dependendCommands)
        {
            SourcePropertyAccessor = sourcePropertyAccessor;
            DependendCommands = dependendCommands;
        }

        /// <summary>The name of the view model's property.</summary>
        public string SourcePropertyAccessor { get; private set; }

        public ICommand[] DependendCommands { get; private set; }
    }
}
