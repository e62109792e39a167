/*
 * The constructor takes the months returned by GetSummaryLocking that lie before the current
 * month, together with the current lock. OnLoad offers these months in a combo box behind a
 * "nothing locked" entry and preselects the lock in force. OnOk maps the choice back to a month
 * end, or to DateTime.MinValue for no lock, and stores it through the summary service.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PrilaVia.Utils;
using TellaLin.Business;
using TellaLin.Dao;
using TellaLin.Dao.Users;
using TellaLin.Locale;
using TellaLin.Utils;

namespace TellaLin.Profiles.Menu
{
    /// <summary>
    /// Locks a user's monthly summaries up to a chosen month among the past months he has time entries in
    /// (SummaryService's locking); "none" unlocks them all.
    /// </summary>
    public class SummaryLockingDialog : LocalizedForm
    {
        private enum Resources
        {
            NothingLocked
        }

        private readonly ITellaLinConnection connection;
        private readonly Guid userId;
        private readonly List<DateTime> months = new List<DateTime>();
        /// <summary>
        /// The current lock as reported by GetSummaryLocking; when it is null, OnLoad keeps item 0
        /// selected.
        /// </summary>
        private DateTime? lockedUpTo;
        private Label lblLockUpTo;
        private ComboBox cboLockUpTo;

        public SummaryLockingDialog(ITellaLinConnection connectionParameter, Guid userIdParameter)
            : base("TellaLinProfiles")
        {
            connection = connectionParameter;
            userId = userIdParameter;
            foreach (DateTime month in Factory.SummaryService.GetSummaryLocking(connection, userId, out lockedUpTo))
            {
                // Only months before the first day of the current month are listed, each stored as
                // its last date. In June, for example, a May month becomes the last day of May,
                // and June itself is left out.
                if (month < TimeHelper.FirstDateInMonth(DateTime.Today))
                    months.Add(TimeHelper.LastDateInMonth(month));
            }
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            IUser user = Factory.UserService.LoadUser(connection, userId);
            lblLockUpTo.Text = string.Format(lblLockUpTo.Text, user.LogonName);
            cboLockUpTo.Items.Add(Reader.GetRegisteredString(this, Resources.NothingLocked));
            cboLockUpTo.SelectedIndex = 0;
            foreach (DateTime month in months)
            {
                cboLockUpTo.Items.Add(month.ToString("MMMM yyyy"));
                // The selection ends on the last listed month that is not after the lock; with no
                // lock, or no match, it stays on item 0.
                if (lockedUpTo.HasValue && month <= lockedUpTo.Value)
                    cboLockUpTo.SelectedIndex = cboLockUpTo.Items.Count - 1;
            }
        }

        private void OnOk(object sender, EventArgs e)
        {
            try
            {
                // Item 0 is the "nothing locked" entry, so list index n maps to months[n - 1]; for
                // example, index 3 picks months[2].
                DateTime lockUpTo = cboLockUpTo.SelectedIndex > 0 ? months[cboLockUpTo.SelectedIndex - 1] : DateTime.MinValue;
                Factory.SummaryService.SetSummaryLocking(connection, userId, lockUpTo);
                DialogResult = DialogResult.OK;
            }
            catch (Exception exc)
            {
                ApplicationHelper.ShowException(this, null, exc);
            }
        }

        private void InitializeComponent()
        {
            lblLockUpTo = new Label { Name = "lblLockUpTo", Location = new Point(12, 12), Size = new Size(260, 20) };
            cboLockUpTo = new ComboBox { Name = "cboLockUpTo", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(12, 36), Size = new Size(260, 21) };
            Button cmdOk = new Button { Name = "cmdOk", Location = new Point(116, 72), Size = new Size(75, 23) };
            Button cmdCancel = new Button { Name = "cmdCancel", DialogResult = DialogResult.Cancel, Location = new Point(197, 72), Size = new Size(75, 23) };
            cmdOk.Click += OnOk;

            Name = "SummaryLockingDialog";
            ClientSize = new Size(284, 107);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            AcceptButton = cmdOk;
            CancelButton = cmdCancel;
            Controls.AddRange(new Control[] { lblLockUpTo, cboLockUpTo, cmdOk, cmdCancel });
        }
    }
}
