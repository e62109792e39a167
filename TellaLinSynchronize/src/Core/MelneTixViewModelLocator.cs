using PrilaVia.Utils;
using Ninject;
using TellaLin.Synchronize.Core;
using TellaLin.Synchronize.ViewModels;

namespace TellaLin.Synchronize.Core
{
    /// <summary>
    /// The class where we register all the needed classes for Dependency Injection.
    /// </summary>
    public class MelneTixViewModelLocator
    {
        static MelneTixViewModelLocator()
        {
            // Register view models
            Ninjects.Kernel.Bind<SynchronizeViewModel>().ToSelf().InSingletonScope();
            Ninjects.Kernel.Bind<StartPageViewModel>().ToSelf().InSingletonScope();
            Ninjects.Kernel.Bind<EnterSyncDataViewModel>().ToSelf().InSingletonScope();
            Ninjects.Kernel.Bind<ValidatePulledTimeEntryViewModel>().ToSelf().InSingletonScope();
            Ninjects.Kernel.Bind<SynchronizeTimeEntryViewModel>().ToSelf().InSingletonScope();
            Ninjects.Kernel.Bind<ChooseSynchronizationViewModel>().ToSelf().InSingletonScope();
            Ninjects.Kernel.Bind<UploadProjectsViewModel>().ToSelf().InSingletonScope();
            Ninjects.Kernel.Bind<UploadTimeEntryViewModel>().ToSelf().InSingletonScope();
            Ninjects.Kernel.Bind<EnterUploadDataViewModel>().ToSelf().InSingletonScope();
            Ninjects.Kernel.Bind<ValidatePulledProjectsViewModel>().ToSelf().InSingletonScope();
            Ninjects.Kernel.Bind<SynchronizeProjectsViewModel>().ToSelf().InSingletonScope();
            Ninjects.Kernel.Bind<ChooseProjectsToUploadViewModel>().ToMethod(context =>
                                                                            {
                                                                                var projectVm = new ChooseProjectsToUploadViewModel();
                                                                                projectVm.Initialize();
                                                                                return projectVm;
                                                                            });
            Ninjects.Kernel.Bind<ChooseTimeEntriesToUploadViewModel>().ToMethod(context =>
                                                                                {
                                                                                    var timeEntryVm = new ChooseTimeEntriesToUploadViewModel();
                                                                                    timeEntryVm.Initialize();
                                                                                    return timeEntryVm;
                                                                                });

            // Initialize the singleton view models
            UploadTimeEntryViewModel.Initialize();
            SynchronizeViewModel.Initialize();
            StartPageViewModel.Initialize();
            EnterSyncDataViewModel.Initialize();
            ValidatePulledTimeEntryViewModel.Initialize();
            SynchronizeTimeEntryViewModel.Initialize();
            ChooseSynchronizationViewModel.Initialize();
            UploadProjectsViewModel.Initialize();
            EnterUploadDataViewModel.Initialize();
            ValidatePulledProjectsViewModel.Initialize();
            SynchronizeProjectsViewModel.Initialize();
        }

        /// <summary>
        /// Gets the ChooseTimeEntriesToUploadViewModel model.
        /// </summary>
        public static ChooseTimeEntriesToUploadViewModel ChooseTimeEntriesToUploadViewModel
        {
            get {
                return Ninjects.Kernel.Get<ChooseTimeEntriesToUploadViewModel>();
            }
        }

        /// <summary>
        /// Gets the upload TimeEntry view model.
        /// </summary>
        /// <value>The UploadTimeEntry model.</value>
        public static UploadTimeEntryViewModel UploadTimeEntryViewModel
        {
            get { return Ninjects.Kernel.Get<UploadTimeEntryViewModel>(); }
        }

        /// <summary>
        /// Gets the synchronize projects view model.
        /// </summary>
        /// <value>The SynchronizeProjectsViewModel model.</value>
        public static SynchronizeProjectsViewModel SynchronizeProjectsViewModel
        {
            get { return Ninjects.Kernel.Get<SynchronizeProjectsViewModel>(); }
        }

        /// <summary>
        /// Gets the validate pulled projects view model.
        /// </summary>
        /// <value>The ValidatePulledProjectsViewModel model.</value>
        public static ValidatePulledProjectsViewModel ValidatePulledProjectsViewModel
        {
            get { return Ninjects.Kernel.Get<ValidatePulledProjectsViewModel>(); }
        }

        /// <summary>
        /// Gets the enter upload data view model.
        /// </summary>
        /// <value>The EnterUploadDataViewModel model.</value>
        public static EnterUploadDataViewModel EnterUploadDataViewModel
        {
            get { return Ninjects.Kernel.Get<EnterUploadDataViewModel>(); }
        }

        /// <summary>
        /// Gets the upload projects view model.
        /// </summary>
        /// <value>The UploadProjectsViewModel model.</value>
        public static UploadProjectsViewModel UploadProjectsViewModel
        {
            get { return Ninjects.Kernel.Get<UploadProjectsViewModel>(); }
        }

        /// <summary>
        /// Gets the ChooseProjectsToUploadViewModel model.
        /// </summary>
        public static ChooseProjectsToUploadViewModel ChooseProjectsToUploadViewModel
        {
            get {
                return Ninjects.Kernel.Get<ChooseProjectsToUploadViewModel>();
            }
        }

        /// <summary>
        /// Gets the choose synchronization view model.
        /// </summary>
        /// <value>The choose synchronization vm.</value>
        public static ChooseSynchronizationViewModel ChooseSynchronizationViewModel
        {
            get { return Ninjects.Kernel.Get<ChooseSynchronizationViewModel>(); }
        }
        /// <summary>
        /// Gets the synchronize view model.
        /// </summary>
        /// <value>The synchronize view model.</value>
        public static SynchronizeViewModel SynchronizeViewModel
        {
            get { return Ninjects.Kernel.Get<SynchronizeViewModel>(); }
        }

        /// <summary>
        /// Gets the start page view model.
        /// </summary>
        /// <value>The Start Page View Model</value>
        public static StartPageViewModel StartPageViewModel
        {
            get
            {
                return Ninjects.Kernel.Get<StartPageViewModel>();
            }
        }

        /// <summary>
        /// Gets the enter sync data view model.
        /// </summary>
        /// <value>The Enter Sync Data Page View Model</value>
        public static EnterSyncDataViewModel EnterSyncDataViewModel
        {
            get
            {
                return Ninjects.Kernel.Get<EnterSyncDataViewModel>();
            }
        }

        /// <summary>
        /// Gets the validate pulled time entries view model.
        /// </summary>
        /// <value>The Validate Pulled Time Entries Page view model</value>
        public static ValidatePulledTimeEntryViewModel ValidatePulledTimeEntryViewModel
        {
            get { return Ninjects.Kernel.Get<ValidatePulledTimeEntryViewModel>(); }
        }

        /// <summary>
        /// Gets the synchronize time entry view model.
        /// </summary>
        /// <value>The Synchronize Time entries page.</value>
        public static SynchronizeTimeEntryViewModel SynchronizeTimeEntryViewModel
        {
            get
            {
                return Ninjects.Kernel.Get<SynchronizeTimeEntryViewModel>();
            }
        }
    }
}
