namespace TellaLin.Common.Wpf.Events
{
    /// <summary>Asks the text boxes on screen to write their pending text into their bound source (see ExtendedTextBox).</summary>
    public class ForceBindingUpdateEvent
    {
    }
}
