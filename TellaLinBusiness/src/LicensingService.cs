using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using PrilaVia.Data;
using TellaLin.Dao;
using TellaLin.Dao.Core;
using TellaLin.Dao.Licensing;
using TellaLin.Dao.Users;
using TellaLin.Interfaces.LicensingService;
using TpRegister;

namespace TellaLin.Business
{
    /// <summary>
    /// The licences of one application (its key) in a database.
    /// Without application licences the database runs on a trial of 31 days, which starts when the first
    /// users are registered (its start is kept as the AppVersion row of the application key, and stays).
    /// Application licences are the keys that TpRegister's Registration verifies; they are verified again
    /// whenever they are used, so only the verified count, end and version count. Users are registered
    /// for a licence one key each.
    /// </summary>
    public class LicensingService : BusinessServiceBase, ILicensingService
    {
        public const int TRIAL_DAYS = 31;

        private readonly string appKey;

        public LicensingService(string appKey)
        {
            this.appKey = appKey;
        }

        /// <summary>
        /// FreshlyInstalled: no licence and no trial yet (the caller registers the user, the trial starts);
        /// RegisteredFor31Days / RegisteredForTrial: trial running (days left) / over;
        /// with application licences: RegisteredPermanently (days left to its end, 0 without end),
        /// RegisteredNoMore when the user's licence has ended or no longer verifies, UnlicensedUser when
        /// the user holds none.
        /// </summary>
        public LicensingState GetLicensingState(ITellaLinConnection connection, Guid userId, out int daysLeft)
        {
            daysLeft = 0;
            using (ObjectMapper mapper = CreateMapper(connection))
            {
                List<ApplicationLicenseStub> licenses = Licenses(mapper);
                if (licenses.Count == 0)
                {
                    AppVersionStub trial = Trial(mapper);
                    if (trial == null)
                        return LicensingState.FreshlyInstalled;
                    daysLeft = TrialDaysLeft(trial);
                    return daysLeft > 0 ? LicensingState.RegisteredFor31Days : LicensingState.RegisteredForTrial;
                }
                UserLicenseStub userLicense = UserLicense(mapper, userId);
                ApplicationLicenseStub license = userLicense == null ? null : licenses.FirstOrDefault(l => l.Id == userLicense.ApplicationLicenseId);
                if (license == null)
                    return LicensingState.UnlicensedUser;
                return IsValid(connection, license, out daysLeft) ? LicensingState.RegisteredPermanently : LicensingState.RegisteredNoMore;
            }
        }

        /// <summary>
        /// Adds a licence key that Registration verifies for this application (else ApplicationLicenseException;
        /// twice: ApplicationLicenseExistsException). Users registered for the trial move onto it while keys last.
        /// </summary>
        public IApplicationLicense AddApplicationLicense(ITellaLinConnection connection, string licensedFor, string licenseCode)
        {
            ApplicationLicenseStub license = new ApplicationLicenseStub { AppKey = appKey, LicensedFor = licensedFor, LicenseCode = licenseCode };
            if (!Verify(license))
                throw new ApplicationLicenseException(licensedFor, licenseCode);
            using (ObjectMapper mapper = CreateMapper(connection))
            {
                if (Licenses(mapper).Any(l => l.LicenseCode == licenseCode))
                    throw new ApplicationLicenseExistsException(licensedFor, licenseCode);
                mapper.Save(license);
                foreach (UserLicenseStub trialUser in UserLicenses(mapper).Where(u => u.ApplicationLicenseId == Guid.Empty).Take(license.CountKeys))
                {
                    trialUser.ApplicationLicenseId = license.Id;
                    mapper.Save(trialUser);
                }
                license.UsedKeys = UsedKeys(mapper, license.Id);
            }
            return license;
        }

        /// <summary>Removes an application licence and the registrations for it.</summary>
        public void RemoveApplicationLicense(ITellaLinConnection connection, Guid applicationLicenseId)
        {
            using (ObjectMapper mapper = CreateMapper(connection))
            {
                mapper.Delete(typeof(UserLicenseStub), new { AppKey = appKey, ApplicationLicenseId = applicationLicenseId });
                mapper.Delete(typeof(ApplicationLicenseStub), new { AppKey = appKey, Id = applicationLicenseId });
            }
        }

        /// <summary>
        /// Registers the users: for the trial (which starts now if it hasn't; LicenseExpiredException once it is over),
        /// or with application licences on one that is valid and has a free key (else NoUserLicenseLeftException).
        /// </summary>
        public void RegisterUsers(ITellaLinConnection connection, List<Guid> userIds)
        {
            using (ObjectMapper mapper = CreateMapper(connection))
            {
                List<ApplicationLicenseStub> licenses = Licenses(mapper);
                if (licenses.Count == 0)
                {
                    AppVersionStub trial = Trial(mapper);
                    if (trial == null)
                        mapper.Save(new AppVersionStub
                                        {
                                            AppKey = appKey,
                                            Version = DatabaseProvider.DATABASE_VERSION.ToString(CultureInfo.InvariantCulture),
                                            InstallDate = DateTime.Now
                                        });
                    else if (TrialDaysLeft(trial) <= 0)
                        throw new LicenseExpiredException();
                    foreach (Guid userId in userIds.Where(id => UserLicense(mapper, id) == null))
                        mapper.Save(new UserLicenseStub { UserId = userId, AppKey = appKey });
                    return;
                }

                int daysLeft;
                List<ApplicationLicenseStub> valid = licenses.Where(l => IsValid(connection, l, out daysLeft)).ToList();
                if (valid.Count == 0)
                    throw new LicenseExpiredException();
                foreach (Guid userId in userIds)
                {
                    UserLicenseStub userLicense = UserLicense(mapper, userId);
                    if (userLicense != null && valid.Any(l => l.Id == userLicense.ApplicationLicenseId))
                        continue;
                    ApplicationLicenseStub free = valid.FirstOrDefault(l => UsedKeys(mapper, l.Id) < l.CountKeys);
                    if (free == null)
                    {
                        IUser user = Factory.UserService.LoadUser(connection, userId);
                        throw new NoUserLicenseLeftException(user == null ? userId.ToString() : user.LogonName);
                    }
                    userLicense = userLicense ?? new UserLicenseStub { UserId = userId, AppKey = appKey };
                    userLicense.ApplicationLicenseId = free.Id;
                    mapper.Save(userLicense);
                }
            }
        }

        /// <summary>Gives up the users' registrations; a trial once started keeps running.</summary>
        public void UnregisterUsers(ITellaLinConnection connection, List<Guid> userIds)
        {
            using (ObjectMapper mapper = CreateMapper(connection))
                foreach (Guid userId in userIds)
                    mapper.Delete(typeof(UserLicenseStub), new { AppKey = appKey, UserId = userId });
        }

        public List<IApplicationLicense> GetApplicationLicenses(ITellaLinConnection connection)
        {
            using (ObjectMapper mapper = CreateMapper(connection))
            {
                List<ApplicationLicenseStub> licenses = Licenses(mapper);
                licenses.ForEach(l => l.UsedKeys = UsedKeys(mapper, l.Id));
                return licenses.Cast<IApplicationLicense>().ToList();
            }
        }

        public IApplicationLicense GetApplicationLicense(ITellaLinConnection connection, Guid applicationLicenseId)
        {
            return GetApplicationLicenses(connection).FirstOrDefault(l => l.Id == applicationLicenseId);
        }

        /// <summary>The registrations of the users the search finds.</summary>
        public List<IUserLicense> SearchUserLicenses(ITellaLinConnection connection, IUserSearch search)
        {
            HashSet<Guid> userIds = new HashSet<Guid>(Factory.UserService.SearchUsers(connection, search).Select(u => u.Id));
            using (ObjectMapper mapper = CreateMapper(connection))
                return UserLicenses(mapper).Where(u => userIds.Contains(u.UserId)).Cast<IUserLicense>().ToList();
        }

        /// <summary>
        /// Whether a licence with that end is still valid, and the days left to its end (0 for a licence
        /// without end). The version a licence is bound to is checked by Registration.VerifyApplicationLicense.
        /// </summary>
        public bool IsLicenseValid(ITellaLinConnection connection, DateTime validUntil, string validForVersion, out int daysLeft)
        {
            daysLeft = validUntil == DateTime.MaxValue ? 0 : (validUntil.Date - DateTime.Today).Days;
            return daysLeft >= 0;
        }

        /// <summary>Whether the licence verifies and has not ended; takes over the verified count, end and version.</summary>
        private bool IsValid(ITellaLinConnection connection, ApplicationLicenseStub license, out int daysLeft)
        {
            daysLeft = 0;
            return Verify(license) && IsLicenseValid(connection, license.ValidUntil, license.ValidForVersion, out daysLeft);
        }

        private bool Verify(ApplicationLicenseStub license)
        {
            int count;
            DateTime validUntil;
            string validForVersion;
            if (!Registration.VerifyApplicationLicense(appKey, license.LicensedFor, license.LicenseCode, out count, out validUntil, out validForVersion))
                return false;
            license.CountKeys = count;
            license.ValidUntil = validUntil;
            license.ValidForVersion = validForVersion;
            return true;
        }

        private static int TrialDaysLeft(AppVersionStub trial)
        {
            return TRIAL_DAYS - (DateTime.Today - trial.InstallDate.Date).Days;
        }

        private AppVersionStub Trial(ObjectMapper mapper)
        {
            return mapper.Select(typeof(AppVersionStub), new { AppKey = appKey }).Cast<AppVersionStub>().FirstOrDefault();
        }

        private List<ApplicationLicenseStub> Licenses(ObjectMapper mapper)
        {
            return mapper.Select(typeof(ApplicationLicenseStub), new { AppKey = appKey }).Cast<ApplicationLicenseStub>().ToList();
        }

        private List<UserLicenseStub> UserLicenses(ObjectMapper mapper)
        {
            return mapper.Select(typeof(UserLicenseStub), new { AppKey = appKey }).Cast<UserLicenseStub>().ToList();
        }

        private UserLicenseStub UserLicense(ObjectMapper mapper, Guid userId)
        {
            return mapper.Select(typeof(UserLicenseStub), new { AppKey = appKey, UserId = userId }).Cast<UserLicenseStub>().FirstOrDefault();
        }

        private int UsedKeys(ObjectMapper mapper, Guid applicationLicenseId)
        {
            return mapper.Select(typeof(UserLicenseStub), new { AppKey = appKey, ApplicationLicenseId = applicationLicenseId }).Count;
        }
    }
}
