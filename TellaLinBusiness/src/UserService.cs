using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using PrilaVia.Data;
using PrilaVia.Utils;
using TellaLin.Dao;
using TellaLin.Dao.Licensing;
using TellaLin.Dao.Settings;
using TellaLin.Dao.TimeEntries;
using TellaLin.Dao.Users;
using TellaLin.Interfaces.UserService;

namespace TellaLin.Business
{
    /// <summary>
    /// The user profiles of a database. Logon names are unique regardless of case. A user deleted
    /// logically keeps his profile and time entries but loses his rights (None) and his licence.
    /// </summary>
    public class UserService : BusinessServiceBase, IUserService
    {
        /// <summary>Users are read from the database each time, so there is no cached copy to drop.</summary>
        public void InvalidateUser(ITellaLinConnection connection, Guid userId)
        {
        }

        /// <summary>
        /// The user of the logon name, created on first use: the first user of a database becomes its
        /// administrator, later ones get the default rights of the profile settings.
        /// </summary>
        public IUser GetCurrentUser(ITellaLinConnection connection, string logonName)
        {
            IUser user = LoadUser(connection, EvaluateUserId(connection, logonName));
            if (user != null)
                return user;
            bool isFirst;
            using (ObjectMapper mapper = CreateMapper(connection))
                isFirst = mapper.Select(typeof(UserStub), null).Count == 0;
            user = CreateUser(connection, logonName);
            if (isFirst)
                user.Rights = UserRights.Admin;
            return SaveUser(connection, user);
        }

        /// <summary>A new, not yet saved user with the default rights, work model and settings.</summary>
        public IUser CreateUser(ITellaLinConnection connection, string logonName)
        {
            UserStub user = new UserStub
                {
                    LogonName = logonName,
                    Rights = Factory.ConfigurationProvider.LoadTpProfileSettings(connection).DefaultUserRights,
                    Employed = true,
                    DefaultBeginOfWork = DateTime.MinValue.AddHours(8)
                };
            IUser result = user;
            result.DefaultWorkModel = Factory.WorkModelService.CreateWorkModel(DateTime.MinValue, user.DefaultBeginOfWork.TimeOfDay);
            result.WatcherSettings = Factory.ConfigurationProvider.DefaultNorneRexSettings();
            result.ClientSettings = Factory.ConfigurationProvider.DefaultTpClientSettings();
            return result;
        }

        /// <summary>A not yet saved copy of a user under a logon name not in use yet.</summary>
        public IUser CopyUser(ITellaLinConnection connection, Guid id)
        {
            IUser original = LoadUser(connection, id);
            if (original == null)
                throw new UserNotFoundException(id.ToString());
            UserStub copy = original.Clone<UserStub, IUser>();
            copy.Id = Guid.NewGuid();
            copy.IsNew = true;
            copy.Created = DateTime.MinValue;
            string logonName = original.LogonName;
            for (int number = 2; UserExists(connection, logonName); number++)
                logonName = original.LogonName + " (" + number + ")";
            copy.LogonName = logonName;
            return copy;
        }

        public bool UserExists(ITellaLinConnection connection, string logonName)
        {
            return EvaluateUserId(connection, logonName) != Guid.Empty;
        }

        /// <summary>Saves the user; another user with the same logon name raises UserAlreadyExistsException.</summary>
        public IUser SaveUser(ITellaLinConnection connection, IUser user)
        {
            using (ObjectMapper mapper = CreateMapper(connection))
            {
                if (AllUsers(mapper).Any(u => u.Id != user.Id && SameLogon(u.LogonName, user.LogonName)))
                    throw new UserAlreadyExistsException(user.LogonName);
                Audit(user);
                UserStub stub = user.Clone<UserStub, IUser>();
                mapper.Save(stub);
                if (user.IsNew)
                    user.IsNew = false;
                return stub;
            }
        }

        /// <summary>The user, or null where there is none with that id.</summary>
        public IUser LoadUser(ITellaLinConnection connection, Guid userId)
        {
            using (ObjectMapper mapper = CreateMapper(connection))
                return mapper.Select(typeof(UserStub), new { Id = userId }).Cast<IUser>().FirstOrDefault();
        }

        public Guid EvaluateUserId(ITellaLinConnection connection, string logonName)
        {
            using (ObjectMapper mapper = CreateMapper(connection))
            {
                UserStub user = AllUsers(mapper).FirstOrDefault(u => SameLogon(u.LogonName, logonName));
                return user == null ? Guid.Empty : user.Id;
            }
        }

        /// <summary>
        /// Physical: removes the user with his summaries, running recording, licence and hidden tips;
        /// not allowed while time entries are assigned to him (DeleteUserNotAllowedException).
        /// Logical: withdraws his rights and licence and keeps the rest.
        /// </summary>
        public void DeleteUser(ITellaLinConnection connection, Guid deleteUser, DeleteMode deleteMode = DeleteMode.Physical)
        {
            using (ObjectMapper mapper = CreateMapper(connection))
            {
                UserStub user = mapper.Select(typeof(UserStub), new { Id = deleteUser }).Cast<UserStub>().FirstOrDefault();
                if (user == null)
                    return;
                if (deleteMode == DeleteMode.Logical)
                {
                    user.Rights = UserRights.None;
                    Audit(user);
                    mapper.Save(user);
                }
                else
                {
                    if (mapper.Select(typeof(TimeEntryStub), new { UserId = deleteUser }).Count > 0)
                        throw new DeleteUserNotAllowedException();
                    mapper.Delete(typeof(SummaryStub), new { UserId = deleteUser });
                    mapper.Delete(typeof(ActiveTimeEntryStub), new { UserId = deleteUser });
                    mapper.Delete(typeof(HiddenTipStub), new { UserId = deleteUser });
                    mapper.Delete(typeof(UserStub), new { Id = deleteUser });
                }
                mapper.Delete(typeof(UserLicenseStub), new { UserId = deleteUser });
            }
        }

        /// <summary>
        /// The users matching the search: LogonName (* and ? as wildcards, any case), Rights and UserId
        /// where given. Computer and ProjectId are not kept with users and are not searched for.
        /// </summary>
        public List<IUser> SearchUsers(ITellaLinConnection connection, IUserSearch searchCriteria)
        {
            using (ObjectMapper mapper = CreateMapper(connection))
                return AllUsers(mapper).Where(u => Matches(u, searchCriteria)).OrderBy(u => u.LogonName).Cast<IUser>().ToList();
        }

        /// <summary>The users matching the search that have rights (None excludes, as it does logically deleted users).</summary>
        public List<IUser> SearchAuthorizedUsers(ITellaLinConnection connection, IUserSearch searchCriteria)
        {
            return SearchUsers(connection, searchCriteria).Where(u => u.Rights > UserRights.None).ToList();
        }

        /// <summary>Every user with rights, with the dates of his first and last time entry.</summary>
        public List<IUserLogonView> GetAllAuthorizedUserLogons(ITellaLinConnection connection)
        {
            List<IUserLogonView> logons = new List<IUserLogonView>();
            using (ObjectMapper mapper = CreateMapper(connection))
            {
                foreach (UserStub user in AllUsers(mapper).Where(u => u.Rights > UserRights.None).OrderBy(u => u.LogonName))
                {
                    List<DateTime> times = mapper.Select(typeof(TimeEntryStub), new { UserId = user.Id }).Cast<TimeEntryStub>().Select(e => e.LogonTime).ToList();
                    logons.Add(new UserLogonViewStub
                                   {
                                       Id = user.Id,
                                       IsNew = false,
                                       LogonName = user.LogonName,
                                       UserName = user.UserName,
                                       Rights = user.Rights,
                                       FirstEntry = times.Count == 0 ? (DateTime?)null : times.Min(),
                                       LastEntry = times.Count == 0 ? (DateTime?)null : times.Max()
                                   });
                }
            }
            return logons;
        }

        private static IEnumerable<UserStub> AllUsers(ObjectMapper mapper)
        {
            return mapper.Select(typeof(UserStub), null).Cast<UserStub>();
        }

        private static bool SameLogon(string logonName, string other)
        {
            return string.Equals(logonName, other, StringComparison.OrdinalIgnoreCase);
        }

        private static bool Matches(IUser user, IUserSearch search)
        {
            if (search == null)
                return true;
            if (search.Rights.HasValue && user.Rights != search.Rights.Value)
                return false;
            if (search.UserId != Guid.Empty && user.Id != search.UserId)
                return false;
            if (string.IsNullOrEmpty(search.LogonName))
                return true;
            string pattern = "^" + Regex.Escape(search.LogonName).Replace(@"\*", ".*").Replace(@"\?", ".") + "$";
            return Regex.IsMatch(user.LogonName ?? string.Empty, pattern, RegexOptions.IgnoreCase);
        }
    }
}
