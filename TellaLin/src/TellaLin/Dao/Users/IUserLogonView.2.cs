/*
 * A read view of a user: logon name, display name, rights, and nullable first and last entry
 * times; SaveAsName is read-only, as in IUser.
 */
using System;
using TellaLin.Dao.Core;

namespace TellaLin.Dao.Users
{ 
    public interface IUserLogonView : IEntity
    {
        String LogonName { get; set; }
        String UserName { get; set; }
        UserRights Rights { get; set; }

        DateTime? FirstEntry { get; set; }
        DateTime? LastEntry { get; set; }
        String SaveAsName { get; }
    }

}
