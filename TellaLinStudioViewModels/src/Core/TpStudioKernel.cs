/*
 * Registers the Studio's event aggregator and controller as singletons, and reads the work-timer
 * interval from the application settings.
 */
using System;
using System.Configuration;
using TellaLin.Common.Wpf.Controller;
using TellaLin.Common.Wpf.EventAggregation;
using TellaLin.Wpf.Common.UI.Core;

namespace TellaLin.Studio.Core
{
    public class TpStudioKernel : Kernel
    {
        public static void Init()
        {
            PrilaVia.Utils.Ninjects.Kernel.Bind<IEventAggregator>().To<TpLoggingEventAggregator>().InSingletonScope();
            PrilaVia.Utils.Ninjects.Kernel.Bind<BaseController>().To<TpStudioController>().InSingletonScope();

            Controller.Init();
        }

        /// <summary>
        /// Reads seconds from UPDATE_WORKTIME_TIMER and returns them as milliseconds. For example,
        /// "5" gives 5000, while a missing, unparsable or zero value falls back to the default of 1
        /// second, giving 1000.
        /// </summary>
        public static double WorkTimerConfig
        {
            get
            {
                const int timerDefault = 1; // 1 second
                TimeSpan timeSpan = TimeSpan.FromSeconds(GetAppSettingsValue("UPDATE_WORKTIME_TIMER", timerDefault));
                return timeSpan.TotalMilliseconds;
            }
        }

        /// <summary>
        /// AppSettings returns null for a missing key and TryParse fails on null, so a missing key
        /// falls back to the default, as does a value of 0.
        /// </summary>
        private static int GetAppSettingsValue(string key, int defaultValue)
        {
            string value = ConfigurationManager.AppSettings[key];
            int convertedValue;
            if (!int.TryParse(value, out convertedValue) ||
                convertedValue == 0)
            {
                convertedValue = defaultValue;
            }

            return convertedValue;
        }
    }
}
