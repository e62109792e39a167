/*
 * Monthly time account for one user, keyed by user, month and year. It carries totals for work,
 * breaks, driving, leave, sickness and overtime, running until-date figures, overtime payment and
 * cutting settings, district and country, and values taken from the user. Locked works with
 * OrgLocked, LockingChanged and ResetLockingChange so callers can tell whether the lock flag has
 * moved since its baseline. Date is read-only and derived from Year and Month.
 */
using System;

using TellaLin.Dao.Core;

namespace TellaLin.Dao.Users
{
	public interface ISummary : IEntity
	{
		Guid UserId { get; set; }
		int Month { get; set; }
        int Year { get; set; }
		double EstimatedWorktime { get; set; }
		double Overtime { get; set; }
		double Breaktime { get; set; }
		double Drivetime { get; set; }
		double Sparetime { get; set; }
		double Worktime { get; set; }
		double TakenOvertime { get; set; }
		double Leave { get; set; }
		double LeaveAsDays { get; set; }
		double Sick { get; set; }
		double SickAsDays { get; set; }
	    double SickAsDaysInYear { get; set; }
		double TotalOvertime { get; set; }
		bool Locked { get; set; }
		double WorktimeUntilDate { get; set; }
		double OvertimeUntilDate { get; set; }
		double EstimatedWorktimeUntilDate { get; set; }
		double TotalOvertimeUntilDate { get; set; }
		DateTime Date { get; }
		bool IsOvertimePaid {get;set;}
	    OvertimeCutMode OvertimeCutMode { get; set; }
		bool IsOvertimeCut {get;set;}
		double PaidOvertime{get;set;}
		double RemainingLeaveAsDaysInYear {get;set;}
		double LeaveAsDaysInYear { get; set; }
		double ChargingJourneyTime{get;set;}
	    Guid DistrictId { get; set; }
	    Guid CountryId { get; set; }
        //stuff from user
		int AnnualVacation{get;set;}
		double MaximumOvertime{get;set;}
		double RemainingLeaveAsDays{get;set;}	
	
		bool? OrgLocked { get; set; }
		bool LockingChanged { get; }
		void ResetLockingChange();
	}
}
