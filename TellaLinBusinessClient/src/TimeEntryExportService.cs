/*
 * Turns one time entry into a row of display strings, one for each column passed in and in the
 * same order, for the timesheet view and reports. Each column case reads one field of the entry.
 * Paid and weekday labels are looked up through Reader.GetRegisteredString, keyed by this service
 * and an enum value. Duration fields are formatted by TimeEntryHelper.ToString for the given
 * viewing system. A column with no matching case adds nothing, so the row can then be shorter than
 * the column list and shift later cells.
 */
using System;
using System.Collections.Generic;
using TellaLin.ClientInterfaces.Core;
using TellaLin.ClientInterfaces.ExportService;
using TellaLin.Dao.Core;
using TellaLin.Dao.Settings;
using TellaLin.Dao.TimeEntries;
using TellaLin.UIDataModel.Grids;
using TimeEntryUsageType = TellaLin.Dao.TimeEntries.TimeEntryType;

namespace TellaLin.Business.Client
{

    /// <summary>
    /// Represents the Exports according to a certain TimeEntry via a TpReport 
    /// </summary>
    public class TimeEntryExportService : BaseExportService<TimeSheetColumn, ITimeEntry>, ITimeEntryExportService
    {
        /// <summary>
        /// Keys for looking up the paid and unpaid labels through Reader.GetRegisteredString; their
        /// names are the lookup keys, so renaming a member changes which text is found.
        /// </summary>
        private enum TimeSheetResources
        {
            Paid,
            NotPaid
        }

        /// <summary>
        /// Represents the preparation of a certain timeentry in a list of string, usable for the timeSheetView
        /// and for TpReport
        /// </summary>
        public override List<string> ExportToLine(List<TimeSheetColumn> teColumns, ITimeEntry te, ViewingSystem viewingSystem)
        {
            // Cells are added strictly in the order of teColumns, so index i of the result belongs
            // to teColumns[i] when every column has a case below.
            var ret = new List<string>();

            foreach (var tsc in teColumns)
            {
                switch (tsc)
                {
                    case TimeSheetColumn.Date:
                        ret.Add(te.LogonTime.Date.ToShortDateString());
                        break;
                    case TimeSheetColumn.Day:
                        // The weekday text is looked up by the DayOfWeek value rather than
                        // formatted by the culture.
                        ret.Add(Reader.GetRegisteredString(this, te.LogonTime.Date.DayOfWeek));
                        break;
                    case TimeSheetColumn.Paid:
                        ret.Add(te.IsPaid ? Reader.GetRegisteredString(this, TimeSheetResources.Paid) : Reader.GetRegisteredString(this, TimeSheetResources.NotPaid));
                        break;
                    case TimeSheetColumn.Task:
                        ret.Add(te.TaskName);
                        break;
                    case TimeSheetColumn.Description:
                        ret.Add(te.Description);
                        break;
                    case TimeSheetColumn.Project:
                        ret.Add(te.ProjectName);
                        break;
                    case TimeSheetColumn.In:
                        // The enum order decides this: usages that compare below Leave show a
                        // clock time, while Leave and every later usage get a single space so the
                        // cell still exists.
                        if (te.Usage < TimeEntryUsageType.Leave)
                        {
                            ret.Add(te.LogonTime.ToShortTimeString());
                        }
                        else
                        {
                            ret.Add(" ");
                        }
                        break;
                    case TimeSheetColumn.Out:
                        if (te.Usage < TimeEntryUsageType.Leave)
                        {
                            // An entry still without a logoff time shows "---", which is kept
                            // apart from the blank " " used for non-working usages.
                            if (!TypeHelper.IsEmpty(te.LogoffTime))
                            {
                                ret.Add(te.LogoffTime.ToShortTimeString());
                            }
                            else
                            {
                                ret.Add("---");
                            }
                        }
                        else
                        {
                            ret.Add(" ");
                        }
                        break;
                    case TimeSheetColumn.WorkTime:
                        // An entry that also implements IActiveTimeEntry shows CurrentWorktime100
                        // instead of the stored WorkTime100.
                        var at = te as IActiveTimeEntry;
                        if (at == null)
                        {
                            ret.Add(TimeEntryHelper.ToString(te.WorkTime100, viewingSystem));
                        }
                        else
                        {
                            ret.Add(TimeEntryHelper.ToString(at.CurrentWorktime100, viewingSystem));
                        }
                        break;
                    case TimeSheetColumn.BreakTime:
                        ret.Add(TimeEntryHelper.ToString(te.BreakTime100, viewingSystem));
                        break;
                    case TimeSheetColumn.Leave:
                        ret.Add(TimeEntryHelper.ToString(te.Leave100, viewingSystem));
                        break;
                    case TimeSheetColumn.OvertimeTaken:
                        ret.Add(TimeEntryHelper.ToString(te.TakenOvertime100, viewingSystem));
                        break;
                    case TimeSheetColumn.Sick:
                        ret.Add(TimeEntryHelper.ToString(te.Sick100, viewingSystem));
                        break;
                    case TimeSheetColumn.DriveTime:
                        ret.Add(TimeEntryHelper.ToString(te.DrivingTime100, viewingSystem));
                        break;

                }
            }
            return ret;
        }


    }
}
