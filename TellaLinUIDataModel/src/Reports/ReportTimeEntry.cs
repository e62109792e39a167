/*
 * Presents one time entry together with its user, project and workday as a single flat object for
 * reports, implementing each of their interfaces by forwarding most reads and writes to the four
 * wrapped objects. A missing user, project or workday is replaced by a shared stub, while the
 * entry itself is used as given. DateTime getters pass through Strip, so readers see no
 * millisecond part. Hourly price and maximum working time prefer a per-user setting found on the
 * project, and NetAmount and GrossAmount build on that price. Instances sort by logon time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrilaVia.Utils;
using TellaLin.Dao.Core;
using TellaLin.Dao.Projects;
using TellaLin.Dao.Settings;
using TellaLin.Dao.TimeEntries;
using TellaLin.Dao.Users;

namespace TellaLin.UIDataModel.Reports
{
    /// <summary>
    /// Setters act on the wrapped objects themselves; only the task list and the viewing system are
    /// held in this class. When a stub stands in, every instance built without that part shares the
    /// one stub object, so a setter called on one of them reaches the same stub.
    /// </summary>
    [Serializable]
    public class ReportTimeEntry : ITimeEntry, IComparable<ITimeEntry>, ITimeEntryEssentials, IUser, IProject, IAuditEntity, IWorkday, IEntity
    {
        /// <summary>
        /// This field is never replaced by a stub. With a null entry, every member that reads it
        /// throws NullReferenceException, and so do MaxWorkingTime and PricePerHour once the
        /// project has relations, because their lookup reads UserId from the entry.
        /// </summary>
        private readonly ITimeEntry entry;
        private readonly IUser user;
        private readonly IProject project;
        private readonly IWorkday workday;
        private ViewingSystem viewingSystem;
        /// <summary>
        /// Belongs to this wrapper, not to the project; each instance starts with its own empty
        /// list, and TaskList hands out this same reference or replaces it.
        /// </summary>
        private List<ITask> taskList = new List<ITask>();

        /// <summary>
        /// Leaves all four wrapped references null, so on such an instance only members that read
        /// none of them, such as TaskList, ViewingSystem, IsNew and the IEntity Id getter, return
        /// without throwing.
        /// </summary>
        public ReportTimeEntry()
        {
        }

        /// <summary>
        /// Subtracts the millisecond component and keeps everything else, including Kind and any
        /// ticks below one millisecond; for example 08:15:30.250 comes back as 08:15:30.000. A
        /// value with zero milliseconds is returned unchanged, so MinValue cannot underflow here.
        /// </summary>
        private DateTime Strip(DateTime value)
        {
            return value.AddMilliseconds(-value.Millisecond);
        }

        /// <summary>
        /// These are static, so one stub of each kind stands in for a missing part in every
        /// instance, and the forwarding members never dereference a null user, project or workday
        /// field.
        /// </summary>
        private static readonly IUser emptyUser = new UserStub();
        private static readonly IProject emptyProject = new ProjectStub();
        private static readonly IWorkday emptyWorkday = new WorkdayStub();

        /// <summary>
        /// Stores sourceEntry as given but substitutes the shared stubs for a null user, project or
        /// workday; no argument is checked otherwise.
        /// </summary>
        public ReportTimeEntry(ITimeEntry sourceEntry, IUser sourceUser, IProject sourceProject, IWorkday sourceWorkday, ViewingSystem viewingSystemParameter)
        {
            entry = sourceEntry;
            user = sourceUser ?? emptyUser;
            project = sourceProject ?? emptyProject;
            workday = sourceWorkday ?? emptyWorkday;
            ViewingSystem = viewingSystemParameter;
        }

        /// <summary>
        /// WorkTime100 times PricePerHour, where the price may be the per-user one rather than the
        /// project's; for example WorkTime100 7.5 and a price of 80 give 600.
        /// </summary>
        public double NetAmount
        {
            get { return WorkTime100 * PricePerHour; }
        }

        /// <summary>
        /// Adds Vat as a percentage of NetAmount; with NetAmount 600 and Vat 19 the result is 600 *
        /// 1.19 = 714. Vat is a double, so 19 / 100 is 0.19 rather than an integer 0.
        /// </summary>
        public double GrossAmount
        {
            get { return NetAmount * (1 + Vat / 100); }
        }

        #region IUser implementation

        public string LogonName
        {
            get { return user.LogonName; }
            set { user.LogonName = value; }
        }

        public UserRights Rights
        {
            get { return user.Rights; }
            set { user.Rights = value; }
        }

        public OvertimeCutMode DefaultOvertimeCutMode
        {
            get { return user.DefaultOvertimeCutMode; }
            set { user.DefaultOvertimeCutMode = value; }
        }

        public bool DefaultIsOvertimeCut
        {
            get { return user.DefaultIsOvertimeCut; }
            set { user.DefaultIsOvertimeCut = value; }
        }

        public bool DefaultIsOvertimePaid
        {
            get { return user.DefaultIsOvertimePaid; }
            set { user.DefaultIsOvertimePaid = value; }
        }

        /// <summary>
        /// Like every DateTime getter that calls Strip, the setter stores the value with its
        /// milliseconds, so a value written and read back can differ by less than one second.
        /// </summary>
        public DateTime DefaultBeginOfWork
        {
            get { return Strip(user.DefaultBeginOfWork); }
            set { user.DefaultBeginOfWork = value; }
        }

        public bool SelfEmployed
        {
            get { return user.SelfEmployed; }
            set { user.SelfEmployed = value; }
        }

        public bool Employed
        {
            get { return user.Employed; }
            set { user.Employed = value; }
        }

        public double PreviousOvertime
        {
            get { return user.PreviousOvertime; }
            set { user.PreviousOvertime = value; }
        }

        public double PreviousSickdays
        {
            get { return user.PreviousSickdays; }
            set { user.PreviousSickdays = value; }
        }

        public string UserName
        {
            get { return user.UserName; }
            set { user.UserName = value; }
        }

        public string SaveAsName
        {
            get { return user.SaveAsName; }
        }

        public double DefaultChargingJourneyTime
        {
            get { return user.DefaultChargingJourneyTime; }
            set { user.DefaultChargingJourneyTime = value; }
        }

        public Guid DefaultDistrictId
        {
            get { return user.DefaultDistrictId; }
            set { user.DefaultDistrictId = value; }
        }

        public Guid DefaultCountryId
        {
            get { return user.DefaultCountryId; }
            set { user.DefaultCountryId = value; }
        }

        public int DefaultAnnualVacation
        {
            get { return user.DefaultAnnualVacation; }
            set { user.DefaultAnnualVacation = value; }
        }

        public double DefaultMaximumOvertime
        {
            get { return user.DefaultMaximumOvertime; }
            set { user.DefaultMaximumOvertime = value; }
        }

        public double DefaultRemainingLeaveAsDays
        {
            get { return user.DefaultRemainingLeaveAsDays; }
            set { user.DefaultRemainingLeaveAsDays = value; }
        }

        public string Md5PassHash
        {
            get { return user.Md5PassHash; }
            set { user.Md5PassHash = value; }
        }

        public List<IWorkModel> WorkModels
        {
            get { return user.WorkModels; }
            set { user.WorkModels = value; }
        }

        public IWorkModel DefaultWorkModel
        {
            get { return user.DefaultWorkModel; }
            set { user.DefaultWorkModel = value; }
        }

        public INorneRexSettings WatcherSettings
        {
            get { return user.WatcherSettings; }
            set { user.WatcherSettings = value; }
        }

        public ITpClientSettings ClientSettings
        {
            get { return user.ClientSettings; }
            set { user.ClientSettings = value; }
        }

        public DateTime LastSyncTime
        {
            get { return user.LastSyncTime; }
            set { user.LastSyncTime = value; }
        }

        #endregion

        #region IProject implementation

        public string ProjectName
        {
            get { return project.ProjectName; }
            set { project.ProjectName = value; }
        }

        public bool IsProjectDeleted
        {
            get { return project.IsProjectDeleted; }
            set { project.IsProjectDeleted = value; }
        }

        public bool IsProjectTimeLimited
        {
            get { return project.IsProjectTimeLimited; }
        }

        public DateTime StartDate
        {
            get { return Strip(project.StartDate); }
            set { project.StartDate = value; }
        }

        public DateTime EndDate
        {
            get { return Strip(project.EndDate); }
            set { project.EndDate = value; }
        }

        /// <summary>
        /// Not forwarded to the project: reads and writes this wrapper's own list, and a null
        /// assigned here is returned as null.
        /// </summary>
        public List<ITask> TaskList
        {
            get { return taskList; }
            set { taskList = value; }
        }

        public bool IsAccessRestricted
        {
            get { return project.IsAccessRestricted; }
            set { project.IsAccessRestricted = value; }
        }

        public List<IProjectUserRelation> UserRelations
        {
            get { return project.UserRelations; }
            set { project.UserRelations = value; }
        }

        /// <summary>
        /// Prefers a limit set for this entry's user on the project over the project-wide one.
        /// Having no relation list, no relation whose UserId matches, or a relation with no limit
        /// each falls back to project.MaxWorkingTime. For example, a project limit of 40 and a user
        /// relation of 20 give 20; a user relation of null gives 40.
        /// </summary>
        public double? MaxWorkingTime
        {
            get
            {
                if (project.UserRelations == null)
                {
                    return project.MaxWorkingTime;
                }
                // Takes the first relation matching UserId from the entry; further relations for
                // the same user are ignored, and a null item in the list throws
                // NullReferenceException.
                var relation = project.UserRelations.Where(r => r.UserId == UserId).FirstOrDefault();
                if (relation == null)
                {
                    return project.MaxWorkingTime;
                }
                if (relation.MaxWorkingTime == null)
                {
                    return project.MaxWorkingTime;
                }
                // Reached only when the value is present, so the 0.0 default is never used.
                return relation.MaxWorkingTime.GetValueOrDefault(0.0);
            }
            // Sets only the project-wide limit; a per-user limit still wins on the next read, so
            // the getter may not return what was set.
            set { project.MaxWorkingTime = value; }
        }

        public string Currency
        {
            get { return project.Currency; }
            set { project.Currency = value; }
        }

        /// <summary>
        /// Uses the same lookup order as MaxWorkingTime: a per-user price on the project wins,
        /// otherwise the project price applies. For example, a project price of 80 with a user
        /// relation of 95 gives 95; NetAmount and GrossAmount use whichever wins.
        /// </summary>
        public double PricePerHour
        {
            get
            {
                if (project.UserRelations == null)
                {
                    return project.PricePerHour;
                }
                var relation = project.UserRelations.Where(r => r.UserId == UserId).FirstOrDefault();
                if (relation == null)
                {
                    return project.PricePerHour;
                }
                if (relation.PricePerHour == null)
                {
                    return project.PricePerHour;
                }
                return relation.PricePerHour.GetValueOrDefault(0.0);
            }
            // Writes the project-wide price only, so a per-user price keeps overriding it on
            // reads.
            set { project.PricePerHour = value; }
        }

        public double Vat
        {
            get { return project.Vat; }
            set { project.Vat = value; }
        }

        /// <summary>
        /// Both colour members sit among the project members but read and write the time entry.
        /// </summary>
        public long TextColor
        {
            get { return entry.TextColor; }
            set { entry.TextColor = value; }
        }

        public long BackgroundColor
        {
            get { return entry.BackgroundColor; }
            set { entry.BackgroundColor = value; }
        }

        public string ProjectDescription
        {
            get { return project.ProjectDescription; }
            set { project.ProjectDescription = value; }
        }

        #endregion

        #region ITimeEntry implementation

        /// <summary>
        /// Read-only identity of the wrapped entry; the IEntity Id of this wrapper does not expose
        /// it.
        /// </summary>
        public Guid TimeEntryId
        {
            get { return entry.TimeEntryId; }
        }

        /// <summary>
        /// Also the key for the per-user lookups in MaxWorkingTime and PricePerHour, so changing it
        /// changes which relation those getters pick.
        /// </summary>
        public Guid UserId
        {
            get { return entry.UserId; }
            set { entry.UserId = value; }
        }

        public DateTime LogonTime
        {
            get { return Strip(entry.LogonTime); }
            set { entry.LogonTime = value; }
        }

        public double LogonTime100
        {
            get { return entry.LogonTime100; }
        }

        public DateTime LogoffTime
        {
            get { return Strip(entry.LogoffTime); }
            set { entry.LogoffTime = value; }
        }

        public double LogoffTime100
        {
            get { return entry.LogoffTime100; }
        }

        public string Description
        {
            get { return entry.Description; }
            set { entry.Description = value; }
        }

        public TimeEntryType Usage
        {
            get { return entry.Usage; }
            set { entry.Usage = value; }
        }

        public bool IsWorkTime
        {
            get { return entry.IsWorkTime; }
        }

        public bool IsTakeOvertime
        {
            get { return entry.IsTakeOvertime; }
        }

        public bool IsBankHoliday
        {
            get { return entry.IsBankHoliday; }
        }

        public bool IsSickness
        {
            get { return entry.IsSickness; }
        }

        public bool IsLeave
        {
            get { return entry.IsLeave; }
        }

        public bool IsDrivingTime
        {
            get { return entry.IsDrivingTime; }
        }

        public double BreakTime100
        {
            get { return entry.BreakTime100; }
            set { entry.BreakTime100 = value; }
        }

        /// <summary>
        /// Public DateTime form of the entry's break; the double-valued IWorkday.BreakTime further
        /// down belongs to the workday instead.
        /// </summary>
        public DateTime BreakTime
        {
            get { return Strip(entry.BreakTime); }
        }

        public DateTime LogonDate
        {
            get { return Strip(entry.LogonDate); }
        }

        public DateTime LogoffDate
        {
            get { return Strip(entry.LogoffDate); }
        }

        public double Duration100
        {
            get { return entry.Duration100; }
        }

        public TimeSpan DurationTimeSpan
        {
            get { return entry.DurationTimeSpan; }
        }

        public double DurationAsDay
        {
            get { return entry.DurationAsDay; }
            set { entry.DurationAsDay = value; }
        }

        public double WorkTime100
        {
            get { return entry.WorkTime100; }
            set { entry.WorkTime100 = value; }
        }

        public double LeaveAsDays
        {
            get { return entry.LeaveAsDays; }
        }

        public double Leave100
        {
            get { return entry.Leave100; }
        }

        public TimeSpan Leave
        {
            get { return entry.Leave; }
        }

        public double SickAsDays
        {
            get { return entry.SickAsDays; }
        }

        public double Sick100
        {
            get { return entry.Sick100; }
        }

        public TimeSpan Sick
        {
            get { return entry.Sick; }
        }

        public double DrivingTimeAsDays
        {
            get { return entry.DrivingTimeAsDays; }
        }

        public double DrivingTime100
        {
            get { return entry.DrivingTime100; }
        }

        public TimeSpan DrivingTime
        {
            get { return entry.DrivingTime; }
        }

        public double TakenOvertimeAsDays
        {
            get { return entry.TakenOvertimeAsDays; }
        }

        public double TakenOvertime100
        {
            get { return entry.TakenOvertime100; }
        }

        public TimeSpan TakenOvertime
        {
            get { return entry.TakenOvertime; }
        }

        public TimeSpan Worktime
        {
            get { return entry.Worktime; }
        }

        /// <summary>
        /// Adds Worktime to today's local midnight, so 7 h 30 min gives today at 07:30; a Worktime
        /// of 24 hours or more lands on a later date.
        /// </summary>
        public DateTime WorktimeAsDateTime
        {
            get { return Strip(DateTime.Today.Add(Worktime)); }
        }

        public bool IsPaid
        {
            get { return entry.IsPaid; }
            set { entry.IsPaid = value; }
        }

        public int Days
        {
            get { return entry.Days; }
        }

        public bool IsVirtual
        {
            get { return entry.IsVirtual; }
            set { entry.IsVirtual = value; }
        }

        public Guid ProjectId
        {
            get { return entry.ProjectId; }
            set { entry.ProjectId = value; }
        }

        public Guid TaskId
        {
            get { return entry.TaskId; }
            set { entry.TaskId = value; }
        }

        public string TaskName
        {
            get { return entry.TaskName; }
            set { entry.TaskName = value; }
        }

        /// <summary>
        /// Reads the current LogonTime through its stripping getter, lets TimeHelper.MergeDateTime
        /// combine it with logonDate, and writes the result through the LogonTime setter into the
        /// entry.
        /// </summary>
        public void SetLogonDate(DateTime logonDate)
        {
            LogonTime = TimeHelper.MergeDateTime(logonDate, LogonTime);
        }

        /// <summary>
        /// Same steps as SetLogonDate, applied to LogoffTime.
        /// </summary>
        public void SetLogoffDate(DateTime logoffDate)
        {
            LogoffTime = TimeHelper.MergeDateTime(logoffDate, LogoffTime);
        }

        #endregion

        #region IWorkday implementation

        public bool HasToWork
        {
            get { return workday.HasToWork; }
            set { workday.HasToWork = value; }
        }

        /// <summary>
        /// Reachable only through an IWorkday reference; forwards to the workday, not to the entry
        /// whose work time Worktime and WorkTime100 expose.
        /// </summary>
        double IWorkday.WorkTime
        {
            get { return workday.WorkTime; }
            set { workday.WorkTime = value; }
        }

        public bool IsTimeFrameDefined
        {
            get { return workday.IsTimeFrameDefined; }
            set { workday.IsTimeFrameDefined = value; }
        }

        public DateTime BeginOfWork
        {
            get { return Strip(workday.BeginOfWork); }
            set { workday.BeginOfWork = value; }
        }

        public DateTime EndOfWork
        {
            get { return Strip(workday.EndOfWork); }
            set { workday.EndOfWork = value; }
        }

        public bool IsBreakDefined
        {
            get { return workday.IsBreakDefined; }
            set { workday.IsBreakDefined = value; }
        }

        /// <summary>
        /// Must be explicit because the public BreakTime already returns the entry's break as a
        /// DateTime; callers get this double from the workday only via an IWorkday reference.
        /// </summary>
        double IWorkday.BreakTime
        {
            get { return workday.BreakTime; }
            set { workday.BreakTime = value; }
        }

        public double ForceBreakAbove
        {
            get { return workday.ForceBreakAbove; }
            set { workday.ForceBreakAbove = value; }
        }

        public bool IsExtendedBreakDefined
        {
            get { return workday.IsExtendedBreakDefined; }
            set { workday.IsExtendedBreakDefined = value; }
        }

        public double ExtendedBreakTime
        {
            get { return workday.ExtendedBreakTime; }
            set { workday.ExtendedBreakTime = value; }
        }

        public double ForceExtendedBreakAbove
        {
            get { return workday.ForceExtendedBreakAbove; }
            set { workday.ForceExtendedBreakAbove = value; }
        }

        public double EstimatedWorkTime
        {
            get { return workday.EstimatedWorkTime; }
        }

        public double EstimatedBreakTime
        {
            get { return workday.EstimatedBreakTime; }
        }

        #endregion

        #region IEntity implementation

        /// <summary>
        /// Always Guid.Empty, so every instance looks alike by this Id, and setting it throws
        /// NotImplementedException; the entry's own identity is TimeEntryId.
        /// </summary>
        Guid IEntity.Id
        {
            get { return Guid.Empty; }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Always false; setting it throws NotImplementedException.
        /// </summary>
        public bool IsNew
        {
            get { return false; }
            set { throw new NotImplementedException(); }
        }

        #endregion

        #region IAuditEntity implementation

        /// <summary>
        /// All four audit members throw NotImplementedException on both get and set, so audit data
        /// cannot be read through an IAuditEntity reference to this class.
        /// </summary>
        Guid IAuditEntity.CreatedBy
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        DateTime IAuditEntity.Created
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        Guid IAuditEntity.LastUpdateBy
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        DateTime IAuditEntity.LastUpdate
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        #endregion

        #region ViewingSystem implementation

        /// <summary>
        /// Held in this class, not forwarded; the constructor sets it from its last argument.
        /// </summary>
        public ViewingSystem ViewingSystem
        {
            get { return viewingSystem; }
            set { viewingSystem = value; }
        }

        #endregion

        /// <summary>
        /// Gives ascending order by logon time. This side reads the stripped LogonTime, the other
        /// side whatever its own LogonTime returns, and a null other throws NullReferenceException.
        /// </summary>
        public int CompareTo(ITimeEntry other)
        {
            return LogonTime.CompareTo(other.LogonTime);
        }
    }
}
