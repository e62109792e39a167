/*
 * Serializable, field-backed user search criteria on AuditEntityStub, so it also carries audit
 * fields. A null Rights means no rights were given, which can be told apart from every enum value.
 */
using System;

using TellaLin.Dao.Core;

namespace TellaLin.Dao.Users
{
	[Serializable]
	public class UserSearchStub : AuditEntityStub, IUserSearch
	{
		private UserRights? rights;
		private string logonName;
		private string computer;
		private Guid projectId;
		private Guid userId;

		public UserRights? Rights
		{
			get { return rights; }
			set { rights = value; }
		}

		public string LogonName
		{
			get { return logonName; }
			set { logonName = value; }
		}

		public Guid UserId
		{
			get { return userId; }
			set { userId = value; }
		}

		public string Computer
		{
			get { return computer; }
			set { computer = value; }
		}

		public Guid ProjectId
		{
			get { return projectId; }
			set { projectId = value; }
		}
	}
}
