/*
 * Summary query criteria: user and time-frame filter modes, an explicit list of users, and a
 * reporting date range.
 */
using System;
using System.Collections.Generic;

using TellaLin.Dao.Core;

namespace TellaLin.Dao.Users
{
	public interface ISummarySearch : ISearchCriteria
	{
		UserFiltering UserFiltering { get; set; }
		TimeFrameFiltering TimeFrameFiltering { get; set; }
		List<Guid> FilterUsers { get; set; }
		DateTime StartReporting { get; set; }
		DateTime EndReporting { get; set; }
	}
}
