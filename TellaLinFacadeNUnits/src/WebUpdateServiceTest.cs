/*
 * Tests the client web update service: reading update info for every check type, evaluating
 * whether an update is available, downloading a release build twice and starting a process through
 * the install call. The download test blocks on waitEvent until downloadComplete signals it.
 * During the first download, downloadProgressCancel calls the cancel delegate returned by
 * DownloadWebUpdate to stop the download halfway.
 */
using System;
using NUnit.Framework;
using System.Configuration;
using System.Net;
using System.ComponentModel;
using System.IO;
using System.Threading;
using TellaLin.UIDataModel.WebUpdate;
using TellaLin.ClientInterfaces.WebUpdateService;
using TellaLin.Business.Client;
using System.Diagnostics;
using TellaLin.Facade.NUnits.Core;

namespace TellaLin.Facade.NUnits
{
	[TestFixture]
	public class WebUpdateServiceTest : BaseInterfaceTest<IWebUpdateService>
	{
		public WebUpdateServiceTest()
			: base(ClientFactory.WebUpdateService)
		{ }

		/// <summary>
		/// Signalled by downloadComplete to release the test thread that is waiting on a download.
		/// </summary>
		private AutoResetEvent waitEvent;
		/// <summary>
		/// Filled through the out parameter of DownloadWebUpdate; invoking it cancels that
		/// download.
		/// </summary>
		private Action cancelDownload;

		[Test]
		public void LoadWebUpdateInfo()
		{
			// Asks for update info once per WebUpdateCheckEnum value; the results are not checked,
			// only that no call throws.
			foreach (WebUpdateCheckEnum val in Enum.GetValues(typeof(WebUpdateCheckEnum)))
			{
				Service.GetWebUpdateInfo(val);
			}
		}

		[Test]
		public void EvaluateWebUpdateInfo()
		{
			WebUpdateCheckEnum webUpdateType;
			WebUpdateInfo webUpdateInfo;
			string info;

			Service.IsUpdateAvailable(out webUpdateInfo, out webUpdateType, out info);
			Service.IsUpdateAvailable(out webUpdateInfo, out webUpdateType);

			IRegWebUpdate regData = ClientFactory.WebUpdateService.LoadWebUpdateSettings();
			// Sets the stored last check to DateTime.MinValue, the earliest possible time, before
			// the final availability check runs.
			regData.LastWebUpdateCheck = DateTime.MinValue;
			ClientFactory.WebUpdateService.SaveWebUpdateSettings(regData);

			Service.IsUpdateAvailable(out webUpdateInfo, out webUpdateType);
		}

		[Test]
		public void DownloadCurrentNightlyBuild()
		{
			// The release type comes from the uipWebUpdate configuration section, and the assert
			// stops the test if that section is absent.
			WebUpdateSection webUpdateSection = ConfigurationManager.GetSection("uipWebUpdate") as WebUpdateSection;
			Assert.IsNotNull(webUpdateSection, "Web Update Section is null");

			WebUpdateInfo webUpdateInfo = Service.GetWebUpdateInfo(webUpdateSection.Release);

			// A new event for each download means each WaitOne waits for its own completion
			// signal.
			waitEvent = new AutoResetEvent(false);
			string downloadFile = Service.DownloadWebUpdate(webUpdateInfo,
															new DownloadProgressChangedEventHandler(downloadProgressCancel),
															new AsyncCompletedEventHandler(downloadComplete),
															out cancelDownload);
			waitEvent.WaitOne();
			File.Delete(downloadFile);

			waitEvent = new AutoResetEvent(false);
			downloadFile = Service.DownloadWebUpdate(webUpdateInfo,
															 new DownloadProgressChangedEventHandler(downloadProgress),
															 new AsyncCompletedEventHandler(downloadComplete),
															 out cancelDownload);
			waitEvent.WaitOne();
			File.Delete(downloadFile);
		}

		private void downloadProgressCancel(object sender, DownloadProgressChangedEventArgs e)
		{
			Console.WriteLine(String.Format("Downloaded {0}%", e.ProgressPercentage));
			// At 50 percent or more the download is cancelled, so the first download ends early
			// and downloadComplete prints Cancelled as true.
			if (e.ProgressPercentage >= 50)
			{
				cancelDownload();
			}
		}

		private void downloadProgress(object sender, DownloadProgressChangedEventArgs e)
		{
			Console.WriteLine(String.Format("Downloaded {0}%", e.ProgressPercentage));
		}

		private void downloadComplete(object sender, AsyncCompletedEventArgs e)
		{
			Console.WriteLine("Download cancelled = " + e.Cancelled);
			waitEvent.Set();
		}

		[Test]
		public void TestStartWebInstallation()
		{
			Process process;
			// Notepad is started through the install call and killed at once if a process came
			// back, so no window stays open.
			if (Service.StartWebUpdateInstallation(@"C:\Windows\Notepad.exe", out process))
			{   
				// Kill process
				process.Kill();
			}
		}
	}
}
