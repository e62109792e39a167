/*
 * Bundles a user's data with that user's licenses so both travel as one IUser. The constructor
 * takes a snapshot of every IUser property from the given user into its own fields. Afterwards the
 * two objects are independent for value-typed and string members, while reference-typed members
 * point to whatever objects the source returned. Licenses are kept in a dictionary keyed by
 * application key; one can be supplied at construction, and more can be added later. The IEntity
 * identity members are fixed stubs, so an instance does not act as a stored entity.
 */
using System;
using System.Collections.Generic;
using TellaLin.Dao.Core;
using TellaLin.Dao.Licensing;
using TellaLin.Dao.Settings;
using TellaLin.Dao.Users;

namespace TellaLin.UIDataModel.Licensing
{
    /// <summary>
    /// Helper class for bundling an user with the users license.
    /// </summary>
    [Serializable]
    public class UserWithLicenseInfo : IUser
    {
        /// <summary>
        /// Keyed by IUserLicense.AppKey, so it holds at most one license per application. Readonly,
        /// but the dictionary itself stays mutable through Licenses.
        /// </summary>
        private readonly Dictionary<String, IUserLicense> licenses = new Dictionary<String, IUserLicense>();
        private Guid userId;
        private string logonName;
        private UserRights rights;
        private bool defaultIsOvertimeCut;
        private bool defaultIsOvertimePaid;
        private DateTime defaultBeginOfWork;
        private bool selfEmployed;
        private bool employed;
        private double previousOvertime;
        private double previousSickdays;
        private string userName;
        /// <summary>
        /// Readonly and without a setter: the name copied at construction can't be changed later.
        /// </summary>
        private readonly String saveAsName;
        private double defaultChargingJourneyTime;
        private Guid defaultDistrictId;
        private Guid defaultCountryId;
        private Int32 defaultAnnualVacation;
        private double defaultMaximumOvertime;
        private double defaultRemainingLeaveAsDays;
        private string md5PassHash;
        private OvertimeCutMode defaultOvertimeCutMode;
        /// <summary>
        /// This field and the next three hold the same objects the source user returned. Changes
        /// made through them are seen by both this instance and the source. Because of the
        /// Serializable attribute, serializing an instance requires their runtime types to be
        /// serializable too.
        /// </summary>
        private List<IWorkModel> workModels;
        private ITpClientSettings clientSettings;
        private IWorkModel defaultWorkModel;
        private INorneRexSettings watcherSettings;

        private Guid createdBy;
        private DateTime created;
        private Guid lastUpdateBy;
        private DateTime lastUpdate;
        
        /// <summary>
        /// Reads every member of user, so a null user throws NullReferenceException on the first
        /// access. A null license is allowed and leaves Licenses empty.
        /// </summary>
        public UserWithLicenseInfo(IUser user, IUserLicense license)
        {
            userId = user.UserId;
            logonName = user.LogonName;
            rights = user.Rights;
            defaultIsOvertimeCut = user.DefaultIsOvertimeCut;
            defaultIsOvertimePaid = user.DefaultIsOvertimePaid;
            defaultBeginOfWork = user.DefaultBeginOfWork;
            selfEmployed = user.SelfEmployed;
            employed = user.Employed;
            previousOvertime = user.PreviousOvertime;
            previousSickdays = user.PreviousSickdays;
            userName = user.UserName;
            saveAsName = user.SaveAsName;
            defaultChargingJourneyTime = user.DefaultChargingJourneyTime;
            defaultDistrictId = user.DefaultDistrictId;
            defaultCountryId = user.DefaultCountryId;
            defaultAnnualVacation = user.DefaultAnnualVacation;
            defaultMaximumOvertime = user.DefaultMaximumOvertime;
            defaultRemainingLeaveAsDays = user.DefaultRemainingLeaveAsDays;
            md5PassHash = user.Md5PassHash;
            DefaultOvertimeCutMode = user.DefaultOvertimeCutMode;
            workModels = user.WorkModels;
            clientSettings = user.ClientSettings;
            defaultWorkModel = user.DefaultWorkModel;
            watcherSettings = user.WatcherSettings;

            createdBy = user.CreatedBy;
            created = user.Created;
            lastUpdateBy = user.LastUpdateBy;
            lastUpdate = user.LastUpdate;

            // Set through the auto-property because it has no explicit backing field.
            LastSyncTime = user.LastSyncTime;

            // Licenses is always empty at this point, so this Add can't hit a duplicate key.
            if (license != null)
                Licenses.Add(license.AppKey, license);
        }
        
        public Guid UserId
        {
            get { return userId; }
            set { userId = value; }
        }

        public string LogonName
        {
            get { return logonName; }
            set { logonName = value; }
        }

        public UserRights Rights
        {
            get { return rights; }
            set { rights = value; }
        }

        public OvertimeCutMode DefaultOvertimeCutMode
        {
            get { return defaultOvertimeCutMode; }
            set { defaultOvertimeCutMode = value; }
        }

        public bool DefaultIsOvertimeCut
        {
            get { return defaultIsOvertimeCut; }
            set { defaultIsOvertimeCut = value; }
        }

        public bool DefaultIsOvertimePaid
        {
            get { return defaultIsOvertimePaid; }
            set { defaultIsOvertimePaid = value; }
        }

        public DateTime DefaultBeginOfWork
        {
            get { return defaultBeginOfWork; }
            set { defaultBeginOfWork = value; }
        }

        public bool SelfEmployed
        {
            get { return selfEmployed; }
            set { selfEmployed = value; }
        }

        public bool Employed
        {
            get { return employed; }
            set { employed = value; }
        }

        public double PreviousOvertime
        {
            get { return previousOvertime; }
            set { previousOvertime = value; }
        }

        public double PreviousSickdays
        {
            get { return previousSickdays; }
            set { previousSickdays = value; }
        }

        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        public string SaveAsName
        {
            get { return saveAsName; }
        }

        public double DefaultChargingJourneyTime
        {
            get { return defaultChargingJourneyTime; }
            set { defaultChargingJourneyTime = value; }
        }

        public Guid DefaultDistrictId
        {
            get { return defaultDistrictId; }
            set { defaultDistrictId = value; }
        }

        public Guid DefaultCountryId
        {
            get { return defaultCountryId; }
            set { defaultCountryId = value; }
        }

        public Int32 DefaultAnnualVacation
        {
            get { return defaultAnnualVacation; }
            set { defaultAnnualVacation = value; }
        }

        public double DefaultMaximumOvertime
        {
            get { return defaultMaximumOvertime; }
            set { defaultMaximumOvertime = value; }
        }

        public double DefaultRemainingLeaveAsDays
        {
            get { return defaultRemainingLeaveAsDays; }
            set { defaultRemainingLeaveAsDays = value; }
        }

        public string Md5PassHash
        {
            get { return md5PassHash; }
            set { md5PassHash = value; }
        }

        /// <summary>
        /// Hands out the stored list itself. Adding or removing items changes the list shared with
        /// the source user.
        /// </summary>
        public List<IWorkModel> WorkModels
        {
            get { return workModels; }
            set { workModels = value; }
        }

        public IWorkModel DefaultWorkModel
        {
            get { return defaultWorkModel; }
            set { defaultWorkModel = value; }
        }

        public INorneRexSettings WatcherSettings
        {
            get { return watcherSettings; }
            set { watcherSettings = value; }
        }

        public ITpClientSettings ClientSettings
        {
            get { return clientSettings; }
            set { clientSettings = value; }
        }

        public DateTime LastSyncTime
        {
            get;
            set;
        }

        /// <summary>
        /// Exposed without a setter. Callers add or replace licenses by key on this instance; using
        /// Add with a key already present throws ArgumentException.
        /// </summary>
        public Dictionary<String, IUserLicense> Licenses
        {
            get { return licenses; }
        }


        #region IEntity Members

        /// <summary>
        /// Implemented explicitly, so it is reachable only through an IEntity reference. It always
        /// reads Guid.Empty, whatever UserId holds, and assigning it throws NotSupportedException.
        /// Code that identifies entities by Id sees every instance as the same empty id.
        /// </summary>
        Guid IEntity.Id
        {
            get { return Guid.Empty; }
            set { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Always false, and assigning it throws NotSupportedException. Code that sets IsNew on
        /// entities fails on this type.
        /// </summary>
        public bool IsNew
        {
            get { return false; }
            set { throw new NotSupportedException(); }
        }

        #endregion

        #region IAuditEntity Members

        /// <summary>
        /// This and the next three audit members are copied from the source user at construction.
        /// They are not updated automatically when this instance changes.
        /// </summary>
        public Guid CreatedBy
        {
            get { return createdBy; }
            set { createdBy = value; }
        }

        public DateTime Created
        {
            get { return created; }
            set { created = value; }
        }

        public Guid LastUpdateBy
        {
            get { return lastUpdateBy; }
            set { lastUpdateBy = value; }
        }

        public DateTime LastUpdate
        {
            get { return lastUpdate; }
            set { lastUpdate = value; }
        }

        #endregion
    }
}
