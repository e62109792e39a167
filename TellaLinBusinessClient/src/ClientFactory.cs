/*
 * Gives the client-side services one static entry point backed by the shared Ninject kernel. The
 * static constructor binds each service interface to its concrete class in singleton scope. C#
 * runs that constructor before the first member access, so every getter sees the bindings. Each
 * getter resolves from the kernel on every call, but singleton scope makes repeated reads return
 * the same instance. The eight bindings match the eight properties one to one, so a new service
 * needs both a binding and a property here.
 */
using PrilaVia.Utils;

using Ninject;

using TellaLin.ClientInterfaces.ConfigurationProvider;
using TellaLin.ClientInterfaces.ExportService;
using TellaLin.ClientInterfaces.HolidayService;
using TellaLin.ClientInterfaces.LocalizationProvider;
using TellaLin.ClientInterfaces.SyncService;
using TellaLin.ClientInterfaces.WebUpdateService;

namespace TellaLin.Business.Client
{
	public static class ClientFactory
	{
		public static ITpSyncSettingsProvider TpSyncSettingsProvider
		{
			get { return Ninjects.Kernel.Get<ITpSyncSettingsProvider>(); }
		}
		
		public static ITpClientGuiProvider TpClientGuiProvider
		{
			get { return Ninjects.Kernel.Get<ITpClientGuiProvider>(); }
		}
		
		public static ITimeEntryExportService TimeEntryExportService
		{
			get { return Ninjects.Kernel.Get<ITimeEntryExportService>(); }
		}
		
		public static IUserExportService UserExportService
		{
			get { return Ninjects.Kernel.Get<IUserExportService>(); }
		}
		
		public static IClientHolidayService ClientHolidayService
		{
			get { return Ninjects.Kernel.Get<IClientHolidayService>(); }
		}
		
		public static IWebUpdateService WebUpdateService
		{
			get { return Ninjects.Kernel.Get<IWebUpdateService>(); }
		}
		
		public static ILocalizationProvider LocalizationProvider
		{
			get { return Ninjects.Kernel.Get<ILocalizationProvider>(); }
		}
		
		public static TellaLin.ClientInterfaces.ITechLogService TechLogService
		{
			get { return Ninjects.Kernel.Get<TellaLin.ClientInterfaces.ITechLogService>(); }
		}


		/// <summary>
		/// Runs once, before any property of this class is first read, so the kernel holds all
		/// these bindings before the first Get call.
		/// </summary>
		static ClientFactory()
		{
			Ninjects.Kernel.Bind<IUserExportService>().To(typeof(UserExportService)).InSingletonScope();
			Ninjects.Kernel.Bind<ITimeEntryExportService>().To(typeof(TimeEntryExportService)).InSingletonScope();

            Ninjects.Kernel.Bind<IWebUpdateService>().To(typeof(WebUpdateService)).InSingletonScope();
            Ninjects.Kernel.Bind<ITpClientGuiProvider>().To(typeof(TpClientGuiProvider)).InSingletonScope();
            Ninjects.Kernel.Bind<ILocalizationProvider>().To(typeof(LocalizationProvider)).InSingletonScope();

            Ninjects.Kernel.Bind<IClientHolidayService>().To(typeof(ClientHolidayService)).InSingletonScope();
            Ninjects.Kernel.Bind<TellaLin.ClientInterfaces.ITechLogService>().To(typeof(TechLogService)).InSingletonScope();
            Ninjects.Kernel.Bind<ITpSyncSettingsProvider>().To(typeof(TpSyncSettingsProvider)).InSingletonScope();
		}
	}
}
