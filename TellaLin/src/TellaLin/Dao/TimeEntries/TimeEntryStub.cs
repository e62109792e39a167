/*
 * Represents one time entry: its user, project and task ids and names, its start and end times,
 * its usage type and stored totals, plus further derived views for display and reporting. The
 * properties ending in 100 hold hours as decimals, while the DateTime and TimeSpan properties
 * present the same values in other forms. The single usage field drives all the Is flags and the
 * per-type totals, and each total is zero unless the usage matches. A LogoffTime of
 * DateTime.MinValue is treated as an open entry, measured up to the current time. Derived members
 * carry XmlIgnore and SoapIgnore, which keeps them out of XML and SOAP output.
 */
using System;
using System.Xml.Serialization;
using PrilaVia.Utils;
using TellaLin.Dao.Core;

namespace TellaLin.Dao.TimeEntries
{
    [Serializable]
    public class TimeEntryStub : AuditEntityStub, ITimeEntry, ITimeEntryEssentials
    {
        private Guid userId;
        private Guid projectId;
        private Guid taskId;
        private DateTime logonTime;
        private DateTime logoffTime;
        private string description;
        private TimeEntryType usage;
        private double breakTime100;
        private double durationAsDay;
        private double workTime100;
        private bool isPaid;
        private string logonName;
        private string projectName;
        private string taskName;
        private bool isVirtual;
        private long textColor;
        private long backgroundColor;

        /// <summary>
        /// Read-only alias of the inherited Id.
        /// </summary>
        [SoapIgnore, XmlIgnore]
        public Guid TimeEntryId
        {
            get { return Id; }
        }

        #region ITimeEntry Members

        public Guid UserId
        {
            get { return userId; }
            set { userId = value; }
        }

        public Guid ProjectId
        {
            get { return projectId; }
            set { projectId = value; }
        }

        public Guid TaskId
        {
            get { return taskId; }
            set { taskId = value; }
        }

        public string LogonName
        {
            get { return logonName; }
            set { logonName = value; }
        }

        public string ProjectName
        {
            get { return projectName; }
            set { projectName = value; }
        }

        public string TaskName
        {
            get { return taskName; }
            set { taskName = value; }
        }

        public DateTime LogonTime
        {
            get { return logonTime; }
            set { logonTime = value; }
        }

        [SoapIgnore, XmlIgnore]
        public double LogonTime100
        {
            // Hours since midnight as a decimal; setting 8.5 keeps the date and sets the time to
            // 08:30.
            get { return LogonTime.TimeOfDay.TotalHours; }
            set { LogonTime = LogonTime.Date.AddHours(value); }
        }

        public DateTime LogoffTime
        {
            get { return logoffTime; }
            set { logoffTime = value; }
        }

        [XmlIgnore, SoapIgnore]
        public double LogoffTime100
        {
            // Same conversion for the end time. On an open entry whose LogoffTime is
            // DateTime.MinValue, the setter puts the time on that minimum date.
            get { return LogoffTime.TimeOfDay.TotalHours; }
            set { LogoffTime = LogoffTime.Date.AddHours(value); }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public TimeEntryType Usage
        {
            get { return usage; }
            set { usage = value; }
        }

        /// <summary>
        /// Setting false does nothing, and setting true replaces whatever usage was set before. All
        /// six flags read the one usage field, so at most one of them is true at a time.
        /// </summary>
        [SoapIgnore, XmlIgnore]
        public bool IsWorkTime
        {
            get { return usage == TimeEntryType.WorkTime; }
            set
            {
                if (value)
                    usage = TimeEntryType.WorkTime;
            }
        }

        [XmlIgnore, SoapIgnore]
        public bool IsTakeOvertime
        {
            get { return usage == TimeEntryType.TakeOvertime; }
            set
            {
                if (value)
                    usage = TimeEntryType.TakeOvertime;
            }
        }

        [XmlIgnore, SoapIgnore]
        public bool IsBankHoliday
        {
            get { return usage == TimeEntryType.BankHoliday; }
            set
            {
                if (value)
                    usage = TimeEntryType.BankHoliday;
            }
        }

        [XmlIgnore, SoapIgnore]
        public bool IsSickness
        {
            get { return usage == TimeEntryType.Sickness; }
            set
            {
                if (value)
                    usage = TimeEntryType.Sickness;
            }
        }

        [XmlIgnore, SoapIgnore]
        public bool IsLeave
        {
            get { return usage == TimeEntryType.Leave; }
            set
            {
                if (value)
                    usage = TimeEntryType.Leave;
            }
        }

        [SoapIgnore, XmlIgnore]
        public bool IsDrivingTime
        {
            get { return usage == TimeEntryType.DrivingTime; }
            set
            {
                if (value)
                    usage = TimeEntryType.DrivingTime;
            }
        }

        public double BreakTime100
        {
            get { return breakTime100; }
            set { breakTime100 = value; }
        }

        /// <summary>
        /// Only the time of day of an assigned value is kept, stored as decimal hours; on read,
        /// TimeHelper.ToDateTime turns those hours back into a DateTime.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        public DateTime BreakTime
        {
            get { return TimeHelper.ToDateTime(BreakTime100); }
            set { BreakTime100 = value.TimeOfDay.TotalHours; }
        }


        [XmlIgnore, SoapIgnore]
        public DateTime LogonDate
        {
            get { return LogonTime.Date; }
            // The new date and the current LogonTime are passed to MergeDateTime; SetLogonDate and
            // the LogoffDate pair below follow the same path.
            set { LogonTime = value.MergeDateTime(LogonTime); }
        }

        [XmlIgnore, SoapIgnore]
        public DateTime LogoffDate
        {
            get { return LogoffTime.Date; }
            set { LogoffTime = value.MergeDateTime(LogoffTime); }
        }


        [XmlIgnore, SoapIgnore]
        public double Duration100
        {
            // Break time is not subtracted here. Unlike DurationTimeSpan, which clamps to zero,
            // this value goes negative when LogoffTime is before LogonTime, and an open entry is
            // measured up to DateTime.Now.
            get
            {
                if (!LogoffTime.Equals(DateTime.MinValue))
                    return (LogoffTime - LogonTime).TotalHours;

                return (DateTime.Now - LogonTime).TotalHours;
            }
        }

        [SoapIgnore, XmlIgnore]
        public TimeSpan DurationTimeSpan
        {
            get { return TimeEntryHelper.DurationTimeSpan(this); }
        }

        /// <summary>
        /// Stored rather than computed from the times; the AsDays totals below read it.
        /// </summary>
        public double DurationAsDay
        {
            get { return durationAsDay; }
            set { durationAsDay = value; }
        }

        public double WorkTime100
        {
            get { return workTime100; }
            set { workTime100 = value; }
        }

        /// <summary>
        /// This total and the others like it return the stored day count or the computed duration
        /// only when the usage matches, and zero otherwise. Summing one of them over many entries
        /// therefore totals that single type.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        public double LeaveAsDays
        {
            get { return IsLeave ? DurationAsDay : 0; }
        }

        [XmlIgnore, SoapIgnore]
        public double Leave100
        {
            get { return IsLeave ? Duration100 : 0; }
        }

        [SoapIgnore, XmlIgnore]
        public TimeSpan Leave
        {
            get { return TimeHelper.ToTimeSpan(Leave100); }
        }


        [XmlIgnore, SoapIgnore]
        public double SickAsDays
        {
            get { return IsSickness ? DurationAsDay : 0; }
        }

        [SoapIgnore, XmlIgnore]
        public double Sick100
        {
            get { return IsSickness ? Duration100 : 0; }
        }

        [XmlIgnore, SoapIgnore]
        public TimeSpan Sick
        {
            get { return TimeHelper.ToTimeSpan(Sick100); }
        }

        [XmlIgnore, SoapIgnore]
        public double DrivingTimeAsDays
        {
            get { return IsDrivingTime ? DurationAsDay : 0; }
        }

        [XmlIgnore, SoapIgnore]
        public double DrivingTime100
        {
            get { return IsDrivingTime ? Duration100 : 0; }
        }

        [XmlIgnore, SoapIgnore]
        public TimeSpan DrivingTime
        {
            get { return TimeHelper.ToTimeSpan(DrivingTime100); }
        }

        [XmlIgnore, SoapIgnore]
        public double TakenOvertimeAsDays
        {
            get { return IsTakeOvertime ? DurationAsDay : 0; }
        }

        [XmlIgnore, SoapIgnore]
        public double TakenOvertime100
        {
            get { return IsTakeOvertime ? Duration100 : 0; }
        }

        [XmlIgnore, SoapIgnore]
        public TimeSpan TakenOvertime
        {
            get { return TimeHelper.ToTimeSpan(TakenOvertime100); }
        }


        [XmlIgnore, SoapIgnore]
        public TimeSpan Worktime
        {
            // Reads the stored workTime100, not Duration100, so it reflects the assigned value
            // rather than the entry's times.
            get { return TimeHelper.ToTimeSpan(workTime100); }
        }

        public bool IsPaid
        {
            get { return isPaid; }
            set { isPaid = value; }
        }

        [XmlIgnore, SoapIgnore]
        public int Days
        {
            // Counts the calendar days the entry covers; an end at exactly midnight does not add
            // an extra day.
            get { return TimeEntryHelper.CalculateDays(this); }
        }

        public bool IsVirtual
        {
            get { return isVirtual; }
            set { isVirtual = value; }
        }

        public long TextColor
        {
            get { return textColor; }
            set { textColor = value; }
        }

        public long BackgroundColor
        {
            get { return backgroundColor; }
            set { backgroundColor = value; }
        }

        public void SetLogonDate(DateTime logonDate)
        {
            LogonTime = logonDate.MergeDateTime(LogonTime);
        }

        public void SetLogoffDate(DateTime logoffDate)
        {
            LogoffTime = logoffDate.MergeDateTime(LogoffTime);
        }

        /// <summary>
        /// Orders by user id first and then by start time, so sorting groups each user's entries in
        /// time order. The other entry must not be null, because its members are read directly.
        /// </summary>
        public int CompareTo(ITimeEntry other)
        {
            var result = userId.CompareTo(other.UserId);

            if (result == 0)
                return logonTime.CompareTo(other.LogonTime);
            return result;
        }


        #endregion
    }
}
