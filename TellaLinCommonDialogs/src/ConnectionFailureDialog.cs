/*
 * Tells the user that a database connection failed and asks whether to retry. Run can be handed to
 * another thread as a FailureThreadDelegate: it builds and shows the dialog, returns whether Retry
 * was pressed, and signals the given event once the dialog has closed.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using TellaLin.Locale;

namespace TellaLin.CommonDialogs
{
    /// <summary>
    /// Tells the user that the connection to a database failed and asks whether to try again.
    /// </summary>
    public class ConnectionFailureDialog : LocalizedForm
    {
        /// <summary>
        /// Has the same parameters and return type as Run, so Run can be passed wherever this
        /// delegate is expected.
        /// </summary>
        public delegate bool FailureThreadDelegate(string connection, Exception exception, AutoResetEvent autoResetEvent);

        private Label lblFailure;
        private TextBox txtFailure;
        private Button cmdRetry;
        private Button cmdCancel;

        public ConnectionFailureDialog()
            : base("TpCommonDialogs")
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the failure of the connection; returns true when the user wants to retry. The event,
        /// where given, is set once the user has answered.
        /// </summary>
        public static bool Run(string connection, Exception exception, AutoResetEvent autoResetEvent)
        {
            try
            {
                using (ConnectionFailureDialog dialog = new ConnectionFailureDialog())
                {
                    // Shows the connection on the first line and the exception message below it,
                    // or only the connection when no exception is given.
                    dialog.txtFailure.Text = connection + Environment.NewLine + (exception != null ? exception.Message : "");
                    // Retry is the AcceptButton, so Enter also retries; Cancel, Escape or closing
                    // the window all give false.
                    return dialog.ShowDialog() == DialogResult.Retry;
                }
            }
            finally
            {
                // Done in finally, so a thread waiting on the event is released even when building
                // or showing the dialog throws.
                if (autoResetEvent != null)
                {
                    autoResetEvent.Set();
                }
            }
        }

        private void InitializeComponent()
        {
            lblFailure = new Label { Name = "lblFailure", Text = "The connection to the database failed:", Location = new Point(12, 12), Size = new Size(360, 20) };
            txtFailure = new TextBox { Name = "txtFailure", Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Location = new Point(12, 36), Size = new Size(360, 80) };
            cmdRetry = new Button { Name = "cmdRetry", Text = "Retry", DialogResult = DialogResult.Retry, Location = new Point(216, 128), Size = new Size(75, 23) };
            cmdCancel = new Button { Name = "cmdCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(297, 128), Size = new Size(75, 23) };

            Name = "ConnectionFailureDialog";
            Text = "Connection failed";
            ClientSize = new Size(384, 163);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            AcceptButton = cmdRetry;
            CancelButton = cmdCancel;
            Controls.AddRange(new Control[] { lblFailure, txtFailure, cmdRetry, cmdCancel });
        }
    }
}
