/*
 * Keeps the layout state of each TimeSheetColumn enum value in four dictionaries keyed by column:
 * visibility, display position, width and bound ColumnHeader. Callers change the first three
 * through the exposed dictionaries and bind headers through SetColumn.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TellaLin.UIDataModel.Grids
{
    public class TimeSheetColumns
    {
        private readonly Dictionary<TimeSheetColumn, bool> visibility = new Dictionary<TimeSheetColumn, bool>();
        private readonly Dictionary<TimeSheetColumn, int> displayIndex = new Dictionary<TimeSheetColumn, int>();
        private readonly Dictionary<TimeSheetColumn, int> width = new Dictionary<TimeSheetColumn, int>();
        private readonly Dictionary<TimeSheetColumn, ColumnHeader> header = new Dictionary<TimeSheetColumn, ColumnHeader>();

        public TimeSheetColumns()
        {
            // Seeds every enum value, so reads of Visibility, DisplayIndex and Width by column
            // find a key. Each column starts visible, at its numeric enum value as position, with
            // width 0.
            foreach (TimeSheetColumn tpColumn in Enum.GetValues(typeof (TimeSheetColumn)))
            {
                Visibility.Add(tpColumn, true);
                DisplayIndex.Add(tpColumn, (int) tpColumn);
                Width.Add(tpColumn, 0);
            }
        }

        public Dictionary<TimeSheetColumn, bool> Visibility
        {
            get { return visibility; }
        }

        public Dictionary<TimeSheetColumn, int> DisplayIndex
        {
            get { return displayIndex; }
        }

        /// <summary>
        /// Starts empty, so reading through the indexer a column never passed to SetColumn throws
        /// KeyNotFoundException.
        /// </summary>
        public Dictionary<TimeSheetColumn, ColumnHeader> Header
        {
            get { return header; }
        }
        
         public Dictionary<TimeSheetColumn, int> Width
        {
            get { return width; }
        }

        /// <summary>
        /// Removing an existing entry first lets a column be rebound; a plain Add would throw on
        /// the duplicate key.
        /// </summary>
        public void SetColumn(TimeSheetColumn column, ColumnHeader columnHeader)
         {
             if (Header.ContainsKey(column))
                 Header.Remove(column);

             Header.Add(column, columnHeader);
         }
     }
}
