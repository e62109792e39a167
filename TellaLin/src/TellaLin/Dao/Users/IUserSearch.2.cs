/*
 * Criteria for finding users; Rights is nullable, so a search can leave it unset, while the Guid
 * ids have no null state.
 */
using System;
using TellaLin.Dao.Core;

namespace TellaLin.Dao.Users
{
    public interface IUserSearch : IAuditEntity
    {
        UserRights? Rights { get; set; }

        String LogonName { get; set; }
        String Computer { get; set; }
        Guid ProjectId { get; set; }
        Guid UserId { get; set; }
    }
}
