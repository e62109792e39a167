/*
 * Registers the event aggregator and MelneTixController as singletons in the shared Ninject
 * kernel, then initializes the time entry, task and project DTO mappings.
 */
namespace TellaLin.Synchronize.Core
{
  using PrilaVia.Utils;

  using Ninject;
  using Ninject.Modules;
  
  using TellaLin.Common.Wpf.Controller;
  using TellaLin.Common.Wpf.EventAggregation;
  using TellaLin.Synchronize.Entities;
  using TellaLin.Synchronize.Mappings;
  using TellaLin.Wpf.Common.UI.AuthenticationService;

  public class MelneTixKernel : Kernel
  {
    /// <summary>
    /// new hides the base Init, so only calls made through MelneTixKernel reach this one.
    /// </summary>
    new public static void Init()
    {
      Ninjects.Kernel.Bind<IEventAggregator>().To<EventAggregator>().InSingletonScope();
      Ninjects.Kernel.Bind<BaseController>().To<MelneTixController>().InSingletonScope();
      TimeEntryDtoMapping.Init();
      TaskDtoMapping.Init();
      ProjectDtoMapping.Init();
    }
  }
}
