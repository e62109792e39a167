/*
 * Loads the user when the dialog is constructed and puts his logon name into the first label on
 * load. On OK it first checks that both entries match, then stores the hash computed by Md5Crypt,
 * or null for an empty entry, through the user service.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AraCrypt;
using TellaLin.Business;
using TellaLin.Dao;
using TellaLin.Dao.Users;
using TellaLin.Locale;
using TellaLin.Utils;

namespace TellaLin.Profiles.Menu
{
    /// <summary>
    /// Sets a user's password anew (entered twice); an empty one removes it, so he is no longer asked for one.
    /// </summary>
    public class ResetPasswordDialog : LocalizedForm
    {
        private enum Resources
        {
            PasswordsDiffer
        }

        private readonly ITellaLinConnection connection;
        private readonly IUser user;
        private Label lblPassword;
        private TextBox txtPassword;
        private Label lblRepeat;
        private TextBox txtRepeat;
        private Button cmdOk;
        private Button cmdCancel;

        public ResetPasswordDialog(ITellaLinConnection connectionParameter, Guid userId)
            : base("TellaLinProfiles")
        {
            connection = connectionParameter;
            user = Factory.UserService.LoadUser(connection, userId);
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            lblPassword.Text = string.Format(lblPassword.Text, user.LogonName);
        }

        private void OnOk(object sender, EventArgs e)
        {
            // The entries are compared exactly and untrimmed, so both must be empty for the
            // password to be removed.
            if (txtPassword.Text != txtRepeat.Text)
            {
                ApplicationHelper.ShowInformation(this, Reader, Resources.PasswordsDiffer);
                return;
            }
            try
            {
                // An empty entry stores null rather than a hash of the empty string.
                user.Md5PassHash = txtPassword.Text.Length == 0 ? null : Md5Crypt.ComputeHash(txtPassword.Text);
                Factory.UserService.SaveUser(connection, user);
                // Reached only after a successful save; on failure the message is shown and the
                // dialog stays open.
                DialogResult = DialogResult.OK;
            }
            catch (Exception exc)
            {
                ApplicationHelper.ShowException(this, null, exc);
            }
        }

        private void InitializeComponent()
        {
            lblPassword = new Label { Name = "lblPassword", Location = new Point(12, 12), Size = new Size(260, 20) };
            txtPassword = new TextBox { Name = "txtPassword", UseSystemPasswordChar = true, Location = new Point(12, 36), Size = new Size(260, 20) };
            lblRepeat = new Label { Name = "lblRepeat", Location = new Point(12, 64), Size = new Size(260, 20) };
            txtRepeat = new TextBox { Name = "txtRepeat", UseSystemPasswordChar = true, Location = new Point(12, 88), Size = new Size(260, 20) };
            cmdOk = new Button { Name = "cmdOk", Location = new Point(116, 124), Size = new Size(75, 23) };
            cmdCancel = new Button { Name = "cmdCancel", DialogResult = DialogResult.Cancel, Location = new Point(197, 124), Size = new Size(75, 23) };
            cmdOk.Click += OnOk;

            Name = "ResetPasswordDialog";
            ClientSize = new Size(284, 159);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            AcceptButton = cmdOk;
            CancelButton = cmdCancel;
            Controls.AddRange(new Control[] { lblPassword, txtPassword, lblRepeat, txtRepeat, cmdOk, cmdCancel });
        }
    }
}
