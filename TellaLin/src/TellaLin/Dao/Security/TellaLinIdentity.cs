/*
 * Extends GenericIdentity so that, besides the logon name, it keeps the user's Guid.
 */
using System;
using System.Security.Principal;
using TellaLin.Dao.Users;

namespace TellaLin.Dao.Security
{
    /// <summary>
    /// This class holds the identity of the client
    /// </summary>
    [Serializable]
    public class TellaLinIdentity : GenericIdentity
    {
        private readonly Guid userId;

        /// <summary>
        /// Passes LogonName to the base as the identity name and captures Id once. A null user
        /// throws before anything is stored.
        /// </summary>
        public TellaLinIdentity(IUser userIdentity)
            : base(userIdentity.LogonName)
        {
            this.userId = userIdentity.Id;
        }

        public Guid UserId
        {
            get { return userId; }
        }
    }
}
