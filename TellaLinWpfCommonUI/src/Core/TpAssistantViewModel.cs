/*
 * Base class for assistant-page view models. When its page is initialized, it announces itself by
 * publishing a NewAssistentModelEvent, and it leaves step enabling and advancing to subclasses.
 * Each AttachNotificationEvent it receives is passed to its own AddDependentNotification.
 */
using TellaLin.Common.Wpf.EventAggregation;
using TellaLin.Wpf.Extensions.Assistent;

namespace TellaLin.Wpf.Common.UI.Core
{
    public abstract class TpAssistantViewModel : TpViewModelBase, IAssistentModel, IHandleMessage<AttachNotificationEvent>
    {
        public override void Initialize()
        {
            /* Nothing to do here - initialization takes place via "InitializePage".*/
        }
        
        public override void InitializePage(object extraData)
        {
            EventAggregator.PublishMessage(new NewAssistentModelEvent(this));
        }
        
        public abstract bool IsNextStepEnabled { get; }
        public abstract bool IsPreviousStepEnabled { get; }
        public abstract void NextStep();
        
        public void Handle(AttachNotificationEvent message)
        {
            AddDependentNotification(message.SourcePropertyAccessor, message.DependendCommands);
        }
    }
}
