/*
 * Provides a modal dialog that edits one official holiday of a district, either an existing one or
 * a new one. OnCreateControl fills the kind list with one prototype object per holiday kind, fills
 * the weekday and month lists with the current culture's names, and seeds resultHoliday. After
 * that, every change to the kind, weekday, number, month, reverse or after-date controls runs
 * UpdateForm. UpdateForm rebuilds resultHoliday through CalculateHoliday and then writes its
 * values back into the controls, showing only the controls that kind uses. The static inUse flag
 * stops the events raised by those writes from re-entering UpdateForm. OK rejects an empty or
 * already used name, then replaces the original holiday in the district's list with the rebuilt
 * one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;
using PrilaVia.Model.PublicHolidays;
using TellaLin.CommonDialogs.Core;
using TellaLin.Dao.Core;

namespace TellaLin.HolidayEditor {
    /// <summary>
    /// Holiday editor.
    /// </summary>
    public class HolidayForm : TellaLinForm {
        /// <summary>
        /// Holiday passed to the constructor, or null for a new one; it is never changed here, only
        /// copied by CalculateHoliday and removed from the district on OK.
        /// </summary>
        private readonly IOfficialHoliday holiday;
        /// <summary>
        /// Starts as the same reference as holiday; CalculateHoliday replaces it with a new
        /// instance on every recalculation.
        /// </summary>
        private IOfficialHoliday resultHoliday;
        private readonly IDistrict district;
        /// <summary>
        /// Re-entrancy guard for UpdateForm: setting SelectedIndex, Text or Value raises the very
        /// events that call UpdateForm. Being static, it is shared by all instances of this form.
        /// </summary>
        private static bool inUse;
        private DateTimePicker date;
        /// <summary>
        /// Looks up the "TpClientComponents" reader again on every access.
        /// </summary>
        protected static PrilaVia.Windows.ReadLocalization HolidayReader {
            get {
                return PrilaVia.Windows.Localization.Singleton.GetReader("TpClientComponents");
            }
        }
        #region resource enum
        /// <summary>
        /// Member names serve as resource keys, read through ToString() in okButton_Click.
        /// </summary>
        private enum Resources {
            CantAdd
        }
        #endregion
        /// <summary>
        /// Lets the first UpdateForm with a selected kind skip CalculateHoliday, so the holiday
        /// passed in is shown rather than overwritten from controls that are not yet filled.
        /// </summary>
        bool firstUse = true;

        #region initialisieren

        protected override void OnCreateControl() {
            base.OnCreateControl();

            // Suppresses UpdateForm while the lists are filled and selected below.
            inUse = true;
            cboArt.Items.Clear();
            // Prototypes in the same order as the items added next: item i stands for Tag[i],
            // which SelectedHoliday relies on. Reordering one without the other mismatches kinds.
            cboArt.Tag = new IOfficialHoliday[]
                       {
                           new FixHolidayStub(),
                           new AscensionStub(),
                           new AshWednesdayStub(),
                           new CorpusChristiStub(),
                           new EasterDayStub(),
                           new EasterMondayStub(),
                           new GoodFridayStub(),
                           new PentecostStub(),
                           new ShroveTuesdayStub(),
                           new WeekdayAfterDateStub(),
                           new WeekdayAfterHolidayStub(),
                           new NumberedWeekdayStub()
                       };
            foreach (IOfficialHoliday iholiday in (IOfficialHoliday[]) cboArt.Tag) {
                // Display text is the localized "Holidays" entry for the type name without "Stub",
                // e.g. EasterDayStub gives key "EasterDay".
                cboArt.Items.Add(HolidayReader.GetRegisteredString("Holidays", FixName(iholiday.GetType().Name)));
            }

            // Weekdays are added Sunday first, so list index 0 is Sunday, matching DayOfWeek's
            // numbering.
            DateTimeFormatInfo dtfi = (DateTimeFormatInfo) Application.CurrentCulture.GetFormat(typeof (DateTimeFormatInfo));
            cboWeekday.Items.Clear();
            cboWeekday.Items.Add(dtfi.GetDayName(DayOfWeek.Sunday));
            cboWeekday.Items.Add(dtfi.GetDayName(DayOfWeek.Monday));
            cboWeekday.Items.Add(dtfi.GetDayName(DayOfWeek.Tuesday));
            cboWeekday.Items.Add(dtfi.GetDayName(DayOfWeek.Wednesday));
            cboWeekday.Items.Add(dtfi.GetDayName(DayOfWeek.Thursday));
            cboWeekday.Items.Add(dtfi.GetDayName(DayOfWeek.Friday));
            cboWeekday.Items.Add(dtfi.GetDayName(DayOfWeek.Saturday));
            cboWeekday.SelectedIndex = 0;
            cboMonths.Items.Clear();
            // Replaces the designer's fixed month names with culture names; index = month - 1.
            for (int i = 1; i < 13; i++) {
                cboMonths.Items.Add(dtfi.GetMonthName(i));
            }
            cboMonths.SelectedIndex = 0;

            // A new holiday defaults to a fixed holiday on today's day and month, named after its
            // localized kind.
            if (resultHoliday == null) {
                resultHoliday = new FixHolidayStub();
                ((IFixHoliday)resultHoliday).Day = DateTime.Today.Day;
                ((IFixHoliday)resultHoliday).Month = DateTime.Today.Month;
                resultHoliday.Name = HolidayReader.GetRegisteredString("Holidays", FixName(resultHoliday.GetType().Name));
            }
            date.Value = resultHoliday.GetDate(DateTime.Today.Year);
            // Setting Text on a drop-down list selects the item with that text, which gives
            // SelectedHoliday its value for the UpdateForm call below.
            cboArt.Text = HolidayReader.GetRegisteredString("Holidays", FixName(resultHoliday.GetType().Name));
            txtName.Text = resultHoliday.Name;
            inUse = false;

            // Without the "Full" role for the current thread principal, OK stays disabled and the
            // dialog can only be cancelled.
            okButton.Enabled = System.Threading.Thread.CurrentPrincipal.IsInRole("Full");
            UpdateForm(null, null);
        }

        /// <summary>
        /// Strips a trailing "Stub" (4 characters), e.g. "PentecostStub" gives "Pentecost"; other
        /// names are returned unchanged.
        /// </summary>
        string FixName(string name) {
            if (name.EndsWith("Stub")) return name.Substring(0, name.Length - 4);
            return name;
        }

        /// <summary>
        /// Returns the shared prototype for the selected kind, or null with no selection; it is
        /// only used for its type, never edited.
        /// </summary>
        private IOfficialHoliday SelectedHoliday {
            get {
                if (cboArt.SelectedIndex < 0) return null;
                return ((IOfficialHoliday[]) cboArt.Tag)[cboArt.SelectedIndex];
            }
        }
        /// <summary>
        /// Read by the caller after the dialog closes with OK.
        /// </summary>
        public IOfficialHoliday ResultHoliday { get { return resultHoliday; } }


        /// <summary>
        /// Event handler for the calculation controls, also called directly with null arguments.
        /// </summary>
        private void UpdateForm(object sender, EventArgs e) {
            if (inUse) return;
            inUse = true;

            if (SelectedHoliday != null) {
                // Recalculating first means the controls are then refilled from normalized values,
                // e.g. swapped validity years.
                if (!firstUse) CalculateHoliday();
                else firstUse = false;
                // kalendarische feiertage können durch Datums-Picker gesetzt werden
                date.Enabled = (SelectedHoliday is IFixHoliday || SelectedHoliday is IWeekdayAfterDate);


                // Hidden by default; only the IWeekdayAfterDate branch shows them again.
                lblAfter.Visible = dateAfter.Visible = false;

                // Each validity picker shows 1 January of the stored year, or today when no year
                // is stored.
                dteValidSince.Enabled = chkValidSince.Checked = resultHoliday.ValidSinceYear.HasValue;
                dteValidUntil.Enabled = chkValidUntil.Checked = resultHoliday.ValidUntilYear.HasValue;
                dteValidSince.Value = (chkValidSince.Checked ? new DateTime(resultHoliday.ValidSinceYear.Value, 1,1) : DateTime.Today);
                dteValidUntil.Value = (chkValidUntil.Checked ? new DateTime(resultHoliday.ValidUntilYear.Value, 1, 1) : DateTime.Today);
                

                // Weekday conventions differ by kind: index is stored as is here and for
                // IWeekdayAfterDate (0 = Sunday), but as index + 1 for INumberedWeekday. Number is
                // 1-based, so Number 3 selects "3." at index 2.
                if (resultHoliday is IWeekdayAfterHoliday) {
                    cboNumber.Visible = true;
                    cboWeekday.Visible = true;
                    cboMonths.Visible = false;
                    chkReverse.Visible = true;
                    dateAfter.Visible = lblAfter.Visible = false;
                    cboWeekday.SelectedIndex = ((IWeekdayAfterHoliday)resultHoliday).WeekDay;
                    cboNumber.SelectedIndex = ((IWeekdayAfterHoliday)resultHoliday).Number - 1;
                    chkReverse.Checked = ((IWeekdayAfterHoliday)resultHoliday).Revers;
                } else if (resultHoliday is IWeekdayAfterDate) {
                    cboNumber.Visible = false;
                    cboWeekday.Visible = true;
                    cboMonths.Visible = false;
                    chkReverse.Visible = false;
                    cboWeekday.SelectedIndex = ((IWeekdayAfterDate)resultHoliday).WeekDay;
                    lblAfter.Visible = dateAfter.Visible = true;
                    // The occurrence is derived from dateAfter and the weekday, so the date picker
                    // only displays it.
                    date.Enabled = false;
                } else if (resultHoliday is INumberedWeekday) {
                    cboNumber.Visible = true;
                    cboNumber.SelectedIndex = ((INumberedWeekday)resultHoliday).Number - 1;
                    cboWeekday.Visible = true;
                    cboWeekday.SelectedIndex = ((INumberedWeekday)resultHoliday).WeekDay - 1;
                    cboMonths.Visible = true;
                    cboMonths.SelectedIndex = ((INumberedWeekday)resultHoliday).Month - 1;
                    chkReverse.Visible = true;
                    chkReverse.Checked = ((INumberedWeekday)resultHoliday).Revers;
                } else {
                    chkReverse.Visible = false;
                    cboNumber.Visible = false;
                    cboWeekday.Visible = false;
                    cboMonths.Visible = false;
                }

                // Tested before IFixHoliday because this kind's Day and Month are also read
                // through IFixHoliday. Here they fill dateAfter, while date shows the computed
                // occurrence.
                if (resultHoliday is IWeekdayAfterDate) {
                    try {
                        // DateTime throws ArgumentOutOfRangeException for a day not in this year's
                        // month, e.g. 29 February in a non-leap year; the catch falls back to
                        // today.
                        dateAfter.Value = new DateTime(DateTime.Today.Year, ((IFixHoliday)resultHoliday).Month, ((IFixHoliday)resultHoliday).Day);
                        DateTime dt = resultHoliday.GetDate(DateTime.Today.Year);
                        date.Value = dt;
                    } catch (ArgumentOutOfRangeException) {
                        dateAfter.Value = DateTime.Today;
                    }
                } else if (resultHoliday is IFixHoliday) {
                    try {
                        date.Value = new DateTime(DateTime.Today.Year, ((IFixHoliday)resultHoliday).Month, ((IFixHoliday)resultHoliday).Day);
                    } catch (ArgumentOutOfRangeException) {
                        date.Value = DateTime.Today;
                    }
                } else {
                    DateTime dt = resultHoliday.GetDate(DateTime.Today.Year);
                    date.Value = dt;
                }
            }
            inUse = false;
        }

        /// <summary>
        ///     Kalkuliert den Feiertag
        /// </summary>
        public void CalculateHoliday() {
            // Builds a new resultHoliday from the controls; the original holiday itself is never
            // modified.
            if (SelectedHoliday != null) {

                Type holidaytype = SelectedHoliday.GetType();
                // A kind differing from the original yields a default instance of the prototype's
                // type. The same kind yields a copy that keeps the original's Id and IsNew.
                if (holiday == null || holidaytype != holiday.GetType()) {
                    resultHoliday = (IOfficialHoliday) Activator.CreateInstance(holidaytype);
                } else {
                    resultHoliday = (IOfficialHoliday)holiday.Copy();
                    ResultHoliday.Id = holiday.Id;
                    ResultHoliday.IsNew = holiday.IsNew;
                }

                // Guarantees a Number of at least 1 below.
                if (cboNumber.SelectedIndex == -1) {
                    cboNumber.SelectedIndex = 0;
                }

                ResultHoliday.Name = txtName.Text;
                ResultHoliday.ValidSinceYear = (chkValidSince.Checked ? dteValidSince.Value.Year : (int?)null);
                ResultHoliday.ValidUntilYear = (chkValidUntil.Checked ? dteValidUntil.Value.Year : (int?)null);
                // Swaps reversed years, e.g. since Y+5 and until Y become since Y and until Y+5.
                if (ResultHoliday.ValidUntilYear < ResultHoliday.ValidSinceYear && 
                    ResultHoliday.ValidUntilYear.HasValue &&
                    ResultHoliday.ValidSinceYear.HasValue) {
                        int? tmp = ResultHoliday.ValidUntilYear;
                        ResultHoliday.ValidUntilYear = ResultHoliday.ValidSinceYear;
                        ResultHoliday.ValidSinceYear = tmp;
                }

                // Each branch returns, so the test order decides. IWeekdayAfterDate must precede
                // IFixHoliday because it also writes through IFixHoliday. Kinds matching no branch
                // take only the name and validity years from the form.
                if (ResultHoliday is IWeekdayAfterHoliday) {
                    ((IWeekdayAfterHoliday)ResultHoliday).WeekDay = cboWeekday.SelectedIndex;
                    ((IWeekdayAfterHoliday)ResultHoliday).Number = cboNumber.SelectedIndex + 1;
                    ((IWeekdayAfterHoliday)ResultHoliday).Revers = chkReverse.Checked;
                    return;
                } 
                // Day and Month here hold the reference date from dateAfter, not the occurrence.
                if (ResultHoliday is IWeekdayAfterDate) {
                    ((IWeekdayAfterDate)ResultHoliday).WeekDay = cboWeekday.SelectedIndex;
                    ((IFixHoliday)ResultHoliday).Day = dateAfter.Value.Day;
                    ((IFixHoliday)ResultHoliday).Month = dateAfter.Value.Month;
                    return;
                }
                if (ResultHoliday is IFixHoliday) {
                    ((IFixHoliday)ResultHoliday).Day = date.Value.Day;
                    ((IFixHoliday)ResultHoliday).Month = date.Value.Month;
                    return;
                }
                // WeekDay is stored 1-based (index 0, Sunday, becomes 1); Month is 1–12.
                if (ResultHoliday is INumberedWeekday) {
                    ((INumberedWeekday)ResultHoliday).WeekDay = cboWeekday.SelectedIndex + 1;
                    ((INumberedWeekday)ResultHoliday).Number = cboNumber.SelectedIndex + 1;
                    ((INumberedWeekday)ResultHoliday).Month = cboMonths.SelectedIndex + 1;
                    ((INumberedWeekday)ResultHoliday).Revers = chkReverse.Checked;
                }
            }
        }

        #endregion

        #region buttons

        private void okButton_Click(object sender, EventArgs e) {
            // Guid.Empty stands for a new holiday; the id goes with the name to the duplicate
            // lookup.
            Guid id = (holiday != null ? holiday.Id : Guid.Empty);
            if (HolidayView.FindDistinctHolidayWithName(district, txtName.Text, id) == null
                && !TypeHelper.IsEmpty(txtName.Text)) {
                // Recalculates so the last control edits are included before storing.
                CalculateHoliday();
                // Removes the original first, so the district holds the rebuilt instance in its
                // place.
                if (holiday != null) district.OfficialHolidays.Remove(holiday);
                district.OfficialHolidays.Add(resultHoliday);
                DialogResult = DialogResult.OK;
                Close();
            } else {
                // Shows the localized CantAdd message; the dialog stays open.
                MessageBox.Show(this,
                                Reader.GetRegisteredString(this, Resources.CantAdd.ToString()),
                                Application.ProductName);
            }
        }

        private void cancelButton_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion

        #region Konstruktoren & Destruktoren

        /// <summary>
        /// Leaves district and holiday null; OnCreateControl then starts from a default fixed
        /// holiday.
        /// </summary>
        public HolidayForm() {
            InitializeComponent();
        }

        public HolidayForm(IDistrict districtParam, IOfficialHoliday holidayParam) {
            district = districtParam;
            // A null holidayParam means a new holiday is being created.
            resultHoliday = holiday = holidayParam;
            InitializeComponent();
        }

        #endregion

        #region Member

        private TextBox txtName;
        private ComboBox cboArt;
        private Button okButton;
        private ComboBox cboWeekday;
        /// <summary>
        /// Designer items "1." to "10."; index + 1 is the stored Number.
        /// </summary>
        private ComboBox cboNumber;
        private ComboBox cboMonths;
        private Button cancelButton;
        private Label lblType;
        private Label lblNameNational;
        private GroupBox groupHolidayDefinition;
        private GroupBox groupCalculation;
        private Label lblDate;
        private CheckBox chkReverse;
        private Label lblAfter;
        private DateTimePicker dteValidUntil;
        private CheckBox chkValidUntil;
        private DateTimePicker dteValidSince;
        private CheckBox chkValidSince;
        private DateTimePicker dateAfter;
        private Container components;

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. Only the kind, weekday, number, month, reverse and after-date controls
        /// raise UpdateForm. The date and validity pickers are read later by CalculateHoliday; the
        /// validity pickers show only the year ("yyyy").
        /// </summary>
        private void InitializeComponent() {
            this.lblType = new System.Windows.Forms.Label();
            this.lblNameNational = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.date = new System.Windows.Forms.DateTimePicker();
            this.txtName = new System.Windows.Forms.TextBox();
            this.cboArt = new System.Windows.Forms.ComboBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cboWeekday = new System.Windows.Forms.ComboBox();
            this.cboNumber = new System.Windows.Forms.ComboBox();
            this.cboMonths = new System.Windows.Forms.ComboBox();
            this.chkReverse = new System.Windows.Forms.CheckBox();
            this.lblAfter = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.groupHolidayDefinition = new System.Windows.Forms.GroupBox();
            this.dteValidUntil = new System.Windows.Forms.DateTimePicker();
            this.chkValidUntil = new System.Windows.Forms.CheckBox();
            this.dteValidSince = new System.Windows.Forms.DateTimePicker();
            this.chkValidSince = new System.Windows.Forms.CheckBox();
            this.groupCalculation = new System.Windows.Forms.GroupBox();
            this.dateAfter = new System.Windows.Forms.DateTimePicker();
            this.groupHolidayDefinition.SuspendLayout();
            this.groupCalculation.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(24, 28);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(40, 16);
            this.lblType.TabIndex = 0;
            this.lblType.Text = "Art";
            // 
            // lblNameNational
            // 
            this.lblNameNational.Location = new System.Drawing.Point(16, 28);
            this.lblNameNational.Name = "lblNameNational";
            this.lblNameNational.Size = new System.Drawing.Size(144, 16);
            this.lblNameNational.TabIndex = 0;
            this.lblNameNational.Text = "Name in Landessprache";
            // 
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(312, 60);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(64, 16);
            this.lblDate.TabIndex = 1;
            this.lblDate.Text = "Datum";
            this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // date
            // 
            this.date.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.date.Location = new System.Drawing.Point(384, 56);
            this.date.Name = "date";
            this.date.Size = new System.Drawing.Size(88, 20);
            this.date.TabIndex = 3;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(168, 24);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(304, 20);
            this.txtName.TabIndex = 0;
            // 
            // cboArt
            // 
            this.cboArt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboArt.Location = new System.Drawing.Point(72, 24);
            this.cboArt.Name = "cboArt";
            this.cboArt.Size = new System.Drawing.Size(168, 21);
            this.cboArt.TabIndex = 2;
            this.cboArt.SelectedIndexChanged += new System.EventHandler(this.UpdateForm);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(400, 200);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(88, 24);
            this.okButton.TabIndex = 5;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cboWeekday
            // 
            this.cboWeekday.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWeekday.Location = new System.Drawing.Point(72, 56);
            this.cboWeekday.Name = "cboWeekday";
            this.cboWeekday.Size = new System.Drawing.Size(104, 21);
            this.cboWeekday.TabIndex = 6;
            this.cboWeekday.Visible = false;
            this.cboWeekday.SelectedIndexChanged += new System.EventHandler(this.UpdateForm);
            // 
            // cboNumber
            // 
            this.cboNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNumber.Items.AddRange(new object[] {
            "1.",
            "2.",
            "3.",
            "4.",
            "5.",
            "6.",
            "7.",
            "8.",
            "9.",
            "10."});
            this.cboNumber.Location = new System.Drawing.Point(8, 56);
            this.cboNumber.Name = "cboNumber";
            this.cboNumber.Size = new System.Drawing.Size(56, 21);
            this.cboNumber.TabIndex = 6;
            this.cboNumber.Visible = false;
            this.cboNumber.SelectedIndexChanged += new System.EventHandler(this.UpdateForm);
            // 
            // cboMonths
            // 
            this.cboMonths.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMonths.Items.AddRange(new object[] {
            "Januar",
            "Februar",
            "März",
            "April",
            "Mai",
            "Juni",
            "Juli",
            "August",
            "September",
            "Oktober",
            "November",
            "Dezember"});
            this.cboMonths.Location = new System.Drawing.Point(184, 56);
            this.cboMonths.Name = "cboMonths";
            this.cboMonths.Size = new System.Drawing.Size(120, 21);
            this.cboMonths.TabIndex = 6;
            this.cboMonths.Visible = false;
            this.cboMonths.SelectedIndexChanged += new System.EventHandler(this.UpdateForm);
            // 
            // chkReverse
            // 
            this.chkReverse.Location = new System.Drawing.Point(248, 24);
            this.chkReverse.Name = "chkReverse";
            this.chkReverse.Size = new System.Drawing.Size(112, 24);
            this.chkReverse.TabIndex = 7;
            this.chkReverse.Text = "Rückwärts";
            this.chkReverse.Visible = false;
            this.chkReverse.CheckedChanged += new System.EventHandler(this.UpdateForm);
            // 
            // lblAfter
            // 
            this.lblAfter.Location = new System.Drawing.Point(184, 60);
            this.lblAfter.Name = "lblAfter";
            this.lblAfter.Size = new System.Drawing.Size(40, 16);
            this.lblAfter.TabIndex = 8;
            this.lblAfter.Text = "nach";
            this.lblAfter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAfter.Visible = false;
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(304, 200);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(88, 24);
            this.cancelButton.TabIndex = 9;
            this.cancelButton.Text = "&Abbruch";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // groupHolidayDefinition
            // 
            this.groupHolidayDefinition.Controls.Add(this.dteValidUntil);
            this.groupHolidayDefinition.Controls.Add(this.chkValidUntil);
            this.groupHolidayDefinition.Controls.Add(this.dteValidSince);
            this.groupHolidayDefinition.Controls.Add(this.chkValidSince);
            this.groupHolidayDefinition.Controls.Add(this.txtName);
            this.groupHolidayDefinition.Controls.Add(this.lblNameNational);
            this.groupHolidayDefinition.Location = new System.Drawing.Point(8, 8);
            this.groupHolidayDefinition.Name = "groupHolidayDefinition";
            this.groupHolidayDefinition.Size = new System.Drawing.Size(480, 80);
            this.groupHolidayDefinition.TabIndex = 10;
            this.groupHolidayDefinition.TabStop = false;
            this.groupHolidayDefinition.Text = "Feiertagsdefinition";
            // 
            // dteValidUntil
            // 
            this.dteValidUntil.CustomFormat = "yyyy";
            this.dteValidUntil.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dteValidUntil.Location = new System.Drawing.Point(384, 52);
            this.dteValidUntil.Name = "dteValidUntil";
            this.dteValidUntil.ShowUpDown = true;
            this.dteValidUntil.Size = new System.Drawing.Size(87, 20);
            this.dteValidUntil.TabIndex = 4;
            // 
            // chkValidUntil
            // 
            this.chkValidUntil.AutoSize = true;
            this.chkValidUntil.Location = new System.Drawing.Point(306, 55);
            this.chkValidUntil.Name = "chkValidUntil";
            this.chkValidUntil.Size = new System.Drawing.Size(69, 17);
            this.chkValidUntil.TabIndex = 3;
            this.chkValidUntil.Text = "Gültig bis";
            this.chkValidUntil.UseVisualStyleBackColor = true;
            this.chkValidUntil.CheckedChanged += new System.EventHandler(this.chkValidUntil_CheckedChanged);
            // 
            // dteValidSince
            // 
            this.dteValidSince.CustomFormat = "yyyy";
            this.dteValidSince.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dteValidSince.Location = new System.Drawing.Point(168, 54);
            this.dteValidSince.Name = "dteValidSince";
            this.dteValidSince.ShowUpDown = true;
            this.dteValidSince.Size = new System.Drawing.Size(87, 20);
            this.dteValidSince.TabIndex = 2;
            // 
            // chkValidSince
            // 
            this.chkValidSince.AutoSize = true;
            this.chkValidSince.Location = new System.Drawing.Point(90, 57);
            this.chkValidSince.Name = "chkValidSince";
            this.chkValidSince.Size = new System.Drawing.Size(72, 17);
            this.chkValidSince.TabIndex = 1;
            this.chkValidSince.Text = "Gültig seit";
            this.chkValidSince.UseVisualStyleBackColor = true;
            this.chkValidSince.CheckedChanged += new System.EventHandler(this.chkValidSince_CheckedChanged);
            // 
            // groupCalculation
            // 
            this.groupCalculation.Controls.Add(this.dateAfter);
            this.groupCalculation.Controls.Add(this.lblType);
            this.groupCalculation.Controls.Add(this.cboArt);
            this.groupCalculation.Controls.Add(this.chkReverse);
            this.groupCalculation.Controls.Add(this.date);
            this.groupCalculation.Controls.Add(this.lblDate);
            this.groupCalculation.Controls.Add(this.lblAfter);
            this.groupCalculation.Controls.Add(this.cboMonths);
            this.groupCalculation.Controls.Add(this.cboNumber);
            this.groupCalculation.Controls.Add(this.cboWeekday);
            this.groupCalculation.Location = new System.Drawing.Point(8, 96);
            this.groupCalculation.Name = "groupCalculation";
            this.groupCalculation.Size = new System.Drawing.Size(480, 88);
            this.groupCalculation.TabIndex = 11;
            this.groupCalculation.TabStop = false;
            this.groupCalculation.Text = "Feiertagsberechnung";
            // 
            // dateAfter
            // 
            this.dateAfter.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateAfter.Location = new System.Drawing.Point(232, 56);
            this.dateAfter.Name = "dateAfter";
            this.dateAfter.Size = new System.Drawing.Size(88, 20);
            this.dateAfter.TabIndex = 9;
            this.dateAfter.ValueChanged += new System.EventHandler(this.UpdateForm);
            // 
            // HolidayForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(498, 238);
            this.Controls.Add(this.groupCalculation);
            this.Controls.Add(this.groupHolidayDefinition);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HolidayForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Feiertag editieren";
            this.groupHolidayDefinition.ResumeLayout(false);
            this.groupHolidayDefinition.PerformLayout();
            this.groupCalculation.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Only enables the picker; the year is taken at the next CalculateHoliday.
        /// </summary>
        private void chkValidSince_CheckedChanged(object sender, EventArgs e) {
            dteValidSince.Enabled = chkValidSince.Checked;
        }

        private void chkValidUntil_CheckedChanged(object sender, EventArgs e) {
            dteValidUntil.Enabled = chkValidUntil.Checked;
        }

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Managed components are released only on an explicit Dispose, not from a finalizer.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
