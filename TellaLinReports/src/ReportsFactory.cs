/*
 * Loads a report definition XML file from the assembly's directory and, when the "uipReports"
 * config section names a namespace, sets its Language element to the current culture name. It then
 * replaces each #key# placeholder with an XML-escaped translation from the "TpReports"
 * localization reader and returns the text as a reader. The reader is created lazily on first use
 * and shared across calls. GetReportName uses the same reader and falls back to the report's own
 * name when the lookup yields "???".
 */
using System;
using System.Configuration;
using System.IO;
using System.Xml;
using System.Xml.XPath;

using PrilaVia.Windows;

using TellaLin.UIDataModel.Reports;

namespace TellaLin.Reports
{
	public class ReportsFactory
	{
		private static ReadLocalization reader;

		private static void SetLocalization(string report, ref string original, string replacement)
		{
			string translated = ReportsFactory.Reader.GetRegisteredString(report, replacement);
			// Escaping keeps translated text from breaking the XML markup, and Replace swaps every
			// occurrence of the token, so a repeated placeholder is already gone on its later
			// passes.
			original = original.Replace("#" + replacement + "#", System.Security.SecurityElement.Escape(translated));
		}

		private static string StartUpPath {
			get
			{
				Uri location = new Uri(Path.GetDirectoryName(new Uri(typeof(ReportsFactory).Assembly.CodeBase).LocalPath));
				return location.LocalPath;
			}
		}

		private static XmlDocument GetReport(string fileName)
		{
			XmlDocument report = new XmlDocument();
			report.Load(Path.Combine(StartUpPath, fileName));
			return report;
		}

		private static ReadLocalization Reader {
			get
			{
				if (ReportsFactory.reader == null)
				{
					ReportsFactory.reader = Localization.Singleton.GetReader("TpReports");
				}
				
				return ReportsFactory.reader;
			}
		}

		private static string[] ExtractPlaceholder(string report)
		{
			// Splitting on '#' leaves placeholder names at the odd indexes: "a#X#b#Y#c" gives
			// ["a","X","b","Y","c"], yielding X and Y.
			string[] splittedArray = report.Split('#');
			System.Collections.Generic.List<string> placeholderList = new System.Collections.Generic.List<string>();

			for (int i = 1; i < splittedArray.Length; i += 2)
			{
				placeholderList.Add(splittedArray[i]);
			}

			return placeholderList.ToArray();
		}

		public static TextReader GetReport(ReportElement report)
		{
			//find xml file
			XmlDocument xmlReport = GetReport(report.File);
			
			// get xpath
			ReportsSection config = ConfigurationManager.GetSection("uipReports") as ReportsSection;

			if (config != null)
			{
				if (!string.IsNullOrEmpty(config.ReportDefinition))
				{
					XPathNavigator navigator = xmlReport.CreateNavigator();
					XmlNamespaceManager namespaceManager = new XmlNamespaceManager(navigator.NameTable);
					namespaceManager.AddNamespace("r", config.ReportDefinition);

					// get language node inside xml report
					XPathNodeIterator node = navigator.Select("//r:Report/r:Language", namespaceManager);

					// change language node in report
					if (node.MoveNext())
					{
						// Only the first matching Language node is changed.
						node.Current.SetValue(Localization.Singleton.Culture.Name);
                    }
				}
			}

			// get xml report as string
			string reportString = xmlReport.InnerXml;
				
			// extract placeholders
			string[] placeholders = ExtractPlaceholder(reportString);
				
			// get translations for each placeholder
			foreach (string placeholder in placeholders)
			{
				SetLocalization(report.Key, ref reportString, placeholder);
			}
				
			return new StringReader(reportString);
		}

		public static string GetReportName(ReportElement report)
		{
			string reportName = Reader.GetRegisteredString(report, report.Key, report.Name);
			if (reportName == "???")
			{
				reportName = report.Name;
			}

			return reportName;
		}
	}
}
