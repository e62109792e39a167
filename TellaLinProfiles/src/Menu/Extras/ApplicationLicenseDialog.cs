/*
 * Lists the database's application licences with their key counts and expiry, and shows the
 * principal's licensing state. It also submits a new licence key through the licensing service.
 * OnLoad keeps the state label's text as a format pattern and then calls ShowLicenses, which
 * rebuilds the list and the label from the service on each call. OnAdd sends the trimmed inputs,
 * reports any failure and then refreshes the display whether the add worked or not.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TellaLin.Business;
using TellaLin.Dao;
using TellaLin.Dao.Licensing;
using TellaLin.Interfaces.LicensingService;
using TellaLin.Locale;
using TellaLin.UIDataModel.Settings;
using TellaLin.Utils;

namespace TellaLin.Profiles.Menu.Extras
{
    /// <summary>
    /// Shows the application licences of the database and the licensing state of the principal, and adds
    /// the licence key entered, which the licensing service verifies (an invalid key is refused).
    /// </summary>
    public class ApplicationLicenseDialog : LocalizedForm
    {
        private readonly ITellaLinConnection connection;
        private readonly Guid principalId;
        private readonly ILicensingService licensingService = Factory.GetTpClientLicensingService(TpProducts.ApplicationKey);
        private ListView lstLicenses;
        private Label lblState;
        private Label lblLicensedFor;
        private TextBox txtLicensedFor;
        private Label lblLicenseCode;
        private TextBox txtLicenseCode;
        private Button cmdAdd;
        private Button cmdClose;
        /// <summary>
        /// The state label's pattern, captured in OnLoad, where {0} takes the localized state name
        /// and {1} the days left. It is kept apart so that each refresh formats from the pattern
        /// and not from text that is already formatted.
        /// </summary>
        private string stateFormat;

        public ApplicationLicenseDialog(ITellaLinConnection connectionParameter, Guid principalIdParameter)
            : base("TellaLinProfiles")
        {
            connection = connectionParameter;
            principalId = principalIdParameter;
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            stateFormat = lblState.Text;
            ShowLicenses();
        }

        private void ShowLicenses()
        {
            lstLicenses.Items.Clear();
            foreach (IApplicationLicense license in licensingService.GetApplicationLicenses(connection))
            {
                ListViewItem item = lstLicenses.Items.Add(license.LicensedFor);
                item.SubItems.Add(license.CountKeys.ToString());
                item.SubItems.Add(license.UsedKeys.ToString());
                // DateTime.MaxValue marks a licence without an end date, which is shown as an
                // empty cell.
                item.SubItems.Add(license.ValidUntil == DateTime.MaxValue ? string.Empty : license.ValidUntil.ToShortDateString());
            }
            int daysLeft;
            LicensingState state = licensingService.GetLicensingState(connection, principalId, out daysLeft);
            // The state's numeric value picks the resource key; for example, state value 2 reads
            // the text registered as State2.
            lblState.Text = string.Format(stateFormat, Reader.GetRegisteredString(this, "State" + (int)state), daysLeft);
        }

        private void OnAdd(object sender, EventArgs e)
        {
            try
            {
                licensingService.AddApplicationLicense(connection, txtLicensedFor.Text.Trim(), txtLicenseCode.Text.Trim());
                // Only the code is cleared, and only on success, so a refused entry can be
                // corrected; the licensed-for name is kept.
                txtLicenseCode.Clear();
            }
            catch (Exception exc)
            {
                ApplicationHelper.ShowException(this, null, exc);
            }
            // Runs after success and failure alike, so the list and the state show what the
            // service holds at that point.
            ShowLicenses();
        }

        private void InitializeComponent()
        {
            lstLicenses = new ListView { Name = "lstLicenses", View = View.Details, FullRowSelect = true, Location = new Point(12, 12), Size = new Size(400, 120) };
            lstLicenses.Columns.Add(string.Empty, 180);
            lstLicenses.Columns.Add(string.Empty, 70);
            lstLicenses.Columns.Add(string.Empty, 70);
            lstLicenses.Columns.Add(string.Empty, 76);
            lblState = new Label { Name = "lblState", Location = new Point(12, 140), Size = new Size(400, 20) };
            lblLicensedFor = new Label { Name = "lblLicensedFor", Location = new Point(12, 171), Size = new Size(120, 20) };
            txtLicensedFor = new TextBox { Name = "txtLicensedFor", Location = new Point(136, 168), Size = new Size(276, 20) };
            lblLicenseCode = new Label { Name = "lblLicenseCode", Location = new Point(12, 199), Size = new Size(120, 20) };
            txtLicenseCode = new TextBox { Name = "txtLicenseCode", Location = new Point(136, 196), Size = new Size(276, 20) };
            cmdAdd = new Button { Name = "cmdAdd", Location = new Point(256, 232), Size = new Size(75, 23) };
            cmdClose = new Button { Name = "cmdClose", DialogResult = DialogResult.Cancel, Location = new Point(337, 232), Size = new Size(75, 23) };
            cmdAdd.Click += OnAdd;

            Name = "ApplicationLicenseDialog";
            ClientSize = new Size(424, 267);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            AcceptButton = cmdAdd;
            CancelButton = cmdClose;
            Controls.AddRange(new Control[] { lstLicenses, lblState, lblLicensedFor, txtLicensedFor, lblLicenseCode, txtLicenseCode, cmdAdd, cmdClose });
        }
    }
}
