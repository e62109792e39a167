/*
 * Registers the Studio's view models with the kernel and exposes each one as a static property for
 * the views to bind to; every read resolves from the kernel.
 */
using Ninject;
using PrilaVia.Utils;
using TellaLin.Studio.ViewModels;
using TellaLin.Wpf.Common.UI.Core;
using TellaLin.Wpf.Common.UI.ViewModels;

namespace TellaLin.Studio.Core
{
    /// <summary>
    /// The view models the views bind to: one instance of each for the program's life, the editors new each time.
    /// </summary>
    public class TpStudioViewModelLocator
    {
        /// <summary>
        /// Runs before the first property read, so the bindings exist before any Get.
        /// </summary>
        static TpStudioViewModelLocator()
        {
            // Singleton scope means every read returns the one instance, so the start, recording,
            // closing and configuration views keep their state across navigations.
            Ninjects.Kernel.Bind<StartViewModel>().ToProvider<ViewModelProvider<StartViewModel>>().InSingletonScope();
            Ninjects.Kernel.Bind<TellaLinStudioViewModel>().ToProvider<ViewModelProvider<TellaLinStudioViewModel>>().InSingletonScope();
            Ninjects.Kernel.Bind<StudioClosingViewModel>().ToProvider<ViewModelProvider<StudioClosingViewModel>>().InSingletonScope();
            Ninjects.Kernel.Bind<LoggingConfigurationViewModel>().ToProvider<ViewModelProvider<LoggingConfigurationViewModel>>().InSingletonScope();

            // These have no scope, so each read builds a new editor or password prompt, and none
            // keeps state from the entry edited last.
            Ninjects.Kernel.Bind<EditTimeEntryViewModel>().ToProvider<ViewModelProvider<EditTimeEntryViewModel>>();
            Ninjects.Kernel.Bind<EditActiveTimeEntryViewModel>().ToProvider<ViewModelProvider<EditActiveTimeEntryViewModel>>();
            Ninjects.Kernel.Bind<EnterPasswordViewModel>().ToProvider<ViewModelProvider<EnterPasswordViewModel>>();
        }

        public static StartViewModel StartViewModel
        {
            get { return Ninjects.Kernel.Get<StartViewModel>(); }
        }

        public static TellaLinStudioViewModel TellaLinStudioViewModel
        {
            get { return Ninjects.Kernel.Get<TellaLinStudioViewModel>(); }
        }

        public static StudioClosingViewModel StudioClosingViewModel
        {
            get { return Ninjects.Kernel.Get<StudioClosingViewModel>(); }
        }

        /// <summary>
        /// Although named ConfigurationViewModel, this property resolves the
        /// LoggingConfigurationViewModel singleton.
        /// </summary>
        public static LoggingConfigurationViewModel ConfigurationViewModel
        {
            get { return Ninjects.Kernel.Get<LoggingConfigurationViewModel>(); }
        }

        /// <summary>
        /// Two reads of this property give two separate editors, while two reads of a singleton
        /// property above give the same object.
        /// </summary>
        public static EditTimeEntryViewModel EditTimeEntryViewModel
        {
            get { return Ninjects.Kernel.Get<EditTimeEntryViewModel>(); }
        }

        public static EditActiveTimeEntryViewModel EditActiveTimeEntryViewModel
        {
            get { return Ninjects.Kernel.Get<EditActiveTimeEntryViewModel>(); }
        }

        public static EnterPasswordViewModel EnterPasswordViewModel
        {
            get { return Ninjects.Kernel.Get<EnterPasswordViewModel>(); }
        }
    }
}
