namespace TellaLin.Common.Wpf.Controls.Picker
{
    /// <summary>Asks the controller to show a date picker's full-mode page (the calendar) in the root frame.</summary>
    public class DatePickerFullModeRequest
    {
        public DatePickerFullModeRequest(object fullModePage)
        {
            FullModePage = fullModePage;
        }

        public object FullModePage { get; private set; }
    }
}
