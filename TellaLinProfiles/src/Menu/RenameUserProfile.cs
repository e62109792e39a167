/*
 * Loads the user when the dialog is constructed and prefills his logon name. On OK it stores the
 * trimmed name through the user service and closes only when the save succeeds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TellaLin.Business;
using TellaLin.Dao;
using TellaLin.Dao.Users;
using TellaLin.Locale;
using TellaLin.Utils;

namespace TellaLin.Profiles.Menu
{
    /// <summary>
    /// Gives a user another logon name; OK saves it unless another user has that name already.
    /// </summary>
    public class RenameUserProfile : LocalizedForm
    {
        private readonly ITellaLinConnection connection;
        private readonly IUser user;
        private Label lblLogonName;
        private TextBox txtLogonName;
        private Button cmdOk;
        private Button cmdCancel;

        public RenameUserProfile(ITellaLinConnection connectionParameter, Guid userId)
            : base("TellaLinProfiles")
        {
            connection = connectionParameter;
            user = Factory.UserService.LoadUser(connection, userId);
            InitializeComponent();
            txtLogonName.Text = user.LogonName;
        }

        private void OnOk(object sender, EventArgs e)
        {
            string logonName = txtLogonName.Text.Trim();
            if (logonName.Length == 0)
                return;
            try
            {
                // The in-memory user keeps the new name even if the save below throws, so a later
                // OK retries with that object.
                user.LogonName = logonName;
                Factory.UserService.SaveUser(connection, user);
                DialogResult = DialogResult.OK;
            }
            catch (Exception exc)
            {
                // The error is shown and DialogResult stays unset, so the dialog remains open for
                // another name.
                ApplicationHelper.ShowException(this, null, exc);
            }
        }

        private void InitializeComponent()
        {
            lblLogonName = new Label { Name = "lblLogonName", Location = new Point(12, 12), Size = new Size(260, 20) };
            txtLogonName = new TextBox { Name = "txtLogonName", Location = new Point(12, 36), Size = new Size(260, 20) };
            cmdOk = new Button { Name = "cmdOk", Location = new Point(116, 72), Size = new Size(75, 23) };
            cmdCancel = new Button { Name = "cmdCancel", DialogResult = DialogResult.Cancel, Location = new Point(197, 72), Size = new Size(75, 23) };
            cmdOk.Click += OnOk;

            Name = "RenameUserProfile";
            ClientSize = new Size(284, 107);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            AcceptButton = cmdOk;
            CancelButton = cmdCancel;
            Controls.AddRange(new Control[] { lblLogonName, txtLogonName, cmdOk, cmdCancel });
        }
    }
}
