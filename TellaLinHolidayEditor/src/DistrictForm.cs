/*
 * Edits the name of one country or district, and for a country also its culture, writing changes
 * straight into the object given to the constructor. The caller shows it as a dialog and, on OK,
 * reads the same object back through GetData.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using PrilaVia.Model.PublicHolidays;
using TellaLin.CommonDialogs.Core;
using TellaLin.Utils;
using Thread=System.Threading.Thread;

#endregion

namespace TellaLin.HolidayEditor {
	/// <summary>
	/// Summary description for DistrictForm.
	/// </summary>
	public class DistrictForm : TellaLinForm {
        #region Resources

        private enum Resources {
            FormatError
        }
        
        #endregion

        /// <summary>
        /// GetData returns this same instance, so the caller sees the edits in place.
        /// </summary>
        private readonly IDistrict district;
		private TextBox districtName;
		private Button okButton;
		private Button cancelButton;
		private Label lblLand;
        private Label lblCulture;
        private ComboBox cboCulture;
        private System.ComponentModel.Container components;

        public DistrictForm() {
			InitializeComponent();
		}
        public DistrictForm(IDistrict pDistrict) : this() {
			district = pDistrict;
		}
        
		/// <summary>
		/// The name is assigned before the culture; a FormatException keeps the dialog open with a
		/// message, though the name may already have been written.
		/// </summary>
		private void okButton_Click(object sender, EventArgs e) {
			try {
				district.Name = districtName.Text;
                var country = district as ICountry;
                if (country != null) {
                    // Only countries carry a culture; the selected CultureInfo's name is stored,
                    // for example de-DE.
                    country.Culture = ((CultureInfo)cboCulture.SelectedItem).Name;
                }
			    DialogResult = System.Windows.Forms.DialogResult.OK;
			    Close();
			}
			catch(System.FormatException) {
				ApplicationHelper.ShowInformation(this, Reader, Resources.FormatError);
			}
		}

		public IDistrict GetData() {
			return district;
		}

        private void DistrictForm_Load(object sender, EventArgs e) {
            cboCulture.Items.Clear();
            // Lists every culture the framework knows; the combo box sorts them by display text.
            cboCulture.Items.AddRange(CultureInfo.GetCultures(CultureTypes.AllCultures));
            var country = district as ICountry;
            if (country != null) {
                // A fresh CultureInfo is assigned; the combo box finds the matching list entry
                // because CultureInfo compares equal by value.
                cboCulture.SelectedItem = new CultureInfo(country.Culture ?? "");
                cboCulture.Visible = true;
                lblCulture.Visible = true;
            }
            else {
                cboCulture.Visible = false;
                lblCulture.Visible = false;
            }
			districtName.Text = district.Name ?? "";
            // Users without the Full role can open the form but cannot confirm it.
            okButton.Enabled = Thread.CurrentPrincipal.IsInRole("Full");
		}

        private void OnCancel(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
		#region Windows Form Designer generated code

        private void InitializeComponent() {
            this.lblLand = new System.Windows.Forms.Label();
            this.districtName = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.lblCulture = new System.Windows.Forms.Label();
            this.cboCulture = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lblLand
            // 
            this.lblLand.Location = new System.Drawing.Point(8, 16);
            this.lblLand.Name = "lblLand";
            this.lblLand.Size = new System.Drawing.Size(80, 16);
            this.lblLand.TabIndex = 0;
            this.lblLand.Text = "Ländername";
            // 
            // districtName
            // 
            this.districtName.Location = new System.Drawing.Point(88, 12);
            this.districtName.Name = "districtName";
            this.districtName.Size = new System.Drawing.Size(216, 20);
            this.districtName.TabIndex = 0;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(216, 72);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(88, 24);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(120, 72);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(88, 24);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Abbruch";
            this.cancelButton.Click += new System.EventHandler(this.OnCancel);
            // 
            // lblCulture
            // 
            this.lblCulture.Location = new System.Drawing.Point(8, 41);
            this.lblCulture.Name = "lblCulture";
            this.lblCulture.Size = new System.Drawing.Size(80, 16);
            this.lblCulture.TabIndex = 0;
            this.lblCulture.Text = "Culture";
            // 
            // cboCulture
            // 
            this.cboCulture.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCulture.FormattingEnabled = true;
            this.cboCulture.Location = new System.Drawing.Point(88, 38);
            this.cboCulture.Name = "cboCulture";
            this.cboCulture.Size = new System.Drawing.Size(216, 21);
            this.cboCulture.Sorted = true;
            this.cboCulture.TabIndex = 3;
            // 
            // DistrictForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(314, 108);
            this.Controls.Add(this.cboCulture);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.lblCulture);
            this.Controls.Add(this.districtName);
            this.Controls.Add(this.lblLand);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "DistrictForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Land";
            this.Load += new System.EventHandler(this.DistrictForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion
	}
}
