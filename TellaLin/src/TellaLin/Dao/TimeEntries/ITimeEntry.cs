/*
 * Describes a recorded time entry in two layers. ITimeEntryEssentials carries the fields needed to
 * create an entry, and ITimeEntry redeclares them with new and adds the id, read-only values
 * derived from logon and logoff, the same time given per entry type in days, with a 100 suffix and
 * as a TimeSpan, plus names and colors for display.
 */
using System;
using TellaLin.Dao.Core;

namespace TellaLin.Dao.TimeEntries
{
    [Serializable]
    public enum TimeEntryType
    {
        /// <summary>
        /// Six of these types have a matching Is* property on ITimeEntry; OfficialBankHoliday and
        /// Weekend have none.
        /// </summary>
        WorkTime = 0,
        DrivingTime = 1,
        Leave = 2,
        Sickness = 3,
        TakeOvertime = 4,
        BankHoliday = 5,
        OfficialBankHoliday = 6, 
        Weekend = 7
    }

    public interface ITimeEntry : IAuditEntity, IComparable<ITimeEntry>, ITimeEntryEssentials
    {
        Guid TimeEntryId { get; }

        /// <summary>
        /// new hides the same-named member of ITimeEntryEssentials; one public property on an
        /// implementing class satisfies both declarations.
        /// </summary>
        new Guid UserId { get; set; }
        new Guid ProjectId { get; set; }
        new Guid TaskId { get; set; }
        new string Description { get; set; }
        new bool IsPaid { get; set; }

        #region Support for .. WorkTime
        double WorkTime100 { get; set; }
        #endregion

        #region Logon Properties
        new DateTime LogonTime { get; set; }
        double LogonTime100 { get; }
        /// <summary>
        /// LogonDate has no setter, so SetLogonDate is the only member here that changes it;
        /// LogoffDate and SetLogoffDate work the same way.
        /// </summary>
        DateTime LogonDate { get; }
        #endregion

        #region Logoff Properties
        new DateTime LogoffTime { get; set; }
        double LogoffTime100 { get; }
        DateTime LogoffDate { get; }
        #endregion //End of Logoff Properties

        new TimeEntryType Usage { get; set; }

        #region Worktime Properties
        bool IsWorkTime { get; }
        bool IsTakeOvertime { get; }
        bool IsBankHoliday { get; }
        bool IsSickness { get; }
        bool IsLeave { get; }
        bool IsDrivingTime { get; }
        #endregion // End of WorkTime Properties

        #region BreakTime
        new double BreakTime100 { get; set; }
        #endregion

        #region Duration Properties
        /// <summary>
        /// BreakTime is a DateTime, while BreakTime100 above is a double.
        /// </summary>
        DateTime BreakTime { get; }
        double Duration100 { get; }
        TimeSpan DurationTimeSpan { get; }
        /// <summary>
        /// DurationAsDay is the only settable member of the duration group.
        /// </summary>
        double DurationAsDay { get; set; }
        #endregion // End of Duration Properties

        /// <summary>
        /// Leave, Sick, DrivingTime and TakenOvertime each come in the same three read-only forms:
        /// days, a double with the 100 suffix, and a TimeSpan.
        /// </summary>
        double LeaveAsDays { get; }
        double Leave100 { get; }
        TimeSpan Leave { get; }

        double SickAsDays { get; }
        double Sick100 { get; }
        TimeSpan Sick { get; }

        double DrivingTimeAsDays { get; }
        double DrivingTime100 { get; }
        TimeSpan DrivingTime { get; }

        double TakenOvertimeAsDays { get; }
        double TakenOvertime100 { get; }
        TimeSpan TakenOvertime { get; }

        TimeSpan Worktime { get; }

        int Days { get; }

        /// <summary>
        /// These names are settable text kept beside UserId, ProjectId and TaskId.
        /// </summary>
        string LogonName { get; set; }
        string ProjectName { get; set; }
        string TaskName { get; set; }
        bool IsVirtual { get; set; }

        /// <summary>
        /// Colors are held as long values.
        /// </summary>
        long TextColor { get; set; }
        long BackgroundColor { get; set; }

        void SetLogonDate(DateTime logonDate);
        void SetLogoffDate(DateTime logoffDate);
    }

    /// <summary>
    /// Holds just what an entry needs without an id or derived values; ITimeEntry hides each of
    /// these members with new.
    /// </summary>
    public interface ITimeEntryEssentials
    {
        Guid ProjectId { get; set; }
        Guid TaskId { get; set; }
        Guid UserId { get; set; }
        
        DateTime LogonTime { get; set; }
        DateTime LogoffTime { get; set; }

        bool IsPaid { get; set; }
        TimeEntryType Usage { get; set; }

        #region BreakTime

        double BreakTime100 { get; set; }
        #endregion

        string Description { get; set; }
    }
}
