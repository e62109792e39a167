/*
 * User query criteria; Rights is nullable so a search can leave it unset.
 */
using System;

using TellaLin.Dao.Core;

namespace TellaLin.Dao.Users
{
	public interface IUserSearch : IAuditEntity
	{
		UserRights? Rights { get; set; }
		string LogonName { get; set; }
		Guid UserId { get; set; }
		string Computer { get; set; }
		Guid ProjectId { get; set; }
	}
}
