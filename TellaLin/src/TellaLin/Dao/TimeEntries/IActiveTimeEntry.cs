/*
 * Extends ITimeEntry with the state of a running entry: break start and end times, a lock time,
 * and a read-only current worktime.
 */
using System;

using TellaLin.Dao.Core;
using TellaLin.Utils;

namespace TellaLin.Dao.TimeEntries
{
    public interface IActiveTimeEntry : ITimeEntry
    {
        DateTime BreakStartTime { get; set; }
        DateTime BreakEndTime { get; set; }
        double CurrentWorktime100 { get; }
        DateTime LockTime { get; set; }
    }
}
