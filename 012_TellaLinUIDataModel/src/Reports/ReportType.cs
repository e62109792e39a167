namespace TellaLin.UIDataModel.Reports
{
    public enum ReportType
    {
        UserBased,
        ProjectBased,
        SummaryBased,
        SummaryDetailBased
    }
}
