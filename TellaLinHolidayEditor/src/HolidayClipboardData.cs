/*
 * Carries a set of holidays, their source region and a cut flag through a drag-and-drop data
 * object, with the class type itself serving as the data format key. CountryTree reads it on drop,
 * sets the cut flag from the key state and then copies or moves the holidays.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PrilaVia.Model.PublicHolidays;

namespace TellaLin.HolidayEditor {
    [Serializable]
    public class HolidayClipboardData {
        private readonly IDistrict parent;
        private readonly List<IOfficialHoliday> holidayCollection = new List<IOfficialHoliday>();
        private bool markedAsCut;

        public ICollection Holidays {
            get {
                return holidayCollection;
            }
        }
        public bool MarkedAsCut {
            get {
                return markedAsCut;
            }
            set {
                markedAsCut = value;
            }
        }
        public IDistrict Parent {
            get {
                return parent;
            }
        }

        /// <summary>
        /// Returns this class's type through a throwaway instance; callers use it as the format in
        /// GetDataPresent and GetData.
        /// </summary>
        public static Type GetClipboardType() {
            return (new HolidayClipboardData()).GetType();
        }

        private HolidayClipboardData() { }
        /// <summary>
        /// The given list is stored itself, not copied, so later changes to it show through
        /// Holidays.
        /// </summary>
        public HolidayClipboardData(List<IOfficialHoliday> holidays) {
            holidayCollection = holidays;
        }
        public HolidayClipboardData(List<IOfficialHoliday> holidays, IDistrict parent) {
            holidayCollection = holidays;
            this.parent = parent;
        }
        public HolidayClipboardData(List<IOfficialHoliday> holidays, IDistrict parent, bool markedAsCutParm) {
            holidayCollection = holidays;
            this.parent = parent;
            this.markedAsCut = markedAsCutParm;
        }
    }
}
