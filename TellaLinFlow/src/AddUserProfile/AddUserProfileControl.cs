using System;
using System.Drawing;
using System.Windows.Forms;
using PrilaVia.Windows;
using TellaLin.Business;
using TellaLin.Dao;
using TellaLin.Dao.Users;
using TellaLin.Utils;

namespace TellaLin.Flow.AddUserProfile
{
    /// <summary>
    /// Page of the assistant that adds a user (with the default rights, work model and settings) to the
    /// database of the connection held by the dialog's Tag; Next closes the dialog once he is saved.
    /// A logon name already in use is refused (UserService.SaveUser).
    /// </summary>
    public class AddUserProfileControl : AssistentControl
    {
        private Label lblLogonName;
        private TextBox txtLogonName;
        private Label lblUserName;
        private TextBox txtUserName;

        public AddUserProfileControl()
            : base("TpFlow")
        {
            InitializeComponent();
            DoNextStep += OnNextStep;
        }

        private AssistentControl OnNextStep()
        {
            ITellaLinConnection connection = (ITellaLinConnection)Tag;
            string logonName = txtLogonName.Text.Trim();
            if (logonName.Length == 0)
                return this;
            try
            {
                IUser user = Factory.UserService.CreateUser(connection, logonName);
                user.UserName = txtUserName.Text.Trim();
                Factory.UserService.SaveUser(connection, user);
            }
            catch (Exception exception)
            {
                ApplicationHelper.ShowException(this, null, exception);
                return this;
            }
            return null;
        }

        private void InitializeComponent()
        {
            lblLogonName = new Label { Name = "lblLogonName", Location = new Point(16, 16), Size = new Size(440, 20) };
            txtLogonName = new TextBox { Name = "txtLogonName", Location = new Point(16, 42), Size = new Size(356, 20) };
            lblUserName = new Label { Name = "lblUserName", Location = new Point(16, 76), Size = new Size(440, 20) };
            txtUserName = new TextBox { Name = "txtUserName", Location = new Point(16, 102), Size = new Size(356, 20) };

            Name = "AddUserProfileControl";
            Controls.AddRange(new Control[] { lblLogonName, txtLogonName, lblUserName, txtUserName });
        }
    }
}
