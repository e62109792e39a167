/*
 * Serializable, field-backed row for a user overview on EntityStub, with every property stored as
 * given except the derived label.
 */
using System;

using TellaLin.Dao.Core;

namespace TellaLin.Dao.Users
{
	[Serializable]
	public class UserLogonViewStub : EntityStub, IUserLogonView
	{
		private string logonName;
		private string userName;
		private UserRights rights;
		private DateTime? firstEntry;
		private DateTime? lastEntry;

		public string LogonName
		{
			get { return logonName; }
			set { logonName = value; }
		}

		public string UserName
		{
			get { return userName; }
			set { userName = value; }
		}

		public UserRights Rights
		{
			get { return rights; }
			set { rights = value; }
		}

		public DateTime? FirstEntry
		{
			get { return firstEntry; }
			set { firstEntry = value; }
		}

		public DateTime? LastEntry
		{
			get { return lastEntry; }
			set { lastEntry = value; }
		}

		/// <summary>
		/// Uses the shared UserStub rule: the user name with the logon in parentheses, or the logon
		/// alone when the user name is null or empty. For example "Admin" and "adm" give "Admin
		/// (adm)", while "" and "adm" give "adm".
		/// </summary>
		public string SaveAsName
		{
			get { return UserStub.GetSaveAsName(UserName, LogonName); }
		}
	}
}
