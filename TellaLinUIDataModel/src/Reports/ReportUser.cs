/*
 * Wraps one IUser and exposes it again as an IUser by forwarding the identity, audit and user
 * members to the wrapped object, for reads and writes alike. Unlike ReportTimeEntry, it does not
 * replace a null user, and DateTime values come back with their milliseconds intact. The two
 * settings members are implemented explicitly and throw instead of forwarding.
 */
using System;
using System.Collections.Generic;
using TellaLin.Dao.Core;
using TellaLin.Dao.Settings;
using TellaLin.Dao.Users;

namespace TellaLin.UIDataModel.Reports
{
    /// <summary>
    /// Holds no user data of its own; each change made through its setters lands on the wrapped
    /// user.
    /// </summary>
    [Serializable]
    public class ReportUser : IUser
    {
        /// <summary>
        /// May be null: a null wrapped user, or one left unset by the parameterless constructor,
        /// makes every forwarding member throw NullReferenceException.
        /// </summary>
        private readonly IUser user;

        /// <summary>
        /// Leaves the wrapped user null, so any member read on such an instance throws.
        /// </summary>
        public ReportUser()
        {
        }

        public ReportUser(IUser coveredUser)
        {
            user = coveredUser;
        }

        #region IEntity implementation

        /// <summary>
        /// Unlike ReportTimeEntry, identity and audit members reach the wrapped user, so Id and the
        /// audit fields carry the user's values here.
        /// </summary>
        public Guid Id
        {
            get { return user.Id; }
            set { user.Id = value; }
        }

        public bool IsNew
        {
            get { return user.IsNew; }
            set { user.IsNew = value; }
        }

        #endregion

        #region IAuditEntity implementation

        public Guid CreatedBy
        {
            get { return user.CreatedBy; }
            set { user.CreatedBy = value; }
        }

        public DateTime Created
        {
            get { return user.Created; }
            set { user.Created = value; }
        }

        public Guid LastUpdateBy
        {
            get { return user.LastUpdateBy; }
            set { user.LastUpdateBy = value; }
        }

        public DateTime LastUpdate
        {
            get { return user.LastUpdate; }
            set { user.LastUpdate = value; }
        }

        #endregion

        #region IUser implementation

        public Guid UserId
        {
            get { return user.UserId; }
            set { user.UserId = value; }
        }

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
        /// Returned as stored, with milliseconds, whereas ReportTimeEntry strips them from the same
        /// value.
        /// </summary>
        public DateTime DefaultBeginOfWork
        {
            get { return user.DefaultBeginOfWork; }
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

        /// <summary>
        /// Hands back whatever list reference the wrapped user returns; the wrapper makes no copy
        /// of its own.
        /// </summary>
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

        /// <summary>
        /// Explicit, so it is not among ReportUser's public members and is seen only through an
        /// IUser reference; both get and set throw NotImplementedException.
        /// </summary>
        INorneRexSettings IUser.WatcherSettings
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Same as WatcherSettings: any read or write via IUser throws.
        /// </summary>
        ITpClientSettings IUser.ClientSettings
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        public DateTime LastSyncTime
        {
            get { return user.LastSyncTime; }
            set { user.LastSyncTime = value; }
        }

        #endregion
    }
}
