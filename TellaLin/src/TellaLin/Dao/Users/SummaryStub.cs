/*
 * Serializable, field-backed monthly user summary on top of EntityStub. Nearly every property
 * stores and returns its value with no checks. The exceptions are Date, built from Year and Month,
 * and lock tracking. The first assignment to Locked sets the OrgLocked baseline, LockingChanged
 * compares against that baseline, and ResetLockingChange moves the baseline to the current state.
 * Callers must therefore read LockingChanged before they reset it.
 */
using System;
using TellaLin.Dao.Core;

namespace TellaLin.Dao.Users
{
	[Serializable]
	public class SummaryStub : EntityStub, ISummary
	{
		private Guid userId;
		private int month;
		private int year;
		private double estimatedWorktime;
		private double overtime;
		private double breaktime;
		private double drivetime;
		private double sparetime;
		private double worktime;
		private double takenOvertime;
		private double leave;
		private double leaveAsDays;
		private double sick;
		private double sickAsDays;
		private double sickAsDaysInYear;
		private double totalOvertime;
		private bool locked;
		private double worktimeUntilDate;
		private double overtimeUntilDate;
		private double estimatedWorktimeUntilDate;
		private double totalOvertimeUntilDate;
		private bool isOvertimePaid;
		private bool isOvertimeCut;
		private double paidOvertime;
		private double remainingLeaveAsDaysInYear;
		private double leaveAsDaysInYear;
		private double chargingJourneyTime;
		private Guid districtId;
		private Guid countryId;
		private int annualVacation;
		private double maximumOvertime;
		private double remainingLeaveAsDays;
		private OvertimeCutMode overtimeCutMode;

		public Guid UserId
		{
			get { return userId; }
			set { userId = value; }
		}

		/// <summary>
		/// Must be 1 to 12 for Date to work, but neither this setter nor Year's checks its value.
		/// </summary>
		public int Month
		{
			get { return month; }
			set { month = value; }
		}

		public int Year
		{
			get { return year; }
			set { year = value; }
		}

		public double EstimatedWorktime
		{
			get { return estimatedWorktime; }
			set { estimatedWorktime = value; }
		}

		public double Overtime
		{
			get { return overtime; }
			set { overtime = value; }
		}

		public double Breaktime
		{
			get { return breaktime; }
			set { breaktime = value; }
		}

		public double Drivetime
		{
			get { return drivetime; }
			set { drivetime = value; }
		}

		public double Sparetime
		{
			get { return sparetime; }
			set { sparetime = value; }
		}

		public double Worktime
		{
			get { return worktime; }
			set { worktime = value; }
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

		public double LeaveAsDays
		{
			get { return leaveAsDays; }
			set { leaveAsDays = value; }
		}

		public double Sick
		{
			get { return sick; }
			set { sick = value; }
		}

		public double SickAsDays
		{
			get { return sickAsDays; }
			set { sickAsDays = value; }
		}

		public double SickAsDaysInYear
		{
			get { return sickAsDaysInYear; }
			set { sickAsDaysInYear = value; }
		}

		public double TotalOvertime
		{
			get { return totalOvertime; }
			set { totalOvertime = value; }
		}

		/// <summary>
		/// Only the first assignment records a baseline, because a later one finds OrgLocked
		/// already set. Example: set true (OrgLocked becomes true), then set false; Locked is
		/// false, OrgLocked stays true, and LockingChanged reports true.
		/// </summary>
		public bool Locked
		{
			get { return locked; }
			set
			{
				locked = value;

				if (OrgLocked == null)
				{
					OrgLocked = locked;
				}
			}
		}

		public double WorktimeUntilDate
		{
			get { return worktimeUntilDate; }
			set { worktimeUntilDate = value; }
		}

		public double OvertimeUntilDate
		{
			get { return overtimeUntilDate; }
			set { overtimeUntilDate = value; }
		}

		public double EstimatedWorktimeUntilDate
		{
			get { return estimatedWorktimeUntilDate; }
			set { estimatedWorktimeUntilDate = value; }
		}

		public double TotalOvertimeUntilDate
		{
			get { return totalOvertimeUntilDate; }
			set { totalOvertimeUntilDate = value; }
		}

		/// <summary>
		/// The first day of the summary's month. The DateTime constructor throws
		/// ArgumentOutOfRangeException when Month is outside 1 to 12 or Year is outside 1 to 9999,
		/// which includes a fresh stub with both at zero.
		/// </summary>
		public DateTime Date
		{
			get { return new DateTime(Year, Month, 1); }
		}

		public bool IsOvertimePaid
		{
			get { return isOvertimePaid; }
			set { isOvertimePaid = value; }
		}

		public OvertimeCutMode OvertimeCutMode
		{
			get { return overtimeCutMode; }
			set { overtimeCutMode = value; }
		}

		public bool IsOvertimeCut
		{
			get { return isOvertimeCut; }
			set { isOvertimeCut = value; }
		}

		public double PaidOvertime
		{
			get { return paidOvertime; }
			set { paidOvertime = value; }
		}

		public double RemainingLeaveAsDaysInYear
		{
			get { return remainingLeaveAsDaysInYear; }
			set { remainingLeaveAsDaysInYear = value; }
		}

		public double LeaveAsDaysInYear
		{
			get { return leaveAsDaysInYear; }
			set { leaveAsDaysInYear = value; }
		}

		public double ChargingJourneyTime
		{
			get { return chargingJourneyTime; }
			set { chargingJourneyTime = value; }
		}

		public Guid DistrictId
		{
			get { return districtId; }
			set { districtId = value; }
		}

		public Guid CountryId
		{
			get { return countryId; }
			set { countryId = value; }
		}

		public int AnnualVacation
		{
			get { return annualVacation; }
			set { annualVacation = value; }
		}

		public double MaximumOvertime
		{
			get { return maximumOvertime; }
			set { maximumOvertime = value; }
		}

		public double RemainingLeaveAsDays
		{
			get { return remainingLeaveAsDays; }
			set { remainingLeaveAsDays = value; }
		}

	    /// <summary>
	    /// Baseline lock state; it stays null until Locked is first assigned or ResetLockingChange
	    /// runs.
	    /// </summary>
	    public bool? OrgLocked { get; set; }

		/// <summary>
		/// Compares a bool with a bool? using lifted equality, so any value differs from null. A
		/// stub whose Locked was never assigned therefore reports a change. Example: Locked true
		/// with OrgLocked true gives false, and Locked true with OrgLocked false gives true.
		/// </summary>
		public bool LockingChanged
		{
			get { return ((Locked != OrgLocked) || (OrgLocked == null)); }
		}

		/// <summary>
		/// Makes the current Locked value the baseline, so LockingChanged reads false until Locked
		/// gets a different value.
		/// </summary>
		public void ResetLockingChange()
		{
			OrgLocked = Locked;
		}
	}
}
