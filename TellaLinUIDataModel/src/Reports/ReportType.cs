/*
 * Names the report kinds; the later four names alias the first four, so Events equals UserBased.
 */
namespace TellaLin.UIDataModel.Reports
{
    public enum ReportType
    {
        UserBased,
        ProjectBased,
        SummaryBased,
        SummaryDetailBased,
        Events = UserBased,
        TimeEntries = ProjectBased,
        Summary = SummaryBased,
        DailySummary = SummaryDetailBased
    }
}
