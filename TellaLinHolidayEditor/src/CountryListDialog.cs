/*
 * Shows a list of countries in a multi-select list box and lets the caller read back the ones
 * chosen. The list passed to the constructor is bound to the list box through a binding source
 * only when the form loads. SelectedCountries is read after ShowDialog returns OK, and the list
 * box displays each country's Name.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TellaLin.Locale;
using ResourceList = System.Collections.Generic.List<global::PrilaVia.Model.PublicHolidays.ICountry>;

#endregion

namespace TellaLin.HolidayEditor {
    /// <summary>
    /// The Cancel button carries DialogResult.Cancel and is also the form's CancelButton, so
    /// Escape, the button and OnCancel all end the dialog with Cancel.
    /// </summary>
    public class CountryListDialog : LocalizedForm
	{
        /// <summary>
        /// The list box items are these same objects, so SelectedCountries returns references from
        /// this list that callers can match by identity.
        /// </summary>
        private readonly ResourceList countries;
        private global::System.ComponentModel.IContainer components;	// Erforderlich für den Windows-Designer.
		private global::System.Windows.Forms.TableLayoutPanel mainLayout;
		private global::System.Windows.Forms.TableLayoutPanel commandPanel;
		public global::System.Windows.Forms.Button cmdOk;
		public global::System.Windows.Forms.Button cmdCancel;
		private CtrlState.ControlStateExtender controlState;
		private global::System.Windows.Forms.GroupBox groupCountries;
		private global::System.Windows.Forms.ListBox lstCountries;
		/// <summary>
		/// The designer gives this binding a list type as its source, so the list box's Name
		/// display member resolves before OnLoad supplies the real list.
		/// </summary>
		private global::System.Windows.Forms.BindingSource countryBinding;

        public CountryListDialog() : base("HolidayEditor") {
            InitializeComponent();
        }

        /// <summary>
        /// The list is stored by reference and is not read until OnLoad, so it must be filled
        /// before the dialog is shown.
        /// </summary>
        public CountryListDialog(ResourceList countriesParam) : base("HolidayEditor") {
            countries = countriesParam;
            InitializeComponent();
        }

        /// <summary>
        /// cmdOk is the AcceptButton, so Enter also reaches this handler; an OK result is the
        /// caller's signal to read SelectedCountries.
        /// </summary>
        private void OnOk(object sender, System.EventArgs e)
		{
			DialogResult = System.Windows.Forms.DialogResult.OK;
			Close();
		}

		private void OnCancel(object sender, EventArgs e)
		{
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
			Close();
		}

        private void OnLoad(object sender, System.EventArgs e) {
            // With the parameterless constructor the countries field stays unset, and in the
            // designer binding is skipped entirely.
            if (DesignMode) return;
            // lstCountries uses this binding as its data source, so replacing the source here
            // refills the list box.
            countryBinding.DataSource = countries;
            // Passing false means only the item values are refreshed and the item schema is
            // treated as unchanged.
            countryBinding.ResetBindings(false);
        }

        /// <summary>
        /// Builds a fresh list from the list box's current selection on every read; with nothing
        /// selected it is empty.
        /// </summary>
        public ResourceList SelectedCountries {
            get {
                var result = new ResourceList();
                // SelectedItems runs in list index order rather than click order. Example: with
                // items A, B, C and a Ctrl-click on C and then A, the result is A, C.
                foreach (var item in lstCountries.SelectedItems) {
                    // Items come from the bound country list; an item of any other type would be
                    // added as null.
                    result.Add(item as global::PrilaVia.Model.PublicHolidays.ICountry);
                }
                return result;
            }
        }

        /// <summary>
        /// countryBinding was created with the components container, so disposing the container
        /// here also disposes the binding source.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Code von Windows-Designer generiert
		/// <summary>
		/// Die erforderliche Methode zur Designerunterstützung.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CountryListDialog));
			this.mainLayout = new System.Windows.Forms.TableLayoutPanel();
			this.commandPanel = new System.Windows.Forms.TableLayoutPanel();
			this.cmdOk = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.groupCountries = new System.Windows.Forms.GroupBox();
			this.lstCountries = new System.Windows.Forms.ListBox();
			this.controlState = new global::CtrlState.ControlStateExtender();
			this.countryBinding = new System.Windows.Forms.BindingSource(this.components);
			this.mainLayout.SuspendLayout();
			this.commandPanel.SuspendLayout();
			this.groupCountries.SuspendLayout();
			((ISupportInitialize)this.countryBinding).BeginInit();
			this.SuspendLayout();
			// 
			// mainLayout
			// 
			this.mainLayout.ColumnCount = 1;
			this.mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent,100F));
			this.controlState.SetControlKey(this.mainLayout, "mainLayout");
			this.mainLayout.Controls.Add(this.commandPanel, 0, 1);
			this.mainLayout.Controls.Add(this.groupCountries, 0, 0);
			this.mainLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainLayout.Location = new System.Drawing.Point(0, 0);
			this.mainLayout.Name = "mainLayout";
			this.mainLayout.RowCount = 2;
			this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Percent,100F));
			this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Absolute,50F));
			this.mainLayout.Size = new System.Drawing.Size(424, 249);
			this.mainLayout.TabIndex = 0;
			// 
			// commandPanel
			// 
			this.commandPanel.ColumnCount = 3;
			this.commandPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent,100F));
			this.commandPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.commandPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.controlState.SetControlKey(this.commandPanel, "commandPanel");
			this.commandPanel.Controls.Add(this.cmdOk, 1, 0);
			this.commandPanel.Controls.Add(this.cmdCancel, 2, 0);
			this.commandPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.commandPanel.Location = new System.Drawing.Point(9, 208);
			this.commandPanel.Margin = new System.Windows.Forms.Padding(9);
			this.commandPanel.Name = "commandPanel";
			this.commandPanel.RowCount = 1;
			this.commandPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Percent, 100F));
			this.commandPanel.Size = new System.Drawing.Size(406, 32);
			this.commandPanel.TabIndex = 0;
			// 
			// cmdOk
			// 
			this.cmdOk.BackColor = System.Drawing.SystemColors.Control;
			this.controlState.SetControlKey(this.cmdOk, "cmdOk");
			this.cmdOk.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdOk.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdOk.Location = new System.Drawing.Point(235, 3);
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdOk.Size = new System.Drawing.Size(81, 25);
			this.cmdOk.TabIndex = 32;
			this.cmdOk.Text = "&Ok";
			this.cmdOk.UseVisualStyleBackColor = false;
			this.cmdOk.Click += new System.EventHandler(this.OnOk);
			// 
			// cmdCancel
			// 
			this.cmdCancel.BackColor = System.Drawing.SystemColors.Control;
			this.controlState.SetControlKey(this.cmdCancel, "cmdCancel");
			this.cmdCancel.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdCancel.Location = new System.Drawing.Point(322, 3);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdCancel.Size = new System.Drawing.Size(81, 25);
			this.cmdCancel.TabIndex = 33;
			this.cmdCancel.Text = "&Cancel";
			this.cmdCancel.UseVisualStyleBackColor = false;
			this.cmdCancel.Click += new System.EventHandler(this.OnCancel);
			// 
			// groupCountries
			// 
			this.controlState.SetControlKey(this.groupCountries, "groupCountries");
			this.groupCountries.Controls.Add(this.lstCountries);
			this.groupCountries.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupCountries.Location = new System.Drawing.Point(9, 9);
			this.groupCountries.Margin = new System.Windows.Forms.Padding(9);
			this.groupCountries.Name = "groupCountries";
			this.groupCountries.Size = new System.Drawing.Size(406, 181);
			this.groupCountries.TabIndex = 1;
			this.groupCountries.TabStop = false;
			this.groupCountries.Text = "Countries";
			// 
			// lstCountries
			// 
			this.controlState.SetControlKey(this.lstCountries, "lstCountries");
			this.lstCountries.DataSource = this.countryBinding;
			this.lstCountries.DisplayMember = "Name";
			this.lstCountries.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstCountries.FormattingEnabled = true;
			this.lstCountries.Location = new System.Drawing.Point(3, 16);
			this.lstCountries.Name = "lstCountries";
			this.lstCountries.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.lstCountries.Size = new System.Drawing.Size(400, 160);
			this.lstCountries.TabIndex = 0;
			// 
			// controlState
			// 
			this.controlState.Section = "UserProfileDialog";
			// 
			// countryBinding
			// 
			this.countryBinding.AllowNew = false;
			this.countryBinding.DataSource = typeof(global::System.Collections.Generic.List<global::PrilaVia.Model.PublicHolidays.ICountry>);
			// 
			// CountryListDialog
			// 
			this.AcceptButton = this.cmdOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(424, 249);
			this.controlState.SetControlKey(this, "LocalizedForm");
			this.Controls.Add(this.mainLayout);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "CountryListDialog";
			this.Text = "Countries";
			this.Load += new System.EventHandler(this.OnLoad);
			this.mainLayout.ResumeLayout(false);
			this.commandPanel.ResumeLayout(false);
			this.groupCountries.ResumeLayout(false);
			((ISupportInitialize)this.countryBinding).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
