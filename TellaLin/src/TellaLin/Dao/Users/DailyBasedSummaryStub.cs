/*
 * Serializable per-user, per-date summary that holds estimated work time, work time, overtime,
 * sickness, taken overtime, leave and break time as doubles. Every member is a plain field-backed
 * property with no checks. Nothing here derives Overtime from Worktime and EstimatedWorktime, so
 * the values are kept exactly as assigned and any consistency between them depends on whoever
 * fills the record.
 */
using System;
using TellaLin.Dao.Core;

namespace TellaLin.Dao.Users
{
    [Serializable]
    public class DailyBasedSummaryStub: EntityStub, IDailyBasedSummary
    {
        private Guid userId;
        private DateTime date;
        private double estimatedWorktime;
        private double worktime;
        private double overtime;
        private double sick;
        private double takenOvertime;
        private double leave;
        private double breaktime;
        
        #region IDailyBasedSummary Members

        public Guid UserId
        {
            get { return userId; }
            set { userId = value; }
        }

        /// <summary>
        /// Stored as assigned, including any time of day; nothing here truncates it to midnight, so
        /// comparing two dates by equality also compares their time parts.
        /// </summary>
        public DateTime Date
        {
            get { return date; }
            set { date = value; }
        }

        public double EstimatedWorktime
        {
            get { return estimatedWorktime; }
            set { estimatedWorktime = value; }
        }

        public double Worktime
        {
            get { return worktime; }
            set { worktime = value; }
        }

        public double Overtime
        {
            get { return overtime; }
            set { overtime = value; }
        }

        public double Sick
        {
            get { return sick; }
            set { sick = value; }
        }

        public double TakenOvertime
        {
            get { return takenOvertime; }
            set { takenOvertime = value; }
        }

        public double Leave
        {
            get { return leave; }
            set { leave = value; }
        }


        public double Breaktime 
        {
            get { return breaktime; }
            set { breaktime = value; }
        }


        #endregion
    }
}
