using System;
using TellaLin.UIDataModel.Grids;

namespace TellaLin.Business.Client.Registry
{
    /// <summary>
    /// Represents the TimeSheet Form and FH settings stored in registry next to settings in RegistryBase
    /// </summary>
    internal class RegTimeSheetSettings : RegistryBase
    {

        private readonly TimeSheetColumns columns = new TimeSheetColumns();


        /// <summary>
        /// Create a new RegTimeSheet settings registry handler.
        /// </summary>
        public RegTimeSheetSettings()
            : base("TimeSheet")
        {
            ReadEntries();
        }


        /// <summary>
        /// Create a new RegTimeSheet settings registry handler.
        /// </summary>
        public RegTimeSheetSettings(TimeSheetColumns columnsParameter, TimeSheetColumn sortColumn, int sortOrder)
            : base("TimeSheet")
        {
            columns = columnsParameter;
            SortColumn = sortColumn;
            SortOrder = sortOrder;
        }


        /// <summary>
        /// Access to the RegTimeSheetSettings structure
        /// </summary>
        public TimeSheetColumns Columns
        {
            get
            {
                return columns;
            }
        }

        /// <summary>
        ///  Access to the current sort column of the timesheet
        ///  </summary>
        ///  
        public TimeSheetColumn SortColumn { get; set; }

        /// <summary>
        ///  Access to the sort order of the timesheet
        ///  </summary> 
        public int SortOrder { get; set; }


        /// <summary>
        /// Reads all registry entries based on columns enumTypes, display index and width
        /// </summary>
        private void ReadEntries()
        {
            foreach (TimeSheetColumn tsc in Enum.GetValues(typeof(TimeSheetColumn)))
            {
                var defaultVisibility = true;
                if (tsc == TimeSheetColumn.Description)
                {
                    defaultVisibility = false;
                }
                columns.Visibility[tsc] = GetBoolean(tsc + "_Visible", defaultVisibility);
                columns.DisplayIndex[tsc] = GetInteger(tsc + "_Index", (int)tsc);
                columns.Width[tsc] = GetInteger(tsc + "_Width", 0);
            }
            TimeSheetColumn tmpSortColumn;
            if (!Enum.TryParse(GetString("SortColumn", TimeSheetColumn.Date.ToString()), true, out tmpSortColumn))
            {
                tmpSortColumn = TimeSheetColumn.Date;
            }
            SortColumn = tmpSortColumn;
            SortOrder = GetString("SortOrder", "asc").ToLowerInvariant() == "asc" ? 1 : -1;
        }

        /// <summary>
        /// Write all registry entries based on columns enumTypes, display index and width
        /// </summary>
        public void Save()
        {
            foreach (TimeSheetColumn tsc in Enum.GetValues(typeof(TimeSheetColumn)))
            {
                SetBoolean(tsc + "_Visible", columns.Visibility[tsc]);
                SetInteger(tsc + "_Index", columns.DisplayIndex[tsc]);
                SetInteger(tsc + "_Width", columns.Width[tsc]);
            }
            WriteString("SortColumn", SortColumn.ToString());
            WriteString("SortOrder", SortOrder == 1 ? "asc" : "desc");
        }

    }
}
