/*
 * Serializable IPrincipal that carries a user, a set of function names and a TellaLinIdentity.
 * IsInRole accepts either a UserRights name, checked by ranking the user's rights against it, or
 * any other string, looked up in the function set. DowngradePrincipal can only lower the rights
 * and replaces the functions. The identity is excluded from serialization, so it is null after a
 * round trip.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using PrilaVia.Utils;
using TellaLin.Dao.Users;
using System.Security.Principal;

namespace TellaLin.Dao.Security
{
    [Serializable]
    public class TellaLinPrincipal : MarshalByRefObject, IPrincipal
    {
        [NonSerialized]
        [XmlIgnore]
        private TellaLinIdentity identity;
        [XmlIgnore]
        public IIdentity Identity
        {
            get { return identity; }
            // Any identity that is not a TellaLinIdentity is stored as null.
            set { identity = value as TellaLinIdentity; }
        }

        public TellaLinPrincipal()
        {
        }

        /// <summary>
        /// Leaves LogonUserFunctions as the empty set from its initializer.
        /// </summary>
        public TellaLinPrincipal(IUser logonUserParam, TellaLinIdentity identityParam)
        {
            identity = identityParam;
            logonUser = ObjectHelper.Clone<UserStub, IUser>(logonUserParam);
        }

        public TellaLinPrincipal(IUser logonUserParam, IEnumerable<string> userFunctions, TellaLinIdentity identityParam)
        {
            identity = identityParam;
            logonUser = ObjectHelper.Clone<UserStub, IUser>(logonUserParam);
            // A null sequence becomes an empty set, so IsInRole never meets a null set after this
            // constructor.
            this.logonUserFunctions = userFunctions == null ? new HashSet<string>() : new HashSet<string>(userFunctions);
        }

        private IUser logonUser;

        public Guid LogonUserId
        {
            get { return logonUser == null ? Guid.Empty : logonUser.Id; }
        }

        public IUser LogonUser
        {
            set { logonUser = value; }
        }

        private HashSet<string> logonUserFunctions = new HashSet<string>();

        public HashSet<string> LogonUserFunctions
        {
            get { return logonUserFunctions; }
        }

        #region IPrincapal Members

        /// <summary>
        /// Returns false when no user is set. Enum.TryParse here is case-sensitive and also accepts
        /// numeric strings. A parsed role succeeds when the user's numeric rights are at least the
        /// role's value; for example, rights 3 against a role of 2 gives true. An unparsed string
        /// is matched against the function names with HashSet's default case-sensitive comparer.
        /// </summary>
        public bool IsInRole(string role)
        {
            if (logonUser == null)
                return false;
            UserRights enumMember;
            bool couldParse = Enum.TryParse<UserRights>(role, out enumMember);
            if (!couldParse)
                return logonUserFunctions.Contains(role);
            return (int)logonUser.Rights >= (int)enumMember;
        }

        public bool IsInRole(UserRights role)
        {
            return IsInRole(role.ToString());
        }

        #endregion

        /// <summary>
        /// Raising the rights throws ArgumentException, while equal rights pass. It changes the
        /// stored user object in place and throws if no user is set or if userFunctions is null.
        /// </summary>
        public void DowngradePrincipal(UserRights rights, IEnumerable<string> userFunctions)
        {
            if (logonUser.Rights < rights)
                throw new ArgumentException("You can only downgrade the rights of a principal.", "rights");
			logonUser.Rights = rights;
			logonUserFunctions = new HashSet<string>(userFunctions);
        }
    }
}
