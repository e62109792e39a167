namespace TellaLin.Common.Wpf.Controls.Picker
{
    /// <summary>Asks the controller to show a list picker's full-mode page (the whole list to choose from) in the root frame.</summary>
    public class ListPickerFullModeRequest
    {
        public ListPickerFullModeRequest(object fullModePage)
        {
            FullModePage = fullModePage;
        }

        public object FullModePage { get; private set; }
    }
}
