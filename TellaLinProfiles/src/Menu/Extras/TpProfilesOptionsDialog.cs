/*
 * Loads the database's profile settings when the dialog is constructed and shows their default
 * user role in a combo box filled by Roles. On OK it writes the chosen role back and saves the
 * settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TellaLin.Business;
using TellaLin.Dao;
using TellaLin.Dao.Settings;
using TellaLin.Locale;
using TellaLin.Utils;

namespace TellaLin.Profiles.Menu.Extras
{
    /// <summary>
    /// Edits the profile settings of the database: the role new users get.
    /// </summary>
    public class TpProfilesOptionsDialog : LocalizedForm
    {
        private readonly ITellaLinConnection connection;
        private readonly ITpProfileSettings settings;
        private Label lblDefaultRights;
        private ComboBox cboDefaultRights;

        public TpProfilesOptionsDialog(ITellaLinConnection connectionParameter)
            : base("TellaLinProfiles")
        {
            connection = connectionParameter;
            // The settings are loaded here, before the form exists, so a load failure is thrown
            // from the constructor.
            settings = Factory.ConfigurationProvider.LoadTpProfileSettings(connection);
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Roles.Fill(cboDefaultRights, Reader, settings.DefaultUserRights);
        }

        private void OnOk(object sender, EventArgs e)
        {
            try
            {
                // If nothing is selected, SelectedIndex is -1 and Roles.Selected throws; the catch
                // below shows that error.
                settings.DefaultUserRights = Roles.Selected(cboDefaultRights);
                Factory.ConfigurationProvider.SaveTpProfileSettings(connection, settings);
                // Set only after a successful save; cmdOk has no DialogResult of its own, so after
                // an exception the dialog stays open.
                DialogResult = DialogResult.OK;
            }
            catch (Exception exc)
            {
                ApplicationHelper.ShowException(this, null, exc);
            }
        }

        private void InitializeComponent()
        {
            lblDefaultRights = new Label { Name = "lblDefaultRights", Location = new Point(12, 12), Size = new Size(260, 20) };
            cboDefaultRights = new ComboBox { Name = "cboDefaultRights", Location = new Point(12, 36), Size = new Size(260, 21) };
            Button cmdOk = new Button { Name = "cmdOk", Location = new Point(116, 72), Size = new Size(75, 23) };
            Button cmdCancel = new Button { Name = "cmdCancel", DialogResult = DialogResult.Cancel, Location = new Point(197, 72), Size = new Size(75, 23) };
            cmdOk.Click += OnOk;

            Name = "TpProfilesOptionsDialog";
            ClientSize = new Size(284, 107);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            AcceptButton = cmdOk;
            CancelButton = cmdCancel;
            Controls.AddRange(new Control[] { lblDefaultRights, cboDefaultRights, cmdOk, cmdCancel });
        }
    }
}
