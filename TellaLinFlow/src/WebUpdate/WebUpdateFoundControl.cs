/*
 * Final assistant page that shows the newer version found. It lists the application, version and
 * check result on one line, followed by the info and download addresses, all read-only. Next is
 * off and Finish is allowed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PrilaVia.Windows;
using TellaLin.UIDataModel.WebUpdate;

namespace TellaLin.Flow.WebUpdate
{
    /// <summary>
    /// Page of the assistant that shows the newer version found by the web update check and where
    /// to get it; Finish closes it.
    /// </summary>
    public class WebUpdateFoundControl : AssistentControl
    {
        private Label lblInfo;
        private TextBox txtVersion;

        public WebUpdateFoundControl(WebUpdateInfo info, WebUpdateCheckEnum result)
            : base("TpFlow")
        {
            InitializeComponent();
            // For example, application "App", version "2.1" and result member X give "App 2.1 (X)"
            // above the two addresses.
            txtVersion.Text = info.Application + " " + info.Version + " (" + result + ")" + Environment.NewLine
                + info.InfoUrl + Environment.NewLine + info.DownloadUrl;
            IsNextStepEnabled = false;
            CanFinishAssistent = true;
        }

        private void InitializeComponent()
        {
            lblInfo = new Label { Name = "lblInfo", Text = "A newer version is available:", Location = new Point(16, 16), Size = new Size(440, 20) };
            txtVersion = new TextBox { Name = "txtVersion", Multiline = true, ReadOnly = true, Location = new Point(16, 42), Size = new Size(452, 80) };

            Name = "WebUpdateFoundControl";
            Controls.AddRange(new Control[] { lblInfo, txtVersion });
        }
    }
}
