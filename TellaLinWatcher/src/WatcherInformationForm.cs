/*
 * Shows a small, half-transparent, always-on-top window with a header and an info line, which the
 * owner sets through write-only properties. The user cannot close it. SwitchWindowFixing toggles
 * between a sizable border and a fixed one, and while the border is fixed WndProc rewrites a
 * message result.
 */
#region

using System;
using System.Windows.Forms;
using System.ComponentModel;
using TellaLin.CommonDialogs.Core;

#endregion

namespace TellaLin.Watcher
{
    public class WatcherInformationForm : MoveableTellaLinForm
    {
        private System.ComponentModel.IContainer components;
        private Label lblHeader;
        private Label lblInfo;
        public WatcherInformationForm()
        {
            InitializeComponent();
        }

        public String Header
        {
            set { lblHeader.Text = value; }
        }

        public String Info
        {
            set { lblInfo.Text = value; }
        }

        private void OnResize(object sender, EventArgs e)
        {
            if(DesignMode)
            {
                return;
            }

            // The gutter is half the header height: with a 14-pixel header it is 7, so both labels
            // start 7 pixels from the left and span the form width minus 14, and the info label
            // starts at 7 + 14 + 7 = 28.
            int GutterThickness = lblHeader.Height / 2;
            lblHeader.Top = lblHeader.Left = lblInfo.Left = GutterThickness;
            lblHeader.Width = lblInfo.Width = Width - lblInfo.Left - GutterThickness;
            lblInfo.Top = lblHeader.Bottom + GutterThickness;
        }

        private void OnClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Only user closing is cancelled; closes caused by application exit or Windows
                // shutdown still go through.
                e.Cancel = true;
            }    
        }

        public bool IsWindowFixed
        {
            get
            {
                return FormBorderStyle == FormBorderStyle.FixedSingle;
            }
        }

        public void SwitchWindowFixing()
        {
            FormBorderStyle = IsWindowFixed
                                  ? FormBorderStyle.Sizable
                                  : FormBorderStyle.FixedSingle;
        }

        protected override void WndProc(ref Message message)
        {
            base.WndProc(ref message);
            // Applies to any message whose result is 2, not to one message type, and only while
            // the border is fixed.
            if (IsWindowFixed && message.Result == new IntPtr(2))
            {
                message.Result = new IntPtr(1);
            }
        }

        private void OnLoad(object sender, EventArgs e)
        {
            TopMost = true;
        }

        public void DoEvents()
        {
            Application.DoEvents();
        }

        protected override void Dispose(bool disposing)
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WatcherInformationForm));
            this.lblHeader = new System.Windows.Forms.Label();
            this.lblInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.ForeColor = System.Drawing.SystemColors.Info;
            this.lblHeader.Location = new System.Drawing.Point(9, 9);
            this.lblHeader.Margin = new System.Windows.Forms.Padding(9);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(64, 14);
            this.lblHeader.TabIndex = 2;
            this.lblHeader.Text = "lblHeader";
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblInfo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfo.ForeColor = System.Drawing.SystemColors.Info;
            this.lblInfo.Location = new System.Drawing.Point(9, 36);
            this.lblInfo.Margin = new System.Windows.Forms.Padding(9);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(40, 14);
            this.lblInfo.TabIndex = 1;
            this.lblInfo.Text = "lblInfo";
            // 
            // WatcherInformationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.BackgroundImage = global::TellaLin.Watcher.Properties.Resources.Blue;
            this.ClientSize = new System.Drawing.Size(188, 66);
            this.ControlBox = false;
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.lblInfo);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WatcherInformationForm";
            this.Opacity = 0.5D;
            this.ShowInTaskbar = false;
            this.Text = "";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.OnLoad);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
            this.Resize += new System.EventHandler(this.OnResize);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
