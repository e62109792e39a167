using System;

namespace TellaLin.Dao.Enums
{
	[Serializable]
	public enum TimeEntryLoggingState
	{
		Undefined,
		NoActiveEntry,
		WorkTimeLogging,
		BreakTimeLogging
	}
}
