/*
 * Presents the precision stored in an INorneRexSettings object as boolean properties, one per
 * rounding choice. Each property reads and writes the shared settings object directly, so the
 * wrapper keeps no state of its own.
 */
using TellaLin.Dao.Settings;

namespace TellaLin.UIDataModel.Databinding
{
    public class NorneRexPrecisionWrapper
    {
         private readonly INorneRexSettings settings;

        public NorneRexPrecisionWrapper(INorneRexSettings settingsParameter)
        {
            settings = settingsParameter;
        }

         public bool IsRoundToMinute
         {
             get { return settings.Precision == TpPrecision.RoundToMinute; }
             // Assigning false does nothing. A choice is left only by assigning true to another
             // property, which overwrites Precision.
             set { if (value) settings.Precision = TpPrecision.RoundToMinute;}
         }

         public bool IsRoundToQuarter
         {
             get { return settings.Precision == TpPrecision.RoundToQuarter; }
             set { if (value) settings.Precision = TpPrecision.RoundToQuarter; }
         }

        /// <summary>
        /// The three custom choices share CustomRounding and differ only by
        /// RoundPrecisionInMinutes. With CustomRounding and, say, 15 minutes, all three getters
        /// return false.
        /// </summary>
        public bool IsRoundTo10Minutes
         {
             get { return settings.Precision == TpPrecision.CustomRounding && settings.RoundPrecisionInMinutes == 10; }
             set { if (value){settings.Precision = TpPrecision.CustomRounding; settings.RoundPrecisionInMinutes = 10;} }
         }

        public bool IsRoundTo5Minutes
         {
             get { return settings.Precision == TpPrecision.CustomRounding && settings.RoundPrecisionInMinutes == 5; }
             set { if (value) { settings.Precision = TpPrecision.CustomRounding; settings.RoundPrecisionInMinutes = 5; } }
        }

         public bool IsRoundTo30Minutes
         {
             get { return settings.Precision == TpPrecision.CustomRounding && settings.RoundPrecisionInMinutes == 30; }
             set { if (value) { settings.Precision = TpPrecision.CustomRounding; settings.RoundPrecisionInMinutes = 30; } }
         }

    }
}
