/*
 * Serializable user account on AuditEntityStub that exposes two views. Public properties for work
 * models and settings use concrete stub types (a WorkModelStub array, WorkModelStub,
 * NorneRexSettingsStub, TpClientSettingsStub), while explicit IUser members use interface types.
 * The interface setters for the default work model and the settings pass incoming values through
 * Clone into stub instances, and the public WorkModels property converts the stored list in both
 * directions. The user id is the inherited entity Id, and SaveAsName builds its label through the
 * static GetSaveAsName, which UserLogonViewStub also calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrilaVia.Data.Util;
using PrilaVia.Utils;
using TellaLin.Dao.Core;
using TellaLin.Dao.Settings;

namespace TellaLin.Dao.Users
{
	[Serializable]
	public class UserStub : AuditEntityStub, IUser
	{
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
		private double defaultChargingJourneyTime;
        private Guid defaultDistrictId;
        private Guid defaultCountryId;
        
		private int defaultAnnualVacation;
		private double defaultMaximumOvertime;
		private double defaultRemainingLeaveAsDays;

		private string md5PassHash;

		/// <summary>
		/// Starts as an empty list, so a new stub holds no work models instead of a null list.
		/// </summary>
		private List<IWorkModel> workModels = new List<IWorkModel>();
		private WorkModelStub defaultWorkModel;
		private NorneRexSettingsStub watcherSettings;
		private TpClientSettingsStub clientSettings;
		private OvertimeCutMode defaultOvertimeCutMode;

		/// <summary>
		/// Has no field of its own: UserId is the entity Id, so setting either one changes both.
		/// </summary>
		public Guid UserId
		{
			get { return Id; }
			set { Id = value; }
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
			get { return GetSaveAsName(UserName, LogonName); }
		}

		/// <summary>
		/// Returns logonName unchanged when userName is null or empty; otherwise returns "userName
		/// (logonName)", e.g. "Admin" and "adm" give "Admin (adm)". A null logonName gives null in
		/// the first case and "Admin ()" in the second.
		/// </summary>
		public static string GetSaveAsName(string userName, string logonName)
		{
			if (string.IsNullOrEmpty(userName))
			{
				return logonName;
			}
			else
			{
				return userName + " (" + logonName + ")";
			}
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

		public int DefaultAnnualVacation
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
		/// The getter runs the stored list through ObjectHelper.CloneCollection to get
		/// WorkModelStub items and returns them as a new array. The setter wraps the array in
		/// ListAdapter and builds a new List&lt;IWorkModel&gt; from it, which replaces the whole
		/// stored list.
		/// </summary>
		public WorkModelStub[] WorkModels
		{
			get
			{
				var list = ObjectHelper.CloneCollection<WorkModelStub, IWorkModel>(workModels);
				return list.ToArray();
			}
			set { workModels = new List<IWorkModel>(new ListAdapter<IWorkModel>(value)); }
		}

		public WorkModelStub DefaultWorkModel
		{
			get { return defaultWorkModel; }
			set { defaultWorkModel = value; }
		}

		public NorneRexSettingsStub WatcherSettings
		{
			get { return watcherSettings; }
			set { watcherSettings = value; }
		}

		public TpClientSettingsStub ClientSettings
		{
			get { return clientSettings; }
			set { clientSettings = value; }
		}

        /// <summary>
        /// Not part of IUser; it can be reached only through this class type.
        /// </summary>
        public DateTime LastSyncTime { get; set; }

		/// <summary>
		/// Unlike the public array property, this hands out and accepts the stored list object
		/// itself.
		/// </summary>
		List<IWorkModel> IUser.WorkModels
		{
			get { return workModels; }
			set { workModels = value; }
		}

		/// <summary>
		/// Stores the result of Clone rather than the value passed in, so the field stays a
		/// WorkModelStub whatever IWorkModel type the caller supplies; the two settings members
		/// below work the same way.
		/// </summary>
		IWorkModel IUser.DefaultWorkModel
		{
			get { return defaultWorkModel; }
			set { defaultWorkModel = value.Clone<WorkModelStub, IWorkModel>(); }
		}

		INorneRexSettings IUser.WatcherSettings
		{
			get { return watcherSettings; }
			set { watcherSettings = value.Clone<NorneRexSettingsStub, INorneRexSettings>(); }
		}

		ITpClientSettings IUser.ClientSettings
		{
			get { return clientSettings; }
			set { clientSettings = value.Clone<TpClientSettingsStub, ITpClientSettings>(); }
		}

		public OvertimeCutMode DefaultOvertimeCutMode
		{
			get { return defaultOvertimeCutMode; }
			set { defaultOvertimeCutMode = value; }
		}
	}
}
