namespace TellaLin.Wpf.Extensions.Assistent
{
    /// <summary>A page of an assistant: the assistant's window enables its previous/next buttons by it and lets it do the next step.</summary>
    public interface IAssistentModel
    {
        bool IsNextStepEnabled { get; }

        bool IsPreviousStepEnabled { get; }

        void NextStep();
    }
}
