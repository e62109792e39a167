/*
 * First assistant page. The create option moves on to CreateWelcomeControl; otherwise the file
 * typed or browsed is set as an Access database on the Tag connection and checked. On success it
 * may become the default connection and null ends the assistant; on failure the error is shown and
 * the page stays.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PrilaVia.Windows;
using TellaLin.Business;
using TellaLin.Business.Client;
using TellaLin.Dao;
using TellaLin.Dao.Core;
using TellaLin.Flow.CreateDatabase;
using TellaLin.Utils;

namespace TellaLin.Flow.OpenDatabase
{
    /// <summary>
    /// First page of the database assistant: Next opens the chosen database file into the
    /// connection held by the dialog's Tag and closes the dialog once the database is available,
    /// or goes on to the page that creates a new database.
    /// </summary>
    public class WelcomeControl : AssistentControl
    {
        private RadioButton optOpen;
        private TextBox txtFile;
        private Button cmdBrowse;
        private CheckBox chkDefault;
        private RadioButton optCreate;

        public WelcomeControl()
            : base("TpFlow")
        {
            InitializeComponent();
            DoNextStep += OnNextStep;
        }

        private AssistentControl OnNextStep()
        {
            // Moves on without touching the Tag connection, because the next page sets the
            // connection itself.
            if (optCreate.Checked)
            {
                return new CreateWelcomeControl();
            }

            ITellaLinConnection connection = (ITellaLinConnection)Tag;
            connection.TpDatabaseType = TpDatabaseType.Access;
            // The file is taken as typed, with no extension added, unlike the create page.
            connection.DatabaseFile = txtFile.Text.Trim();

            try
            {
                // A failure is signalled by an exception.
                Factory.DatabaseProvider.IsDatabaseAvailable(connection);
            }
            catch (Exception exception)
            {
                ApplicationHelper.ShowException(this, null, exception);
                return this;
            }

            if (chkDefault.Checked)
            {
                ClientFactory.TpClientGuiProvider.SetDefaultConnection(connection);
            }

            return null;
        }

        private void OnBrowse(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "TellaLin (*.mdb)|*.mdb";
                // The dialog starts at the current text, and choosing a file also switches to the
                // open option.
                dialog.FileName = txtFile.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    txtFile.Text = dialog.FileName;
                    optOpen.Checked = true;
                }
            }
        }

        private void InitializeComponent()
        {
            optOpen = new RadioButton { Name = "optOpen", Text = "Open an existing database file", Checked = true, Location = new Point(16, 16), Size = new Size(440, 20) };
            txtFile = new TextBox { Name = "txtFile", Location = new Point(32, 42), Size = new Size(340, 20) };
            cmdBrowse = new Button { Name = "cmdBrowse", Text = "Browse...", Location = new Point(380, 40), Size = new Size(88, 23) };
            chkDefault = new CheckBox { Name = "chkDefault", Text = "Use as default database", Checked = true, Location = new Point(32, 70), Size = new Size(420, 20) };
            optCreate = new RadioButton { Name = "optCreate", Text = "Create a new database", Location = new Point(16, 110), Size = new Size(440, 20) };
            cmdBrowse.Click += OnBrowse;

            Name = "WelcomeControl";
            Controls.AddRange(new Control[] { optOpen, txtFile, cmdBrowse, chkDefault, optCreate });
        }
    }
}
