/*
 * Shows a fixed-size dialog asking for the password of a connection's user. The label's text is a
 * pattern that is filled on load with the user name and display name. OK writes the typed text
 * into the connection's UserPassword and closes with DialogResult.OK. Cancel closes without
 * touching the connection.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TellaLin.Dao;
using TellaLin.Locale;

namespace TellaLin.CommonDialogs
{
    /// <summary>
    /// Asks for the password of the web service connection's user; OK stores it in the connection.
    /// </summary>
    public class QueryWebServicePasswordDialog : LocalizedForm
    {
        private readonly ITellaLinConnection connection;
        private Label lblPassword;
        private TextBox txtPassword;
        private Button cmdOk;
        private Button cmdCancel;

        public QueryWebServicePasswordDialog(ITellaLinConnection connectionParameter)
            : base("TpCommonDialogs")
        {
            connection = connectionParameter;
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Whatever pattern the label holds at load gets {0} = UserName and {1} = DisplayName,
            // for example "Password of anna at Server:".
            lblPassword.Text = string.Format(lblPassword.Text, connection.UserName, connection.DisplayName);
        }

        private void OnOk(object sender, EventArgs e)
        {
            connection.UserPassword = txtPassword.Text;
            // Setting DialogResult closes the modal dialog; Cancel needs no handler because its
            // button carries DialogResult.Cancel.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            lblPassword = new Label { Name = "lblPassword", Text = "Password of {0} at {1}:", Location = new Point(12, 12), Size = new Size(260, 20) };
            txtPassword = new TextBox { Name = "txtPassword", UseSystemPasswordChar = true, Location = new Point(12, 36), Size = new Size(260, 20) };
            cmdOk = new Button { Name = "cmdOk", Text = "OK", Location = new Point(116, 72), Size = new Size(75, 23) };
            cmdCancel = new Button { Name = "cmdCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(197, 72), Size = new Size(75, 23) };
            cmdOk.Click += OnOk;

            Name = "QueryWebServicePasswordDialog";
            Text = "Web service";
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
