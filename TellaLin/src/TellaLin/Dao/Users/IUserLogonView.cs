/*
 * User overview row with rights, nullable first and last entry times, and a derived SaveAsName.
 */
using System;

using TellaLin.Dao.Core;

namespace TellaLin.Dao.Users
{
	public interface IUserLogonView : IEntity
	{
		string LogonName { get; set; }
		string UserName { get; set; }
		UserRights Rights { get; set; }
		DateTime? FirstEntry { get; set; }
		DateTime? LastEntry { get; set; }
		string SaveAsName { get; }
	}
}
