/*
 * Combines an employee's monthly summary, the employee record, the country and district, and one
 * work schedule into a single object that a report can read as a flat set of properties. Almost
 * every property forwards to one of the wrapped objects: period totals, leave, sickness and
 * overtime to the summary, audit fields and defaults to the user, and schedule data to the work
 * schedule. Its own state is limited to the country and district names, taken once at
 * construction, and to three previous-month values that callers set afterwards. Writes go straight
 * to the wrapped objects, so changing a property here changes the object it came from.
 */
using System;
using PrilaVia.Model.PublicHolidays;
using TellaLin.Dao.Settings;
using TellaLin.Dao.Users;

namespace TellaLin.UIDataModel.Reports
{
  [Serializable]
  public class ReportSummary : ISummary, IUser, IWorkModel
  {
    /// <summary>
    /// The five wrapped objects are assigned only in the five-argument constructor and are
    /// readonly, so they are never replaced afterwards.
    /// </summary>
    private readonly ISummary summary;
    private readonly IUser user;
    private readonly ICountry country;
    private readonly IDistrict district;
    private readonly IWorkModel workModel;

    /// <summary>
    /// Filled from the country and district at construction and not refreshed if those objects
    /// change later.
    /// </summary>
    private String countryName;
    private String districtName;

    /// <summary>
    /// Not read from any wrapped object, so they stay 0 until a caller sets them;
    /// ReportDailySummary copies them from the ReportSummary it is built from.
    /// </summary>
    private double previousMonthOvertime;
    private double previousMonthSickAsDays;
    private double previousMonthRemainingLeaveAsDays;

    #region Constructors

    /// <summary>
    /// Leaves every wrapped object null; on such an instance only CountryName, DistrictName and the
    /// three previous-month values can be used.
    /// </summary>
    public ReportSummary() {}

    /// <summary>
    /// A null user is replaced by a new stub of its own, so user-backed properties read the stub's values
    /// instead of throwing. A null country or district gives an empty name. The summary and
    /// workModel are stored as given, and the properties forwarding to them need them to be
    /// non-null.
    /// </summary>
    public ReportSummary(ISummary sourceSummary, IUser sourceUser, ICountry country, IDistrict district, IWorkModel workModel)
    {
      summary = sourceSummary;
      user = sourceUser ?? new UserStub();
      this.country = country;
      this.district = district;
      this.workModel = workModel;

      CountryName = null != country ? country.Name : string.Empty;
      DistrictName = null != district ? district.Name : string.Empty;
    }

    #endregion

    #region summary exposure

    public Guid Id
    {
      get
      {
        return summary.Id;
      }
      set
      {
        summary.Id = value;
      }
    }

    public bool IsNew
    {
      get
      {
        return summary.IsNew;
      }
      set
      {
        summary.IsNew = value;
      }
    }

    /// <summary>
    /// Unlike Id and IsNew, which come from the summary, the audit fields from CreatedBy through
    /// LastUpdate read and write the user, so they describe the employee record rather than this
    /// month's summary.
    /// </summary>
    public Guid CreatedBy
    {
      get
      {
        return user.CreatedBy;
      }
      set
      {
        user.CreatedBy = value;
      }
    }

    public DateTime Created
    {
      get
      {
        return user.Created;
      }
      set
      {
        user.Created = value;
      }
    }

    public Guid LastUpdateBy
    {
      get
      {
        return user.LastUpdateBy;
      }
      set
      {
        user.LastUpdateBy = value;
      }
    }

    public DateTime LastUpdate
    {
      get
      {
        return user.LastUpdate;
      }
      set
      {
        user.LastUpdate = value;
      }
    }

    public Guid UserId
    {
      get
      {
        return user.UserId;
      }
      set
      {
        user.UserId = value;
      }
    }

    public string LogonName
    {
      get
      {
        return user.LogonName;
      }
      set
      {
        user.LogonName = value;
      }
    }

    public UserRights Rights
    {
      get
      {
        return user.Rights;
      }
      set
      {
        user.Rights = value;
      }
    }

    public bool DefaultIsOvertimeCut
    {
      get
      {
        return user.DefaultIsOvertimeCut;
      }
      set
      {
        user.DefaultIsOvertimeCut = value;
      }
    }

    public bool DefaultIsOvertimePaid
    {
      get
      {
        return user.DefaultIsOvertimePaid;
      }
      set
      {
        user.DefaultIsOvertimePaid = value;
      }
    }

    public DateTime DefaultBeginOfWork
    {
      get
      {
        return user.DefaultBeginOfWork;
      }
      set
      {
        user.DefaultBeginOfWork = value;
      }
    }

    public bool SelfEmployed
    {
      get
      {
        return user.SelfEmployed;
      }
      set
      {
        user.SelfEmployed = value;
      }
    }

    public bool Employed
    {
      get
      {
        return user.Employed;
      }
      set
      {
        user.Employed = value;
      }
    }

    /// <summary>
    /// PreviousOvertime and PreviousSickdays are the user's values and are separate from the
    /// PreviousMonth values that this class stores itself.
    /// </summary>
    public double PreviousOvertime
    {
      get
      {
        return user.PreviousOvertime;
      }
      set
      {
        user.PreviousOvertime = value;
      }
    }

    public double PreviousSickdays
    {
      get
      {
        return user.PreviousSickdays;
      }
      set
      {
        user.PreviousSickdays = value;
      }
    }

    public string UserName
    {
      get
      {
        return user.UserName;
      }
      set
      {
        user.UserName = value;
      }
    }

    public string SaveAsName
    {
      get
      {
        return user.SaveAsName;
      }
    }

    public double DefaultChargingJourneyTime
    {
      get
      {
        return user.DefaultChargingJourneyTime;
      }
      set
      {
        user.DefaultChargingJourneyTime = value;
      }
    }

    /// <summary>
    /// The user's default district, country, vacation and limits are passed through here; the
    /// summary's own values of the same kinds appear further down.
    /// </summary>
    public Guid DefaultDistrictId
    {
      get
      {
        return user.DefaultDistrictId;
      }
      set
      {
        user.DefaultDistrictId = value;
      }
    }

    public Guid DefaultCountryId
    {
      get
      {
        return user.DefaultCountryId;
      }
      set
      {
        user.DefaultCountryId = value;
      }
    }

    public int DefaultAnnualVacation
    {
      get
      {
        return user.DefaultAnnualVacation;
      }
      set
      {
        user.DefaultAnnualVacation = value;
      }
    }

    public double DefaultMaximumOvertime
    {
      get
      {
        return user.DefaultMaximumOvertime;
      }
      set
      {
        user.DefaultMaximumOvertime = value;
      }
    }

    public double DefaultRemainingLeaveAsDays
    {
      get
      {
        return user.DefaultRemainingLeaveAsDays;
      }
      set
      {
        user.DefaultRemainingLeaveAsDays = value;
      }
    }

    public string Md5PassHash
    {
      get
      {
        return user.Md5PassHash;
      }
      set
      {
        user.Md5PassHash = value;
      }
    }

    /// <summary>
    /// These explicit interface members are visible only when the object is used as IUser, so code
    /// using the ReportSummary type directly does not see the user's work models, default schedule
    /// or settings.
    /// </summary>
    System.Collections.Generic.List<IWorkModel> IUser.WorkModels
    {
      get
      {
        return user.WorkModels;
      }
      set
      {
        user.WorkModels = value;
      }
    }

    IWorkModel IUser.DefaultWorkModel
    {
      get
      {
        return user.DefaultWorkModel;
      }
      set
      {
        user.DefaultWorkModel = value;
      }
    }

    INorneRexSettings IUser.WatcherSettings
    {
      get
      {
        return user.WatcherSettings;
      }
      set
      {
        user.WatcherSettings = value;
      }
    }

    ITpClientSettings IUser.ClientSettings
    {
      get
      {
        return user.ClientSettings;
      }
      set
      {
        user.ClientSettings = value;
      }
    }

    public DateTime LastSyncTime
    {
      get
      {
        return user.LastSyncTime;
      }
      set
      {
        user.LastSyncTime = value;
      }
    }

    /// <summary>
    /// Month and Year identify the summarised period and come from the summary, not from the user.
    /// </summary>
    public int Month
    {
      get
      {
        return summary.Month;
      }
      set
      {
        summary.Month = value;
      }
    }

    public int Year
    {
      get
      {
        return summary.Year;
      }
      set
      {
        summary.Year = value;
      }
    }

    /// <summary>
    /// The period totals from here to RemainingLeaveAsDays all read and write the summary, so a
    /// report shows what the summary holds and nothing is recalculated.
    /// </summary>
    public double EstimatedWorktime
    {
      get
      {
        return summary.EstimatedWorktime;
      }
      set
      {
        summary.EstimatedWorktime = value;
      }
    }

    public double Overtime
    {
      get
      {
        return summary.Overtime;
      }
      set
      {
        summary.Overtime = value;
      }
    }

    public double Breaktime
    {
      get
      {
        return summary.Breaktime;
      }
      set
      {
        summary.Breaktime = value;
      }
    }

    public double Drivetime
    {
      get
      {
        return summary.Drivetime;
      }
      set
      {
        summary.Drivetime = value;
      }
    }

    public double Sparetime
    {
      get
      {
        return summary.Sparetime;
      }
      set
      {
        summary.Sparetime = value;
      }
    }

    public double Worktime
    {
      get
      {
        return summary.Worktime;
      }
      set
      {
        summary.Worktime = value;
      }
    }

    public double TakenOvertime
    {
      get
      {
        return summary.TakenOvertime;
      }
      set
      {
        summary.TakenOvertime = value;
      }
    }

    public double Leave
    {
      get
      {
        return summary.Leave;
      }
      set
      {
        summary.Leave = value;
      }
    }

    /// <summary>
    /// The summary supplies leave and sickness in two forms, a plain value and an AsDays value; no
    /// conversion between the two happens here.
    /// </summary>
    public double LeaveAsDays
    {
      get
      {
        return summary.LeaveAsDays;
      }
      set
      {
        summary.LeaveAsDays = value;
      }
    }

    public double Sick
    {
      get
      {
        return summary.Sick;
      }
      set
      {
        summary.Sick = value;
      }
    }

    public double SickAsDays
    {
      get
      {
        return summary.SickAsDays;
      }
      set
      {
        summary.SickAsDays = value;
      }
    }

    public double SickAsDaysInYear
    {
      get
      {
        return summary.SickAsDaysInYear;
      }
      set
      {
        summary.SickAsDaysInYear = value;
      }
    }

    public double TotalOvertime
    {
      get
      {
        return summary.TotalOvertime;
      }
      set
      {
        summary.TotalOvertime = value;
      }
    }

    /// <summary>
    /// Writes go to the summary, so setting Locked here changes the wrapped summary's locked state.
    /// </summary>
    public bool Locked
    {
      get
      {
        return summary.Locked;
      }
      set
      {
        summary.Locked = value;
      }
    }

    /// <summary>
    /// The until-date totals can be reached only through ISummary, like the other explicit members.
    /// </summary>
    double ISummary.WorktimeUntilDate
    {
      get
      {
        return summary.WorktimeUntilDate;
      }
      set
      {
        summary.WorktimeUntilDate = value;
      }
    }

    double ISummary.OvertimeUntilDate
    {
      get
      {
        return summary.OvertimeUntilDate;
      }
      set
      {
        summary.OvertimeUntilDate = value;
      }
    }

    double ISummary.EstimatedWorktimeUntilDate
    {
      get
      {
        return summary.EstimatedWorktimeUntilDate;
      }
      set
      {
        summary.EstimatedWorktimeUntilDate = value;
      }
    }

    double ISummary.TotalOvertimeUntilDate
    {
      get
      {
        return summary.TotalOvertimeUntilDate;
      }
      set
      {
        summary.TotalOvertimeUntilDate = value;
      }
    }

    /// <summary>
    /// Read-only: the period date is taken from the summary, whereas ReportDailySummary declares
    /// its own Date that reads the day instead.
    /// </summary>
    public DateTime Date
    {
      get
      {
        return summary.Date;
      }
    }

    public OvertimeCutMode OvertimeCutMode
    {
      get
      {
        return summary.OvertimeCutMode;
      }
      set
      {
        summary.OvertimeCutMode = value;
      }
    }

    /// <summary>
    /// The default mode comes from the user, while OvertimeCutMode above is the summary's own
    /// value, so the two can differ.
    /// </summary>
    public OvertimeCutMode DefaultOvertimeCutMode
    {
      get
      {
        return user.DefaultOvertimeCutMode;
      }
      set
      {
        user.DefaultOvertimeCutMode = value;
      }
    }

    public bool IsOvertimePaid
    {
      get
      {
        return summary.IsOvertimePaid;
      }
      set
      {
        summary.IsOvertimePaid = value;
      }
    }

    public bool IsOvertimeCut
    {
      get
      {
        return summary.IsOvertimeCut;
      }
      set
      {
        summary.IsOvertimeCut = value;
      }
    }

    public double PaidOvertime
    {
      get
      {
        return summary.PaidOvertime;
      }
      set
      {
        summary.PaidOvertime = value;
      }
    }

    public double RemainingLeaveAsDaysInYear
    {
      get
      {
        return summary.RemainingLeaveAsDaysInYear;
      }
      set
      {
        summary.RemainingLeaveAsDaysInYear = value;
      }
    }

    public double LeaveAsDaysInYear
    {
      get
      {
        return summary.LeaveAsDaysInYear;
      }
      set
      {
        summary.LeaveAsDaysInYear = value;
      }
    }

    public double ChargingJourneyTime
    {
      get
      {
        return summary.ChargingJourneyTime;
      }
      set
      {
        summary.ChargingJourneyTime = value;
      }
    }

    /// <summary>
    /// DistrictId and CountryId are the summary's values and can differ both from the user's
    /// defaults and from the country and district objects passed in, because nothing here links
    /// them.
    /// </summary>
    public Guid DistrictId
    {
      get
      {
        return summary.DistrictId;
      }
      set
      {
        summary.DistrictId = value;
      }
    }

    public Guid CountryId
    {
      get
      {
        return summary.CountryId;
      }
      set
      {
        summary.CountryId = value;
      }
    }

    public int AnnualVacation
    {
      get
      {
        return summary.AnnualVacation;
      }
      set
      {
        summary.AnnualVacation = value;
      }
    }

    public double MaximumOvertime
    {
      get
      {
        return summary.MaximumOvertime;
      }
      set
      {
        summary.MaximumOvertime = value;
      }
    }

    public double RemainingLeaveAsDays
    {
      get
      {
        return summary.RemainingLeaveAsDays;
      }
      set
      {
        summary.RemainingLeaveAsDays = value;
      }
    }

    /// <summary>
    /// OrgLocked and LockingChanged are explicit ISummary members; ResetLockingChange below is
    /// public and only forwards, so any clearing it does happens in the wrapped summary.
    /// </summary>
    bool? ISummary.OrgLocked
    {
      get
      {
        return summary.OrgLocked;
      }
      set
      {
        summary.OrgLocked = value;
      }
    }

    bool ISummary.LockingChanged
    {
      get
      {
        return summary.LockingChanged;
      }
    }

    public void ResetLockingChange()
    {
      summary.ResetLockingChange();
    }

    #endregion

    #region user exposure override

    /// <summary>
    /// The explicit IUser.UserId forwards to the public UserId, which forwards to the user, so both
    /// paths read and write the same value.
    /// </summary>
    Guid IUser.UserId
    {
      get
      {
        return UserId;
      }
      set
      {
        UserId = value;
      }
    }

    #endregion

    #region My Attributes

    /// <summary>
    /// Plain stored values, set from the country and district names in the constructor; callers can
    /// overwrite them without touching the country or district objects.
    /// </summary>
    public string CountryName
    {
      get { return countryName; }
      set { countryName = value; }
    }

    public string DistrictName
    {
      get { return districtName; }
      set { districtName = value; }
    }

    public double PreviousMonthOvertime
    {
      get { return previousMonthOvertime; }
      set { previousMonthOvertime = value; }
    }

    public double PreviousMonthSickAsDays
    {
      get { return previousMonthSickAsDays; }
      set { previousMonthSickAsDays = value; }
    }

    public double PreviousMonthRemainingLeaveAsDays
    {
      get { return previousMonthRemainingLeaveAsDays; }
      set { previousMonthRemainingLeaveAsDays = value; }
    }

    /// <summary>
    /// Expose the wrapped objects as given, so that a derived summary can be rebuilt from them;
    /// User returns this instance's stub when no user was passed.
    /// </summary>
    public ISummary Summary
    {
      get { return summary; }
    }

    public IUser User
    {
      get { return user; }
    }

    /// <summary>
    /// Country and District can be null, in which case CountryName and DistrictName start as empty
    /// strings.
    /// </summary>
    public ICountry Country
    {
      get { return country; }
    }

    public IDistrict District
    {
      get { return district; }
    }

    #endregion

    #region IWorkmodel exposure

    /// <summary>
    /// DisplayName is read-only here; this member and all the schedule members below need a
    /// non-null work schedule.
    /// </summary>
    public string DisplayName
    {
      get { return workModel.DisplayName; }
    }

    /// <summary>
    /// Writes change the wrapped schedule object that was passed to the constructor.
    /// </summary>
    public DateTime ValidSince
    {
      get
      {
        return workModel.ValidSince;
      }
      set
      {
        workModel.ValidSince = value;
      }
    }

    public int WorkdaysPerWeek
    {
      get
      {
        return workModel.WorkdaysPerWeek;
      }
      set
      {
        workModel.WorkdaysPerWeek = value;
      }
    }

    public double HoursPerWeek
    {
      get
      {
        return workModel.HoursPerWeek;
      }
      set
      {
        workModel.HoursPerWeek = value;
      }
    }

    /// <summary>
    /// Each weekday returns what the schedule holds for that day, and setting one replaces that day
    /// in the wrapped schedule.
    /// </summary>
    public IWorkday Monday
    {
      get
      {
        return workModel.Monday;
      }
      set
      {
        workModel.Monday = value;
      }
    }

    public IWorkday Tuesday
    {
      get
      {
        return workModel.Tuesday;
      }
      set
      {
        workModel.Tuesday = value;
      }
    }

    public IWorkday Wednesday
    {
      get
      {
        return workModel.Wednesday;
      }
      set
      {
        workModel.Wednesday = value;
      }
    }

    public IWorkday Thursday
    {
      get
      {
        return workModel.Thursday;
      }
      set
      {
        workModel.Thursday = value;
      }
    }

    public IWorkday Friday
    {
      get
      {
        return workModel.Friday;
      }
      set
      {
        workModel.Friday = value;
      }
    }

    public IWorkday Saturday
    {
      get
      {
        return workModel.Saturday;
      }
      set
      {
        workModel.Saturday = value;
      }
    }

    public IWorkday Sunday
    {
      get
      {
        return workModel.Sunday;
      }
      set
      {
        workModel.Sunday = value;
      }
    }

    /// <summary>
    /// Each weekday flag and estimated time reads one field from that day's IWorkday, giving
    /// reports a direct property per day; each needs the schedule to return a workday for that day.
    /// </summary>
    public bool SundayHasToWork
    {
      get
      {
        return Sunday.HasToWork;
      }
    }

    public double SundayEstimatedWorkTime
    {
      get
      {
        return Sunday.EstimatedWorkTime;
      }
    }

    public bool MondayHasToWork
    {
      get
      {
        return Monday.HasToWork;
      }
    }

    public double MondayEstimatedWorkTime
    {
      get
      {
        return Monday.EstimatedWorkTime;
      }
    }

    public bool TuesdayHasToWork
    {
      get
      {
        return Tuesday.HasToWork;
      }
    }

    public double TuesdayEstimatedWorkTime
    {
      get
      {
        return Tuesday.EstimatedWorkTime;
      }
    }

    public bool WednesdayHasToWork
    {
      get
      {
        return Wednesday.HasToWork;
      }
    }

    public double WednesdayEstimatedWorkTime
    {
      get
      {
        return Wednesday.EstimatedWorkTime;
      }
    }

    public bool ThursdayHasToWork
    {
      get
      {
        return Thursday.HasToWork;
      }
    }

    public double ThursdayEstimatedWorkTime
    {
      get
      {
        return Thursday.EstimatedWorkTime;
      }
    }

    public bool FridayHasToWork
    {
      get
      {
        return Friday.HasToWork;
      }
    }

    public double FridayEstimatedWorkTime
    {
      get
      {
        return Friday.EstimatedWorkTime;
      }
    }

    public bool SaturdayHasToWork
    {
      get
      {
        return Saturday.HasToWork;
      }
    }

    public double SaturdayEstimatedWorkTime
    {
      get
      {
        return Saturday.EstimatedWorkTime;
      }
    }

    #endregion
  }
}
