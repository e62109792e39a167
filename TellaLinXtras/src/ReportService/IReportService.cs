/*
 * Declares the report service contract: create an empty LocalReport, fill it for a report element,
 * user and time-entry filter over a connection, export it to Excel, and list or name available
 * reports.
 */
using System;
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using TellaLin.ClientInterfaces.Core;
using TellaLin.Dao;
using TellaLin.Dao.TimeEntries;
using TellaLin.UIDataModel.Reports;

namespace TellaLin.Xtras.ReportService
{
    public interface IReportService : ITellaLinService
    {
        LocalReport CreateReport();
        void InitializeReport(ITellaLinConnection connection, ReportElement reportElement, LocalReport report, Guid userId, ITimeEntryFilter filterCriteria);
        void ExportToExcel(string excelFile, LocalReport report);
        string GetReportName(ReportElement reportElement);
        List<ReportElement> SearchReports();
    }
}
