/*
 * Audited user account with logon name, rights and an MD5 password hash. It holds work models plus
 * a default one, and defaults for overtime cutting and payment, work start, journey time,
 * vacation, maximum overtime, remaining leave, district and country. These defaults match
 * per-month fields of the same names on summaries. It also keeps carried-over overtime and sick
 * days, watcher and client settings, and a read-only SaveAsName label.
 */
using System;
using System.Collections.Generic;

using TellaLin.Dao.Core;
using TellaLin.Dao.Settings;

namespace TellaLin.Dao.Users
{
	public interface IUser : IAuditEntity
	{
		Guid UserId { get; set; }
		string LogonName { get; set; }
		UserRights Rights { get; set; }
		List<IWorkModel> WorkModels { get; set; }
		IWorkModel DefaultWorkModel { get; set; }
		bool DefaultIsOvertimeCut { get; set; }
		OvertimeCutMode DefaultOvertimeCutMode { get; set; }
		bool DefaultIsOvertimePaid { get; set; }
		DateTime DefaultBeginOfWork { get; set; }
		bool SelfEmployed { get; set; }
		bool Employed { get; set; }
		double PreviousOvertime { get; set; }
		double PreviousSickdays { get; set; }
		string UserName { get; set; }
		string SaveAsName { get; }
		double DefaultChargingJourneyTime { get; set; }
	    Guid DefaultDistrictId { get; set; }
	    Guid DefaultCountryId { get; set; }
	    
		int DefaultAnnualVacation { get; set; }
		double DefaultMaximumOvertime { get; set; }
		double DefaultRemainingLeaveAsDays { get; set; }
		string Md5PassHash { get; set; }
		INorneRexSettings WatcherSettings { get; set; }
		ITpClientSettings ClientSettings { get; set; }
	}
}
