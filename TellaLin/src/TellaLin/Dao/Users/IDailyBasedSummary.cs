/*
 * Declares one user's totals for a single date: estimated and actual worktime, overtime, sick
 * time, taken overtime, leave and break time, all as doubles.
 */
using System;
using TellaLin.Dao.Core;

namespace TellaLin.Dao.Users
{
    public interface IDailyBasedSummary : IEntity
    {
        Guid UserId { get; set; }
        DateTime Date { get; set; }
        double EstimatedWorktime { get; set; }
        double Worktime { get; set; }
        double Overtime { get; set; }
        double Sick { get; set; }
        double TakenOvertime { get; set; }
        double Leave { get; set; }
        double Breaktime { get; set; }
    }
}
