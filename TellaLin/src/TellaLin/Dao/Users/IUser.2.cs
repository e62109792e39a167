/*
 * Declares a user account: logon and display names, rights, a password hash, employment flags,
 * earlier overtime and sick days, and default values for summaries. It also holds the user's work
 * models, a default work model, two settings objects and the last sync time.
 */
using System;
using System.Collections.Generic;
using TellaLin.Dao.Core;
using TellaLin.Dao.Settings;

namespace TellaLin.Dao.Users
{
    public interface IUser: IAuditEntity
    {
        Guid UserId{ get; set; }
        String LogonName{ get; set; }        
        UserRights Rights{ get; set; }
        OvertimeCutMode DefaultOvertimeCutMode{ get; set; }
        bool DefaultIsOvertimeCut{ get; set; }
        bool DefaultIsOvertimePaid{ get; set; }
        DateTime DefaultBeginOfWork{ get; set; }
        bool SelfEmployed{ get; set; }
        bool Employed{ get; set; }
        double PreviousOvertime{ get; set; }
        double PreviousSickdays { get; set; }
        String UserName{ get; set; }
        /// <summary>
        /// SaveAsName has no setter; IUserLogonView declares it the same way.
        /// </summary>
        String SaveAsName{ get; }
        double DefaultChargingJourneyTime { get; set; }

        Guid DefaultDistrictId { get; set; }
        Guid DefaultCountryId { get; set; }

        int DefaultAnnualVacation { get; set; }

        double DefaultMaximumOvertime { get; set; }
        double DefaultRemainingLeaveAsDays { get; set; }

        /// <summary>
        /// The hash is held as text.
        /// </summary>
        String Md5PassHash{ get; set; }

        List<IWorkModel> WorkModels { get; set; }
        /// <summary>
        /// A single default chosen alongside the full WorkModels list.
        /// </summary>
        IWorkModel DefaultWorkModel { get; set; }

        /// <summary>
        /// The watcher settings are typed as INorneRexSettings.
        /// </summary>
        INorneRexSettings WatcherSettings { get; set; }
        ITpClientSettings ClientSettings { get; set; }

        DateTime LastSyncTime { get; set; }
    }
}
