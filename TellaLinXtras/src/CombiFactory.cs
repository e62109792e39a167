/*
 * Registers the report service as a singleton in the shared Ninject kernel on first use, then
 * resolves it through a static property.
 */
using Ninject;

using PrilaVia.Utils;

using TellaLin.Xtras.ReportService;

namespace TellaLin.Xtras {

  public static class CombiFactory {
    static CombiFactory() {
      Ninjects.Kernel.Bind<IReportService>().To(typeof(ReportService.ReportService)).InSingletonScope();
    }

    public static IReportService ReportService {
      get { return Ninjects.Kernel.Get<IReportService>(); }
    }
  }
}
