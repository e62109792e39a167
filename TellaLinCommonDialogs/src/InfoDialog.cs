/*
 * Shows the product label and the version of the running program in a small fixed dialog.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using TellaLin.Locale;
using TellaLin.Utils;

namespace TellaLin.CommonDialogs
{
    /// <summary>
    /// Shows the product and version of the running program.
    /// </summary>
    public class InfoDialog : LocalizedForm
    {
        private Label lblProduct;
        private Label lblVersion;
        private Button cmdOk;

        public InfoDialog()
            : base("TpCommonDialogs")
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // GetEntryAssembly can be null, for example when the program is started from unmanaged
            // code; the version then comes from this dialog's own assembly.
            Assembly assembly = Assembly.GetEntryAssembly() ?? typeof(InfoDialog).Assembly;
            lblProduct.Text = ApplicationHelper.ProductLabel;
            // lblVersion.Text holds the "{0}" template at this point, and the version fills it in.
            lblVersion.Text = string.Format(lblVersion.Text, assembly.GetName().Version);
        }

        private void InitializeComponent()
        {
            lblProduct = new Label { Name = "lblProduct", Font = new Font(Font, FontStyle.Bold), Location = new Point(12, 12), Size = new Size(260, 20) };
            lblVersion = new Label { Name = "lblVersion", Text = "Version {0}", Location = new Point(12, 36), Size = new Size(260, 20) };
            cmdOk = new Button { Name = "cmdOk", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(197, 72), Size = new Size(75, 23) };

            Name = "InfoDialog";
            Text = "Info";
            ClientSize = new Size(284, 107);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            AcceptButton = cmdOk;
            CancelButton = cmdOk;
            Controls.AddRange(new Control[] { lblProduct, lblVersion, cmdOk });
        }
    }
}
