/*
 * Sets up the dependency kernel, then takes the culture chosen by
 * TellaLinHelper.InitializeWpfClient and assigns it to every string resource class and to the UI
 * thread's UI culture, so localized strings resolve in that language.
 */
namespace TellaLin.Synchronize
{
  using System.Threading;
  using System.Windows;

  using TellaLin.Common.Wpf.Resources;
  using TellaLin.Synchronize.Core;
  using TellaLin.Synchronize.Resources;
  using TellaLin.Wpf.Extensions.Resources;
  using TellaLin.Wpf.Extensions.StartUp;
  using TellaLin.Xtras;

  public partial class App : TpApplication
  {
    protected override void OnStartup(StartupEventArgs e)
    {
      // Runs first so bindings and DTO mappings are registered before anything else in startup.
      MelneTixKernel.Init();

      var currentThread = Thread.CurrentThread;
      var culture = TellaLinHelper.InitializeWpfClient();

      CommonResources.Culture = culture;
      CoreStrings.Culture = culture;
      ValidatePulledProjectStrings.Culture = culture;
      UploadTimeEntryStrings.Culture = culture;
      UploadProjectStrings.Culture = culture;
      SynchronizeProjectStrings.Culture = culture;
      Resource.Culture = culture;
      EnterUploadDataStrings.Culture = culture;
      EnterSyncDataStrings.Culture = culture;
      ChooseTimeEntriesToUploadStrings.Culture = culture;
      ChooseSynchronizationStrings.Culture = culture;
      ChooseProjectsToUploadStrings.Culture = culture;

      currentThread.CurrentUICulture = culture;

      // Called last so the base startup runs with the culture already set.
      base.OnStartup(e);
    }
  }
}
