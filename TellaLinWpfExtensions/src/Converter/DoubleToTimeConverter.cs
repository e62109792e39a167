/*
 * Shows hours held as a double as text of whole hours, minutes and seconds for a WPF binding, and
 * reads such text back into hours.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace TellaLin.Wpf.Extensions.Converter
{
    /// <summary>Shows a number of hours (a double) as a time span "H:mm:ss" and reads it back.</summary>
    public class DoubleToTimeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return string.Empty;
            }
            var time = TimeSpan.FromHours(System.Convert.ToDouble(value, culture));
            // Casting TotalHours keeps hours past 24 in one number: 26.5 gives "26:30:00".
            return string.Format(culture, "{0}:{1:mm}:{1:ss}", (int)time.TotalHours, time);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            TimeSpan time;
            // Text that TimeSpan can't parse, or a value that isn't a string, gives 0.0 hours.
            return TimeSpan.TryParse(value as string, culture, out time) ? time.TotalHours : 0.0;
        }
    }
}
