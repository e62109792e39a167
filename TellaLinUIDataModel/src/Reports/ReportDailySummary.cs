/*
 * Extends the monthly report summary with one day's figures. It reuses an existing ReportSummary's
 * wrapped objects with a separately given schedule and adds read-only daily values; a caller sets
 * CurrentOvertime.
 */
using System;
using TellaLin.Dao.Users;

namespace TellaLin.UIDataModel.Reports
{
  [Serializable]
  public class ReportDailySummary : ReportSummary
  {
    private IDailyBasedSummary dailySummary;
    private double currentOvertime;

    public ReportDailySummary()
    {
      
    }

    /// <summary>
    /// The base constructor does not carry the previous-month values, so they are copied here;
    /// without this step they would read 0.
    /// </summary>
    public ReportDailySummary(ReportSummary reportSummary, IDailyBasedSummary dailySummary, IWorkModel workModel)
      : base(reportSummary.Summary, reportSummary.User, reportSummary.Country, reportSummary.District, workModel)
    {
      this.dailySummary = dailySummary;
      PreviousMonthOvertime = reportSummary.PreviousMonthOvertime;
      PreviousMonthSickAsDays = reportSummary.PreviousMonthSickAsDays;
      PreviousMonthRemainingLeaveAsDays = reportSummary.PreviousMonthRemainingLeaveAsDays;
    }

    /// <summary>
    /// Not an override: code holding the object as a ReportSummary reads the monthly summary's Date
    /// instead of the day.
    /// </summary>
    public DateTime Date
    {
      get { return dailySummary.Date; }
    }

    /// <summary>
    /// Example: a DailyOvertime of 1.5 gives 1.5, and -2 gives 0.
    /// </summary>
    public double  AbsDailyOvertime
    {
      get
      {
        if(DailyOvertime > 0) return DailyOvertime;
        return 0;
      }
    }

    /// <summary>
    /// Returns the negative value itself, not its magnitude: -2 gives -2, and 1.5 gives 0.
    /// </summary>
    public double AbsDailyMinustime
    {
      get
      {
        if (DailyOvertime < 0) return DailyOvertime;
        return 0;
      }
    }

    public double  DailyEstimatedWorktime
    {
      get { return dailySummary.EstimatedWorktime; }
    }

    public double  DailyOvertime
    {
      get { return dailySummary.Overtime; }
    }

    public double  DailyWorktime
    {
      get { return dailySummary.Worktime; }
    }

    public double CurrentOvertime
    {
      get { return currentOvertime; }
      set { currentOvertime = value; }
    }

    public double DailySick
    {
      get { return dailySummary.Sick; }
    }

    public double DailyTakenOvertime
    {
      get { return dailySummary.TakenOvertime; }
    }

    public double DailyLeave
    {
      get { return dailySummary.Leave; }
    }
  }
}
