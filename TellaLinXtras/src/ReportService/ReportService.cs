/*
 * Builds the data behind a local report and exports it. InitializeReport picks a loading path by
 * report type, collects time entries or monthly and daily summaries, loads the users and projects
 * they mention, and wraps everything in report row objects bound to five named data sources.
 * GetTimeEntries fills the user and project id lists handed to it, and the later loops depend on
 * those lists. The other members create the report object, render it to an Excel file, look up
 * report names and list the configured reports the current principal may open.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Security;
using System.Security.Permissions;
using System.Threading;

using Microsoft.Reporting.WinForms;

using PrilaVia.Model.PublicHolidays;
using PrilaVia.Utils;

using static TellaLin.Business.Factory;
using TellaLin.Dao;
using TellaLin.Dao.Core;
using TellaLin.Dao.Projects;
using TellaLin.Dao.TimeEntries;
using TellaLin.Dao.Users;
using TellaLin.UIDataModel.Reports;
using TellaLin.Business.Client;
using TellaLin.Dao.Settings;

namespace TellaLin.Xtras.ReportService {

  /// <summary>
  /// Provides methods for report generation.
  /// </summary>
  public class ReportService : ClientServiceBase, IReportService {
    /// <summary>
    /// Creates a report object.
    /// </summary>
    /// <returns>Returns LocalReport object.</returns>
    public LocalReport CreateReport() {
      LocalReport report = new LocalReport();
      // Gives the sandbox app domain that the report uses for its expressions an unrestricted
      // permission set.
      report.SetBasePermissionsForSandboxAppDomain(new PermissionSet(PermissionState.Unrestricted));
      return report;
    }

    /// <summary>
    /// Initializes a LocalReport with the given report definition and the applicable report data.
    /// </summary>
    /// <param name="report">LocalReport object to be initialized.</param>
    /// <param name="reportElement">Defines the report definition.</param>
    /// <param name="filterCriteria">Defines which data are used to generate the report data.</param>
    public void InitializeReport(ITellaLinConnection connection, ReportElement reportElement, LocalReport report, Guid userId, ITimeEntryFilter filterCriteria) {
      using (new ProfileRegion("InitializeReport")) {
        // These id lists start empty and are filled as side effects, by GetTimeEntries or by the
        // summary loop, and later decide which users and projects get loaded.
        List<Guid> userIds = new List<Guid>();
        List<Guid> projectIds = new List<Guid>();
        List<ITimeEntry> timeEntries = null;
        List<ISummary> summaries = null;
        List<IDailyBasedSummary> dailySummaries = null;

        // Work models of the summaries, keyed by user and date; only the first model seen for a
        // key is kept.
        Dictionary<Tuple<Guid, DateTime>, IWorkModel> workModels = new Dictionary<Tuple<Guid, DateTime>, IWorkModel>();

        ITpClientSettings settings = ConfigurationProvider.LoadTpClientSettings(connection, userId);
        List<ICountry> countries = HolidayService.GetCountryCollection(connection);
        List<IDistrict> districts = HolidayService.GetDistrictCollection(connection, Guid.Empty);
        List<ITimeEntryRangeProjection> rangeProjections = null;

        switch (reportElement.Type) {
          case ReportType.Events:
            // Non-admins are pinned to their own id, and that id is added up front so their user
            // data loads even when no entries match; admins get no fixed user, and user filtering
            // is on only when FilteredUsers has entries.
            if (!Thread.CurrentPrincipal.IsInRole("Admin")) {
              filterCriteria.UserId = userId;
              userIds.Add(userId);
            } else {
              filterCriteria.UserId = Guid.Empty;
              filterCriteria.FilterUsers = filterCriteria.FilteredUsers.Count == 0 ? false : true;
            }

            timeEntries = GetTimeEntries(connection, filterCriteria, userIds, projectIds, out rangeProjections);
            break;

          case ReportType.TimeEntries:
            // This path uses the filter exactly as given, with no role check.
            timeEntries = GetTimeEntries(connection, filterCriteria, userIds, projectIds, out rangeProjections);
            break;

          case ReportType.Summary:
          case ReportType.DailySummary:
            SummarySearchStub searchCriteria = new SummarySearchStub();
            searchCriteria.FilterUsers = new List<Guid>();
            searchCriteria.UserId = userId;

            foreach (IUser filterUser in filterCriteria.FilteredUsers) {
              searchCriteria.FilterUsers.Add(filterUser.Id);
            }

            // No filter users and admin gives All; no filter users and not admin gives
            // CurrentUser; one or more filter users gives EnabledUsers whatever the role.
            searchCriteria.UserFiltering = searchCriteria.FilterUsers.Count == 0 && Thread.CurrentPrincipal.IsInRole("Admin")
                        ? UserFiltering.All
                        : searchCriteria.FilterUsers.Count == 0
                          ? UserFiltering.CurrentUser
                          : UserFiltering.EnabledUsers;
            // The search window comes from the filter's logon and logoff times passed through
            // TimeHelper's month helpers.
            searchCriteria.StartReporting = TimeHelper.FirstDateInMonth(filterCriteria.LogonTime);
            searchCriteria.EndReporting = TimeHelper.LastDateInMonth(filterCriteria.LogoffTime);
            // The enum is converted by name, so each TimeEntrySearchTimeFrame value needs a
            // TimeFrameFiltering member of the same name, or Enum.Parse throws ArgumentException.
            searchCriteria.TimeFrameFiltering = (TimeFrameFiltering)Enum.Parse(typeof(TimeFrameFiltering), filterCriteria.TimeFrame.ToString());
            summaries = SummaryService.SearchSummaries(connection, searchCriteria);

            foreach (ISummary summary in summaries) {
              // Empty user ids are skipped, and each other id is recorded once, in order of first
              // appearance.
              if (!Dao.Core.TypeHelper.IsEmpty(summary.UserId) && !userIds.Contains(summary.UserId)) {
                userIds.Add(summary.UserId);
              }

              // The work model is fetched for every summary, even when its key is already stored.
              IWorkModel workModel = WorkModelService.GetWorkModel(connection, summary.UserId, summary.Date);
              Tuple<Guid, DateTime> key = new Tuple<Guid, DateTime>(summary.UserId, summary.Date);

              if (!workModels.ContainsKey(key)) {
                workModels.Add(key, workModel);
              }
            }

            if (reportElement.Type == ReportType.DailySummary) {
              dailySummaries = new List<IDailyBasedSummary>();

              // In this path every id in userIds came from a summary, so the Min and Max below
              // always have at least one element once the list is non-empty.
              if (summaries.Count > 0) {
                foreach (Guid uId in userIds) {
                  Guid userIdCurrent = uId;
                  DateTime minDateTime = summaries.Where(s => s.UserId == userIdCurrent).Min(s => s.Date);
                  // The end of the range is moved to the last date of the month of the user's
                  // latest summary.
                  DateTime maxDateTime = TimeHelper.LastDateInMonth(summaries.Where(s => s.UserId == userIdCurrent).Max(s => s.Date));
                  dailySummaries.AddRange(SummaryService.LoadDailySummary(connection, uId, minDateTime, maxDateTime));
                }
              }
            }

            break;

          default:
            throw new ArgumentOutOfRangeException("reportElement");
        }

        Dictionary<Guid, UserData> userData = new Dictionary<Guid, UserData>();
        List<IUser> users = new List<IUser>();

        foreach (Guid userIdSearch in userIds) {
          Guid searchItem = userIdSearch;
          // rangeProjections is null for summary reports, and a user may have no projection; both
          // cases fall back to a stub built from the filter's logon and logoff times.
          ITimeEntryRangeProjection rangeItem = rangeProjections != null ? rangeProjections.Find(projection => projection.UserId == searchItem) : null;

          if (rangeItem == null) {
            rangeItem = new TimeEntryRangeProjectionStub();
            rangeItem.UserId = userIdSearch;
            rangeItem.LogonTime = filterCriteria.LogonTime;
            rangeItem.LogoffTime = filterCriteria.LogoffTime;
          }

          UserData item = new UserData();
          item.User = UserService.LoadUser(connection, userIdSearch);
          // Workdays are keyed by date and read back by each time entry's LogonDate in the entry
          // loop below.
          item.Workmodels = WorkModelService.GetWorkDayModels(connection, userIdSearch, rangeItem.LogonTime, rangeItem.LogoffTime);
          userData.Add(userIdSearch, item);
          users.Add(item.User);
        }

        Dictionary<Guid, IProject> projects = new Dictionary<Guid, IProject>();

        // projectIds is only filled by GetTimeEntries, so summary reports load no projects.
        foreach (Guid projectId in projectIds) {
          projects.Add(projectId, ProjectService.LoadProject(connection, projectId, false));
        }

        List<ReportTimeEntry> reportTimeEntries = new List<ReportTimeEntry>();

        if (timeEntries != null) {
          foreach (ITimeEntry timeEntry in timeEntries) {
            // Entries with an empty LogonDate are left out of the report; user, project and
            // workday are null when no data was loaded for them.
            if (!Dao.Core.TypeHelper.IsEmpty(timeEntry.LogonDate)) {
              UserData role = userData.ContainsKey(timeEntry.UserId) ? userData[timeEntry.UserId] : null;
              ReportTimeEntry reportTimeEntry = new ReportTimeEntry(timeEntry, role != null ? role.User : null, projects.ContainsKey(timeEntry.ProjectId) ? projects[timeEntry.ProjectId] : null, role != null ? role.Workmodels[timeEntry.LogonDate] : null, settings.ViewingSystem);
              reportTimeEntries.Add(reportTimeEntry);
            }
          }
        }

        List<ReportSummary> reportSummaries = new List<ReportSummary>();

        if (summaries != null) {
          // Holds the summary treated as the previous month for the current user; the previous
          // list item for the same user is used without checking its date.
          ISummary previousSummary = null;

          foreach (ISummary summary in summaries) {
            var summaryDate = new DateTime(summary.Year, summary.Month, 1);

            // A change of user resets the carry-over, so the previous month is then loaded from
            // the store.
            if (previousSummary != null && summary.UserId != previousSummary.UserId) {
              previousSummary = null;
            }

            Guid countryId = summary.CountryId;
            Guid districtId = summary.DistrictId;

            UserData userDataItem = userData.ContainsKey(summary.UserId) ? userData[summary.UserId] : null;
            ICountry country = countries.Find(match => match.Id == countryId);
            IDistrict district = districts.Find(match => match.Id == districtId);

            IWorkModel workModel;
            workModels.TryGetValue(new Tuple<Guid, DateTime>(summary.UserId, summary.Date), out workModel);

            ReportSummary reportSummary = new ReportSummary(summary, userDataItem != null ? userDataItem.User : null, country, district, workModel);
            // AddMonths crosses years, so month 1 of a year yields month 12 of the year before.
            var previousMonthDate = summaryDate.AddMonths(-1);

            if (previousSummary == null) {
              previousSummary = SummaryService.LoadSummary(connection, summary.UserId, previousMonthDate.Month, previousMonthDate.Year);
            }

            // Without a previous summary, overtime and leave carried over start at 0.
            reportSummary.PreviousMonthOvertime = previousSummary != null ? previousSummary.TotalOvertime : 0;
            reportSummary.PreviousMonthRemainingLeaveAsDays = previousSummary != null ? previousSummary.RemainingLeaveAsDaysInYear : 0;

            // In month 1 the annual vacation is added to the carried leave, so the new year's
            // entitlement shows as available.
            if (summary.Month == 1) {
              reportSummary.PreviousMonthRemainingLeaveAsDays += summary.AnnualVacation;
            }

            // Sick days carried over are reset in month 1, whether or not a previous summary
            // exists.
            reportSummary.PreviousMonthSickAsDays = previousSummary != null && summary.Month > 1 ? previousSummary.SickAsDaysInYear : 0;

            reportSummaries.Add(reportSummary);
            previousSummary = summary;
          }
        }

        List<ReportUser> reportUsers = new List<ReportUser>();

        foreach (IUser user in users) {
          reportUsers.Add(new ReportUser(user));
        }

        List<ReportProject> reportProjects = new List<ReportProject>();

        foreach (IProject project in projects.Values) {
          reportProjects.Add(new ReportProject(project));
        }

        List<ReportDailySummary> reportDailySummaries = new List<ReportDailySummary>();
        // Running overtime per key of user, month and year, seeded with the monthly summary's
        // PreviousMonthOvertime.
        Dictionary<string, double> overtimes = new Dictionary<string, double>();

        if (dailySummaries != null) {
          foreach (IDailyBasedSummary dailySummary in dailySummaries) {
            IDailyBasedSummary summary = dailySummary;
            // Daily summaries with no matching monthly summary are dropped from the report.
            ReportSummary reportSummary = reportSummaries.Find(match => match.UserId == summary.UserId && match.Month == summary.Date.Month && match.Year == summary.Date.Year);

            if (reportSummary != null) {
              IWorkModel workModel;
              workModels.TryGetValue(new Tuple<Guid, DateTime>(reportSummary.UserId, reportSummary.Date), out workModel);
              ReportDailySummary reportDailySummary = new ReportDailySummary(reportSummary, summary, workModel);
              string overtimeKey = reportSummary.UserId + "_" + summary.Date.Month + "_" + summary.Date.Year;

              if (!overtimes.ContainsKey(overtimeKey)) {
                overtimes.Add(overtimeKey, reportSummary.PreviousMonthOvertime);
              }

              var tempOvertime = overtimes;
              string keyTemp = overtimeKey;
              // With a previous-month overtime of 5 and daily overtimes of 1 and then -0.5,
              // CurrentOvertime becomes 6 and then 5.5, following the order in which the daily
              // summaries were loaded.
              tempOvertime[overtimeKey] = tempOvertime[keyTemp] + summary.Overtime;
              reportDailySummary.CurrentOvertime = overtimes[overtimeKey];
              reportDailySummaries.Add(reportDailySummary);
            }
          }
        }

        // The definition is loaded first and the old sources cleared, so initializing the same
        // report again does not add duplicate sources.
        report.LoadReportDefinition(TellaLin.Reports.ReportsFactory.GetReport(reportElement));
        report.DataSources.Clear();
        // The source names must match the dataset names in the report definition; all five are
        // always added, and unused ones are empty lists.
        report.DataSources.Add(new ReportDataSource("TimeEntries", reportTimeEntries));
        report.DataSources.Add(new ReportDataSource("Users", reportUsers));
        report.DataSources.Add(new ReportDataSource("Projects", reportProjects));
        report.DataSources.Add(new ReportDataSource("Summaries", reportSummaries));
        report.DataSources.Add(new ReportDataSource("DailySummaries", reportDailySummaries));
      }
    }

    /// <summary>
    /// Runs the search, then fetches range projections only when entries exist and the filter lacks
    /// a logon or logoff time or has no time frame; otherwise it returns an empty projection list.
    /// Distinct, non-empty project and user ids of the entries are appended to the caller's lists.
    /// </summary>
    private List<ITimeEntry> GetTimeEntries(ITellaLinConnection connection, ITimeEntryFilter filterCriteria, List<Guid> userIds, List<Guid> projectIds, out List<ITimeEntryRangeProjection> rangeProjections) {
      List<ITimeEntry> timeEntries = TimeEntryService.SearchTimeEntries(connection, filterCriteria);

      if (timeEntries.Count > 0) {
        if (Dao.Core.TypeHelper.IsEmpty(filterCriteria.LogoffTime) || Dao.Core.TypeHelper.IsEmpty(filterCriteria.LogonTime) || filterCriteria.TimeFrame == TimeEntrySearchTimeFrame.None) {
          rangeProjections = TimeEntryService.GetTimeEntryRange(connection, filterCriteria);
        } else {
          rangeProjections = new List<ITimeEntryRangeProjection>();
        }
      } else {
        rangeProjections = new List<ITimeEntryRangeProjection>();
      }

      foreach (ITimeEntry timeEntry in timeEntries) {
        if (!Dao.Core.TypeHelper.IsEmpty(timeEntry.ProjectId) && !projectIds.Contains(timeEntry.ProjectId)) {
          projectIds.Add(timeEntry.ProjectId);
        }

        if (!Dao.Core.TypeHelper.IsEmpty(timeEntry.UserId) && !userIds.Contains(timeEntry.UserId)) {
          userIds.Add(timeEntry.UserId);
        }
      }

      return timeEntries;
    }

    /// <summary>
    /// Save report to an excel file.
    /// </summary>
    /// <param name="excelFile">Path to the target excel file.</param>
    /// <param name="report">LocalReport object.</param>
    public void ExportToExcel(string excelFile, LocalReport report) {
      Warning[] warnings;
      string[] streamids;
      string mimeType;
      string encoding;
      string filenameExtension;

      // Renders with null device info; the MIME type, encoding, extension, stream ids and warnings
      // are not used.
      byte[] bytes = report.Render("Excel", null, out mimeType, out encoding, out filenameExtension, out streamids, out warnings);

      // FileMode.Create replaces any existing file at the path.
      using (FileStream fs = new FileStream(excelFile, FileMode.Create)) {
        fs.Write(bytes, 0, bytes.Length);
        fs.Close();
      }
    }

    /// <summary>
    /// Gets the name of a report for the associated report element.
    /// </summary>
    /// <param name="reportElement">Represents a report element.</param>
    /// <returns>Returns name of a report.</returns>
    public string GetReportName(ReportElement reportElement) {
      return TellaLin.Reports.ReportsFactory.GetReportName(reportElement);
    }

    /// <summary>
    /// Returns a collection of applicable report elements.
    /// </summary>
    /// <returns>Returns a collection of applicable report elements.</returns>
    public List<ReportElement> SearchReports() {
      // Reads the report list from the "uipReports" configuration section.
      ReportsSection configuration = (ReportsSection)ConfigurationManager.GetSection("uipReports");

      List<ReportElement> reports = new List<ReportElement>();

      foreach (ReportElement reportElement in configuration.Reports) {
        var isInRole = false;

        // A report is listed when the principal is in any of its roles; a report with no roles is
        // never listed. The |= evaluates every role without stopping early.
        foreach (string role in reportElement.RolesArray) {
          isInRole |= Thread.CurrentPrincipal.IsInRole(role);
        }

        if (isInRole) {
          reports.Add(reportElement);
        }
      }

      return reports;
    }

    /// <summary>
    /// Pairs a loaded user with that user's workdays keyed by date, for lookups while building time
    /// entry rows.
    /// </summary>
    private class UserData {
      public IUser User;
      public Dictionary<DateTime, IWorkday> Workmodels;
    }
  }
}
