/*
 * Asks for a user's password and closes with OK only when the MD5 hash of the entered text equals
 * the user's stored hash. The user is loaded once in the constructor and then used for the label,
 * for the IsPasswordAssigned check and for the comparison.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AraCrypt;
using TellaLin.Business;
using TellaLin.Dao;
using TellaLin.Dao.Users;
using TellaLin.Locale;

namespace TellaLin.CommonDialogs
{
    /// <summary>
    /// Asks the user for his password; OK closes the dialog only when the password matches the user's.
    /// </summary>
    public class QueryPasswordDialog : LocalizedForm
    {
        /// <summary>
        /// The member name is the key of the localized text looked up through Reader.
        /// </summary>
        private enum Resources
        {
            WrongPassword
        }

        private readonly IUser user;
        private Label lblPassword;
        private TextBox txtPassword;
        private Button cmdOk;
        private Button cmdCancel;

        public QueryPasswordDialog(ITellaLinConnection connection, Guid userId)
            : base("TpCommonDialogs")
        {
            user = Factory.UserService.LoadUser(connection, userId);
            InitializeComponent();
        }

        /// <summary>True when the user has a password, which then must be entered.</summary>
        public bool IsPasswordAssigned
        {
            // A null or empty stored hash counts as no password.
            get { return !string.IsNullOrEmpty(user.Md5PassHash); }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Puts the logon name into the "{0}" of the label text.
            lblPassword.Text = string.Format(lblPassword.Text, user.LogonName);
        }

        private void OnOk(object sender, EventArgs e)
        {
            // Compares the two hashes as strings, so they match only with the same case and
            // format.
            if (Md5Crypt.ComputeHash(txtPassword.Text) == user.Md5PassHash)
            {
                DialogResult = DialogResult.OK;
                return;
            }
            // On a wrong password the dialog stays open and the text is selected, so the next
            // input replaces it.
            MessageBox.Show(this, Reader.GetRegisteredString(this, Resources.WrongPassword), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            txtPassword.SelectAll();
        }

        private void InitializeComponent()
        {
            lblPassword = new Label { Name = "lblPassword", Text = "Password of {0}:", Location = new Point(12, 12), Size = new Size(260, 20) };
            txtPassword = new TextBox { Name = "txtPassword", UseSystemPasswordChar = true, Location = new Point(12, 36), Size = new Size(260, 20) };
            cmdOk = new Button { Name = "cmdOk", Text = "OK", Location = new Point(116, 72), Size = new Size(75, 23) };
            cmdCancel = new Button { Name = "cmdCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(197, 72), Size = new Size(75, 23) };
            cmdOk.Click += OnOk;

            Name = "QueryPasswordDialog";
            Text = "Password";
            ClientSize = new Size(284, 107);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            AcceptButton = cmdOk;
            CancelButton = cmdCancel;
            Controls.AddRange(new Control[] { lblPassword, txtPassword, cmdOk, cmdCancel });
        }
    }
}
