namespace TellaLin.Wpf.Extensions.Assistent
{
    /// <summary>Published by an assistant page's view model when its page is shown: it is now the assistant's current page.</summary>
    public class NewAssistentModelEvent
    {
        public NewAssistentModelEvent(IAssistentModel assistentModel)
        {
            AssistentModel = assistentModel;
        }

        public IAssistentModel AssistentModel { get; private set; }
    }
}
