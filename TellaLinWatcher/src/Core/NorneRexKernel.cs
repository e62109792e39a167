/*
 * Registers the app's singleton event aggregator and controller in the shared Ninject kernel, and
 * reads four timer intervals from appSettings, converting each from seconds to milliseconds. Init
 * binds first and then calls Controller.Init. The timer properties read the configuration again on
 * every access, so they can be read at any time.
 */
using System;
using System.Configuration;
using static TellaLin.Business.Client.ClientFactory;
using TellaLin.Wpf.Common.UI.AuthenticationService;
using TellaLin.Common.Wpf.Controller;
using TellaLin.Common.Wpf.EventAggregation;
using TellaLin.Wpf.Common.UI.Core;
using TellaLin.UIDataModel.Settings;
using PrilaVia.Utils;

namespace TellaLin.Watcher.Core
{
    public class NorneRexKernel : Kernel
    {
        public static void Init()
        {
            // InSingletonScope makes every resolution of IEventAggregator and BaseController
            // return the same single instance.
            PrilaVia.Utils.Ninjects.Kernel.Bind<IEventAggregator>().To<TpLoggingEventAggregator>().InSingletonScope();
            PrilaVia.Utils.Ninjects.Kernel.Bind<BaseController>().To<NorneRexController>().InSingletonScope();

            Controller.Init();
        }

        public static double WorkTimerConfig
        {
            get
            {
                const int timerDefault = 1; // 1 second
                // Example: if UPDATE_WORKTIME_TIMER is missing or not numeric, it falls back to 1
                // second and the property returns 1000 ms; a value of "5" gives 5000 ms.
                TimeSpan timeSpan = TimeSpan.FromSeconds(GetAppSettingsValue("UPDATE_WORKTIME_TIMER", timerDefault));
                return timeSpan.TotalMilliseconds;
            }
        }

        public static double ActivityTimerConfig
        {
            get
            {
                const int timerDefault = 300; // 5 Minutes
                TimeSpan timeSpan = TimeSpan.FromSeconds(GetAppSettingsValue("UPDATE_ACTIVITY_TIMER", timerDefault));
                return timeSpan.TotalMilliseconds;
            }
        }

        public static double ContextTimerConfig
        {
            get
            {
                const int timerDefault = 3600; // 1Hour = 3600 Seconds
                TimeSpan timeSpan = TimeSpan.FromSeconds(GetAppSettingsValue("UPDATE_CONTEXT_TIMER", timerDefault));
                return timeSpan.TotalMilliseconds;
            }
        }

        public static double ContextErrorTimerConfig
        {
            get
            {
                const int timerDefault = 60; // 1min = 60 Seconds
                TimeSpan timeSpan = TimeSpan.FromSeconds(GetAppSettingsValue("UPDATE_CONTEXT_ERROR_TIMER", timerDefault));
                return timeSpan.TotalMilliseconds;
            }
        }

        /// <summary>
        /// Returns the integer setting for key. It returns defaultValue when the key is missing (a
        /// null value fails TryParse), is not an integer, or is exactly 0. Negative values are
        /// returned unchanged.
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
