// Stand-in for Microsoft.Reporting.WinForms (Microsoft Report Viewer, Microsoft.ReportViewer.WinForms.dll): LocalReport,
// ReportDataSource, Warning and CreateStreamCallback with the members TellaLin calls. It keeps the report definition and
// the data sources and checks them as LocalReport does before rendering; it has no rendering engine, so Render throws.
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public delegate Stream CreateStreamCallback(string name, string extension, Encoding encoding, string mimeType, bool willSeek);

    /// <summary>
    /// Has none of the real Warning's members, such as Message and Severity.
    /// </summary>
    public sealed class Warning
    {
    }

    public sealed class ReportDataSource
    {
        public ReportDataSource(string name, object dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }

        public string Name { get; set; }

        public object Value { get; set; }
    }

    public sealed class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }

    public class LocalReport
    {
        private XDocument definition;

        public LocalReport()
        {
            DataSources = new ReportDataSourceCollection();
        }

        public string DisplayName { get; set; }

        public ReportDataSourceCollection DataSources { get; private set; }

        /// <summary>
        /// Does nothing here; the real LocalReport applies the permission set to the sandbox
        /// AppDomain that runs report expressions.
        /// </summary>
        public void SetBasePermissionsForSandboxAppDomain(PermissionSet permissions)
        {
        }

        public void LoadReportDefinition(TextReader report)
        {
            definition = XDocument.Load(report);
        }

        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding, out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            mimeType = encoding = fileNameExtension = null;
            streams = null;
            warnings = null;
            return Render(format);
        }

        public void Render(string format, string deviceInfo, CreateStreamCallback createStream, out Warning[] warnings)
        {
            warnings = null;
            Render(format);
        }

        private byte[] Render(string format)
        {
            if (definition == null)
                throw new InvalidOperationException("The report definition for report '" + DisplayName + "' has not been specified.");

            foreach (XElement dataSet in definition.Descendants().Where(element => element.Name.LocalName == "DataSet"))
            {
                string name = (string)dataSet.Attribute("Name");
                if (!DataSources.Any(source => source.Name == name))
                    throw new InvalidOperationException("A data source instance has not been supplied for the data source '" + name + "'.");
            }

            throw new NotSupportedException("Rendering to " + format + " needs the Report Viewer's rendering engine, which this stand-in does not have.");
        }
    }
}
