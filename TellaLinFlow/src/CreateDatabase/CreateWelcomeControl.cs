/*
 * Creates a new Access database from this assistant page. Next points the connection held in the
 * dialog's Tag at the chosen file, creates the database and prefills it with the default holidays.
 * It can store the connection as the default and returns null to end the assistant. Any failure is
 * shown, and the page stays by returning itself.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PrilaVia.Windows;
using TellaLin.Business;
using TellaLin.Business.Client;
using TellaLin.Dao;
using TellaLin.Dao.Core;
using TellaLin.Utils;

namespace TellaLin.Flow.CreateDatabase
{
    /// <summary>
    /// Page of the database assistant that creates a new database file, filled with the default
    /// holidays, for the connection held by the dialog's Tag; Next closes the dialog once it is made.
    /// </summary>
    public class CreateWelcomeControl : AssistentControl
    {
        private Label lblFile;
        private TextBox txtFile;
        private Button cmdBrowse;
        private CheckBox chkDefault;

        public CreateWelcomeControl()
            : base("TpFlow")
        {
            InitializeComponent();
            DoNextStep += OnNextStep;
        }

        private AssistentControl OnNextStep()
        {
            ITellaLinConnection connection = (ITellaLinConnection)Tag;
            // The extension is replaced or added, so "db\work" and "db\work.txt" both become
            // "db\work.mdb".
            connection.TpDatabaseType = TpDatabaseType.Access;
            // An Access connection string is recognised by its .mdb file.
            connection.DatabaseFile = Path.ChangeExtension(txtFile.Text.Trim(), ".mdb");

            try
            {
                // If creation fails, the connection's type and file have already been changed, and
                // the Tag keeps those values.
                Factory.DatabaseProvider.CreateDatabase(connection);
                Factory.DatabaseProvider.PreFillDatabase(connection, ClientFactory.ClientHolidayService.GetDefaultHolidayDefinitions());
            }
            catch (Exception exception)
            {
                ApplicationHelper.ShowException(this, null, exception);
                return this;
            }

            // This is reached only after both creation and prefill succeeded.
            if (chkDefault.Checked)
            {
                ClientFactory.TpClientGuiProvider.SetDefaultConnection(connection);
            }

            return null;
        }

        private void OnBrowse(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "TellaLin (*.mdb)|*.mdb";
                dialog.DefaultExt = "mdb";
                // Picking an existing file brings up no overwrite question here.
                dialog.OverwritePrompt = false;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    txtFile.Text = dialog.FileName;
                }
            }
        }

        private void InitializeComponent()
        {
            lblFile = new Label { Name = "lblFile", Text = "New database file:", Location = new Point(16, 16), Size = new Size(440, 20) };
            txtFile = new TextBox { Name = "txtFile", Location = new Point(16, 42), Size = new Size(356, 20) };
            cmdBrowse = new Button { Name = "cmdBrowse", Text = "Browse...", Location = new Point(380, 40), Size = new Size(88, 23) };
            chkDefault = new CheckBox { Name = "chkDefault", Text = "Use as default database", Checked = true, Location = new Point(16, 70), Size = new Size(440, 20) };
            cmdBrowse.Click += OnBrowse;

            Name = "CreateWelcomeControl";
            Controls.AddRange(new Control[] { lblFile, txtFile, cmdBrowse, chkDefault });
        }
    }
}
