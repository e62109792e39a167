using TellaLin.Wpf.Common.UI.ViewModels;
using PrilaVia.Utils;
using TellaLin.Wpf.Common.UI.Core;
using TellaLin.Watcher.ViewModels;
using Ninject;

namespace TellaLin.Watcher.Core
{
   public class NorneRexViewModelLocator
   {
      static NorneRexViewModelLocator()
      {
         // Was nötig ist, ist, die Instanz als Singleton im IoC-Container zu binden.
         // ACHTUNG: As the objects are now singletons, make sure, they are thread-safe!
         Ninjects.Kernel.Bind<MainWindowViewModel>().ToProvider<ViewModelProvider<MainWindowViewModel>>().InSingletonScope();
         Ninjects.Kernel.Bind<LoggingConfigurationViewModel>().ToProvider<ViewModelProvider<LoggingConfigurationViewModel>>().InSingletonScope();
         Ninjects.Kernel.Bind<DisplaySettingsViewModel>().ToProvider<ViewModelProvider<DisplaySettingsViewModel>>().InSingletonScope();
         Ninjects.Kernel.Bind<TrialLicenseExpiredViewModel>().ToProvider<ViewModelProvider<TrialLicenseExpiredViewModel>>().InSingletonScope();
         Ninjects.Kernel.Bind<LicenseExpiredViewModel>().ToProvider<ViewModelProvider<LicenseExpiredViewModel>>().InSingletonScope();
         Ninjects.Kernel.Bind<StopWatchViewModel>().ToProvider<ViewModelProvider<StopWatchViewModel>>().InSingletonScope();

         Ninjects.Kernel.Bind<EditTimeEntryViewModel>().ToProvider<ViewModelProvider<EditTimeEntryViewModel>>();
         Ninjects.Kernel.Bind<EditActiveTimeEntryViewModel>().ToProvider<ViewModelProvider<EditActiveTimeEntryViewModel>>();
         Ninjects.Kernel.Bind<EditProjectsViewModel>().ToProvider<ViewModelProvider<EditProjectsViewModel>>();
         Ninjects.Kernel.Bind<EnterPasswordViewModel>().ToProvider<ViewModelProvider<EnterPasswordViewModel>>();
         Ninjects.Kernel.Bind<EditTaskViewModel>().ToProvider<ViewModelProvider<EditTaskViewModel>>();
         Ninjects.Kernel.Bind<EditProjectViewModel>().ToProvider<ViewModelProvider<EditProjectViewModel>>();
      }


      public static LicenseExpiredViewModel LicenseExpiredViewModel
      {
         get { return Ninjects.Kernel.Get<LicenseExpiredViewModel>(); }
      }

      public static TrialLicenseExpiredViewModel TrialLicenseExpiredViewModel
      {
         get { return Ninjects.Kernel.Get<TrialLicenseExpiredViewModel>(); }
      }

      public static EditActiveTimeEntryViewModel EditActiveTimeEntryViewModel
      {
         get { return Ninjects.Kernel.Get<EditActiveTimeEntryViewModel>(); }
      }

      public static EditTimeEntryViewModel EditTimeEntryViewModel
      {
         get { return Ninjects.Kernel.Get<EditTimeEntryViewModel>(); }
      }

      public static MainWindowViewModel MainWindowViewModel
      {
         get { return Ninjects.Kernel.Get<MainWindowViewModel>(); }
      }

      /// <summary>
      /// Gets the StopWatchViewModel instance.
      /// </summary>
      /// <value>
      /// The StopWatchViewModel instance.
      /// </value>
      public static StopWatchViewModel StopWatchViewModel
      {
         get { return Ninjects.Kernel.Get<StopWatchViewModel>(); }
      }

      /// <summary>
      /// Gets the ConfigurationViewModel instance.
      /// </summary>
      /// <value>
      /// The ConfigurationnViewModel instance.
      /// </value>
      public static LoggingConfigurationViewModel ConfigurationViewModel
      {
         get { return Ninjects.Kernel.Get<LoggingConfigurationViewModel>(); }
      }

      /// <summary>
      /// Gets the DisplaySettingsViewModel instance.
      /// </summary>
      /// <value>
      /// The DisplaySettingsViewModel instance.
      /// </value>
      public static DisplaySettingsViewModel DisplaySettingsViewModel
      {
         get { return Ninjects.Kernel.Get<DisplaySettingsViewModel>(); }
      }

      /// <summary>
      /// Gets the instance of the ViewModel.
      /// </summary>
      /// <value>
      /// The instance of the ViewModel.
      /// </value>
      public static EnterPasswordViewModel EnterPasswordViewModel
      {
         get { return Ninjects.Kernel.Get<EnterPasswordViewModel>(); }
      }

      /// <summary>
      /// Gets the instance of the ViewModel.
      /// </summary>
      /// <value>
      /// The instance of the ViewModel.
      /// </value>
      public static EditProjectsViewModel EditProjectsViewModel
      {
         get { return Ninjects.Kernel.Get<EditProjectsViewModel>(); }
      }

      /// <summary>
      /// Gets the instance of the ViewModel.
      /// </summary>
      /// <value>
      /// The instance of the ViewModel.
      /// </value>
      public static EditTaskViewModel EditTaskViewModel
      {
         get { return Ninjects.Kernel.Get<EditTaskViewModel>(); }
      }

      /// <summary>
      /// Gets the instance of the ViewModel.
      /// </summary>
      /// <value>
      /// The instance of the ViewModel.
      /// </value>
      public static EditProjectViewModel EditProjectViewModel
      {
         get { return Ninjects.Kernel.Get<EditProjectViewModel>(); }
      }
   }
}
