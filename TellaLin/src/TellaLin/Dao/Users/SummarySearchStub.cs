/*
 * Serializable plain implementation of the summary search criteria, built on SearchCriteriaStub.
 * Every property reads and writes its backing field with no checks.
 */
using System;
using System.Collections.Generic;
using TellaLin.Dao.Core;

namespace TellaLin.Dao.Users
{
	[Serializable]
	public class SummarySearchStub : SearchCriteriaStub, ISummarySearch
	{
		private UserFiltering userFiltering;
		private TimeFrameFiltering timeFrameFiltering;
		private List<Guid> filterUsers;
		private DateTime startReporting;
		private DateTime endReporting;
		/// <summary>
		/// UserId is not part of ISummarySearch, so it can be reached only through this class type.
		/// </summary>
		private Guid userId;

		public Guid UserId
		{
			get { return userId; }
			set { userId = value; }
		}

		public UserFiltering UserFiltering
		{
			get { return userFiltering; }
			set { userFiltering = value; }
		}

		public TimeFrameFiltering TimeFrameFiltering
		{
			get { return timeFrameFiltering; }
			set { timeFrameFiltering = value; }
		}

		/// <summary>
		/// Stores and returns the caller's list object itself, so later changes to that list show
		/// up on both sides.
		/// </summary>
		public List<Guid> FilterUsers
		{
			get { return filterUsers; }
			set { filterUsers = value; }
		}

		public DateTime StartReporting
		{
			get { return startReporting; }
			set { startReporting = value; }
		}

		public DateTime EndReporting
		{
			get { return endReporting; }
			set { endReporting = value; }
		}
	}
}
