/*
 * Resolves the business services from the shared Ninjects.Kernel, so each property returns
 * whatever that kernel has bound. The static constructor runs before any member of the class is
 * first used. It registers each implementation in singleton scope, so repeated property reads
 * return one instance per service for the life of the kernel. Licensing is instead built per call
 * with its application key. OnConnectionFailed is a single static handler that every
 * BusinessServiceBase reads and sets through its own property.
 */
using System.Collections.Generic;
using Ninject;
using PrilaVia.Utils;
using TellaLin.Business.Client;
using TellaLin.Interfaces;
using TellaLin.Interfaces.ConfigurationProvider;
using TellaLin.Interfaces.Core;
using TellaLin.Interfaces.DatabaseProvider;
using TellaLin.Interfaces.HolidayService;
using TellaLin.Interfaces.LicensingService;
using TellaLin.Interfaces.ProjectService;
using TellaLin.Interfaces.SummaryService;
using TellaLin.Interfaces.SyncService;
using TellaLin.Interfaces.TimeEntrfyLoggingService;
using TellaLin.Interfaces.TimeEntryFilterService;
using TellaLin.Interfaces.TimeEntryService;
using TellaLin.Interfaces.UserService;
using TellaLin.Interfaces.WebServiceProvider;

namespace TellaLin.Business
{
    /// <summary>
    /// The business services, bound with Ninject the way ClientFactory binds the client services.
    /// </summary>
    public static class Factory
    {
        /// <summary>
        /// Static, so setting it through any service replaces the handler for all of them.
        /// </summary>
        public static ConnectionFailed OnConnectionFailed { get; set; }

        /// <summary>
        /// Each read is a kernel lookup, so callers can take the property where they use it rather
        /// than caching it.
        /// </summary>
        public static IDatabaseProvider DatabaseProvider
        {
            get { return Ninjects.Kernel.Get<IDatabaseProvider>(); }
        }

        public static IUserService UserService
        {
            get { return Ninjects.Kernel.Get<IUserService>(); }
        }

        public static IProjectService ProjectService
        {
            get { return Ninjects.Kernel.Get<IProjectService>(); }
        }

        public static ITimeEntryService TimeEntryService
        {
            get { return Ninjects.Kernel.Get<ITimeEntryService>(); }
        }

        public static ITimeEntryLoggingService TimeEntryLoggingService
        {
            get { return Ninjects.Kernel.Get<ITimeEntryLoggingService>(); }
        }

        public static ITimeEntryFilterService TimeEntryFilterService
        {
            get { return Ninjects.Kernel.Get<ITimeEntryFilterService>(); }
        }

        public static ISummaryService SummaryService
        {
            get { return Ninjects.Kernel.Get<ISummaryService>(); }
        }

        public static IWorkModelService WorkModelService
        {
            get { return Ninjects.Kernel.Get<IWorkModelService>(); }
        }

        public static IHolidayService HolidayService
        {
            get { return Ninjects.Kernel.Get<IHolidayService>(); }
        }

        public static IConfigurationProvider ConfigurationProvider
        {
            get { return Ninjects.Kernel.Get<IConfigurationProvider>(); }
        }

        public static ITechLogService TechLogService
        {
            get { return Ninjects.Kernel.Get<ITechLogService>(); }
        }

        public static IWebServiceProvider WebServiceProvider
        {
            get { return Ninjects.Kernel.Get<IWebServiceProvider>(); }
        }

        /// <summary>The steps that bring an older database up to this version; this build has none.</summary>
        public static IEnumerable<IUpdateService> UpdateServices
        {
            // GetAll yields every binding of IUpdateService, and an empty sequence when there are
            // none, so callers can loop without a null check.
            get { return Ninjects.Kernel.GetAll<IUpdateService>(); }
        }

        /// <summary>The licensing service of the application with this key.</summary>
        public static ILicensingService GetTpClientLicensingService(string appKey)
        {
            // Not taken from the kernel: the key is a constructor argument, so each call builds a
            // new LicensingService holding that key.
            return new LicensingService(appKey);
        }

        static Factory()
        {
            Ninjects.Kernel.Bind<IDatabaseProvider>().To(typeof(DatabaseProvider)).InSingletonScope();
            Ninjects.Kernel.Bind<IUserService>().To(typeof(UserService)).InSingletonScope();
            // One binding covers two interfaces, and with singleton scope both resolve to the same
            // ProjectService instance; the next line does the same for time entries.
            Ninjects.Kernel.Bind<IProjectService, IProjectSyncService>().To(typeof(ProjectService)).InSingletonScope();
            Ninjects.Kernel.Bind<ITimeEntryService, ITimeEntrySyncService>().To(typeof(TimeEntryService)).InSingletonScope();
            Ninjects.Kernel.Bind<ITimeEntryLoggingService>().To(typeof(TimeEntryLoggingService)).InSingletonScope();
            Ninjects.Kernel.Bind<ITimeEntryFilterService>().To(typeof(TimeEntryFilterService)).InSingletonScope();
            Ninjects.Kernel.Bind<ISummaryService>().To(typeof(SummaryService)).InSingletonScope();
            Ninjects.Kernel.Bind<IWorkModelService>().To(typeof(WorkModelService)).InSingletonScope();
            Ninjects.Kernel.Bind<IHolidayService>().To(typeof(HolidayService)).InSingletonScope();
            Ninjects.Kernel.Bind<IConfigurationProvider>().To(typeof(ConfigurationProvider)).InSingletonScope();
            Ninjects.Kernel.Bind<ITechLogService>().To(typeof(TechLogService)).InSingletonScope();
            Ninjects.Kernel.Bind<IWebServiceProvider>().To(typeof(WebServiceProvider)).InSingletonScope();
        }
    }
}
