/*
 * Logging states of a time entry, with aliases sharing values. LoggingOff is a distinct 4, after
 * BreakTimeLogging's 3.
 */
using System;

namespace TellaLin.Dao.Enums
{
	[Serializable]
	public enum TimeEntryLoggingState
	{
		Undefined,
		NoActiveEntry,
		WorkTimeLogging,
		BreakTimeLogging,
		NotLogging = NoActiveEntry,
		Logging = WorkTimeLogging,
		LoggingOn = WorkTimeLogging,
		Entering = WorkTimeLogging,
		Break = BreakTimeLogging,
		LoggingOff = 4
	}
}
