/*
 * Lets the user pick the UI language. OnLoad fills the combo box from AvailableLanguages and
 * preselects the current culture; OK converts the chosen entry and stores it as
 * CurrentCultureInfo.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using TellaLin.Business.Client;
using TellaLin.Dao.Localization;
using TellaLin.Locale;

namespace TellaLin.CommonDialogs
{
    /// <summary>
    /// Lets the user choose the language of the user interface among the available ones; OK stores
    /// it as the current culture of the local settings.
    /// </summary>
    public class LanguageSelection : LocalizedForm
    {
        private Label lblLanguage;
        private ComboBox cboLanguage;
        private Button cmdOk;
        private Button cmdCancel;
        /// <summary>
        /// Kept in the same order as the combo box items, so a selected index is also an index into
        /// this list.
        /// </summary>
        private List<ILanguage> languages;

        public LanguageSelection()
            : base("TpCommonDialogs")
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            languages = ClientFactory.LocalizationProvider.AvailableLanguages;
            // When no culture has been stored, the current UI culture of the thread decides which
            // language is preselected.
            CultureInfo current = ClientFactory.LocalizationProvider.CurrentCultureInfo ?? CultureInfo.CurrentUICulture;

            foreach (ILanguage language in languages)
            {
                cboLanguage.Items.Add(language.Name);
                // Matched by LCID; if more than one language matches, the last of them stays
                // selected.
                if (language.Code == current.LCID)
                {
                    cboLanguage.SelectedIndex = cboLanguage.Items.Count - 1;
                }
            }

            // When nothing matches, the first language is selected, unless the list is empty.
            if (cboLanguage.SelectedIndex < 0 && cboLanguage.Items.Count > 0)
            {
                cboLanguage.SelectedIndex = 0;
            }

            base.OnLoad(e);
        }

        private void OnOk(object sender, EventArgs e)
        {
            // Nothing is chosen only when the list is empty; the dialog then stays open.
            if (cboLanguage.SelectedIndex < 0)
            {
                return;
            }

            // cmdOk has no DialogResult of its own, so the dialog closes only here, after the
            // culture has been stored.
            ClientFactory.LocalizationProvider.CurrentCultureInfo = ClientFactory.LocalizationProvider.ConvertToCulture(languages[cboLanguage.SelectedIndex]);
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            lblLanguage = new Label { Name = "lblLanguage", Text = "Language:", Location = new Point(12, 12), Size = new Size(260, 20) };
            cboLanguage = new ComboBox { Name = "cboLanguage", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(12, 36), Size = new Size(260, 21) };
            cmdOk = new Button { Name = "cmdOk", Text = "OK", Location = new Point(116, 72), Size = new Size(75, 23) };
            cmdCancel = new Button { Name = "cmdCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(197, 72), Size = new Size(75, 23) };
            cmdOk.Click += OnOk;

            Name = "LanguageSelection";
            Text = "Language";
            ClientSize = new Size(284, 107);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            AcceptButton = cmdOk;
            CancelButton = cmdCancel;
            Controls.AddRange(new Control[] { lblLanguage, cboLanguage, cmdOk, cmdCancel });
        }
    }
}
