/*
 * Exports time entries by time sheet columns through the generic export contract.
 */
using TellaLin.Dao.TimeEntries;
using TellaLin.UIDataModel.Grids;

namespace TellaLin.ClientInterfaces.ExportService
{
    public interface ITimeEntryExportService : IExportService<TimeSheetColumn, ITimeEntry>
    {
    }
}
