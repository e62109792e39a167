/*
 * Edits one user's watcher settings in a modal form: the constructor loads the settings object and
 * builds the controls, OnLoad copies its values into them, and OnOk copies them back into the same
 * object and saves it for the same connection and user.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TellaLin.Business;
using TellaLin.Dao;
using TellaLin.Dao.Settings;
using TellaLin.Locale;
using TellaLin.Utils;

namespace TellaLin.Profiles.Menu
{
    /// <summary>
    /// Edits a user's TellaLin Watcher settings (ConfigurationProvider's NorneRex settings); shown read-only
    /// when asked to, else OK saves them.
    /// </summary>
    public class WatcherOptionDialog : LocalizedForm
    {
        private readonly ITellaLinConnection connection;
        private readonly Guid userId;
        private readonly bool readOnly;
        /// <summary>
        /// OnOk writes into this one object before saving, so after a failed save it still holds
        /// the edited values.
        /// </summary>
        private readonly INorneRexSettings settings;
        private RadioButton chkShowDialogAfterLogon;
        private RadioButton chkAutomaticStartEndLogging;
        private CheckBox chkRecordBreakTime;
        private CheckBox chkRemind;
        private NumericUpDown numRemindMinutes;
        private NumericUpDown numInactivity;
        private NumericUpDown numRounding;
        private NumericUpDown numOpaqueness;
        private Button cmdOk;

        public WatcherOptionDialog(ITellaLinConnection connectionParameter, Guid userIdParameter, bool readOnlyParameter)
            : base("TellaLinProfiles")
        {
            connection = connectionParameter;
            userId = userIdParameter;
            readOnly = readOnlyParameter;
            settings = Factory.ConfigurationProvider.LoadNorneRexSettings(connection, userId);
            // The field initializer of top has already run by now, so the layout starts at y 12.
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            chkShowDialogAfterLogon.Checked = settings.ShowDialogAfterLogon;
            chkAutomaticStartEndLogging.Checked = settings.AutomaticStartEndLogging;
            chkRecordBreakTime.Checked = settings.RecordBreakTimeAsSeparateEntries;
            chkRemind.Checked = settings.RemaindUserAfterTimeSpanActivated;
            // A Value outside 0 to Maximum throws ArgumentOutOfRangeException, so stored values
            // must fit the ranges set in InitializeComponent, for example 0 to 1440 minutes here.
            numRemindMinutes.Value = settings.RemaindUserAfterMinutes;
            numInactivity.Value = (decimal)settings.AcceptedTimeOfInactivity;
            numRounding.Value = settings.RoundPrecisionInMinutes;
            numOpaqueness.Value = settings.OpaquenesInPercent;
            // Cancel stays enabled, so a read-only dialog can still be closed.
            cmdOk.Enabled = !readOnly;
        }

        private void OnOk(object sender, EventArgs e)
        {
            try
            {
                settings.ShowDialogAfterLogon = chkShowDialogAfterLogon.Checked;
                settings.AutomaticStartEndLogging = chkAutomaticStartEndLogging.Checked;
                settings.RecordBreakTimeAsSeparateEntries = chkRecordBreakTime.Checked;
                settings.RemaindUserAfterTimeSpanActivated = chkRemind.Checked;
                settings.RemaindUserAfterMinutes = (int)numRemindMinutes.Value;
                settings.AcceptedTimeOfInactivity = (double)numInactivity.Value;
                settings.RoundPrecisionInMinutes = (int)numRounding.Value;
                settings.OpaquenesInPercent = (int)numOpaqueness.Value;
                Factory.ConfigurationProvider.SaveNorneRexSettings(connection, userId, settings);
                DialogResult = DialogResult.OK;
            }
            catch (Exception exc)
            {
                // DialogResult stays unset, so the dialog stays open after the error is shown.
                ApplicationHelper.ShowException(this, null, exc);
            }
        }

        private int top = 12;

        /// <summary>
        /// Lays out one control per 28-pixel row. CheckBox and RadioButton derive from ButtonBase,
        /// so they get no label and span x 12 to 332; other controls get a label at x 12 and sit at
        /// x 240. After the eight rows, top is 12 + 8 × 28 = 236, which puts the buttons at y 244
        /// and makes the client area 279 high.
        /// </summary>
        private T Row<T>(string name, T control) where T : Control
        {
            if (!(control is ButtonBase))
                Controls.Add(new Label { Name = "lbl" + name, Location = new Point(12, top + 3), Size = new Size(220, 20) });
            control.Name = name;
            control.Location = new Point(control is ButtonBase ? 12 : 240, top);
            control.Width = control is ButtonBase ? 320 : 80;
            Controls.Add(control);
            top += 28;
            return control;
        }

        private void InitializeComponent()
        {
            chkShowDialogAfterLogon = Row("chkShowDialogAfterLogon", new RadioButton());
            chkAutomaticStartEndLogging = Row("chkAutomaticStartEndLogging", new RadioButton());
            chkRecordBreakTime = Row("chkRecordBreakTime", new CheckBox());
            chkRemind = Row("chkRemind", new CheckBox());
            numRemindMinutes = Row("RemindMinutes", new NumericUpDown { Maximum = 1440 });
            numInactivity = Row("Inactivity", new NumericUpDown { Maximum = 1440 });
            numRounding = Row("Rounding", new NumericUpDown { Maximum = 60 });
            numOpaqueness = Row("Opaqueness", new NumericUpDown { Maximum = 100 });
            cmdOk = new Button { Name = "cmdOk", Location = new Point(164, top + 8), Size = new Size(75, 23) };
            Button cmdCancel = new Button { Name = "cmdCancel", DialogResult = DialogResult.Cancel, Location = new Point(245, top + 8), Size = new Size(75, 23) };
            cmdOk.Click += OnOk;

            Name = "WatcherOptionDialog";
            ClientSize = new Size(332, top + 43);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            AcceptButton = cmdOk;
            CancelButton = cmdCancel;
            Controls.AddRange(new Control[] { cmdOk, cmdCancel });
        }
    }
}
