/*
 * Loads a user and the work model valid for him on a given date, then shows his profile fields and
 * a row of hours for each of the seven days. On OK it copies everything back into the user and the
 * model. The model then replaces its match by Id in the user's work model list, or becomes his
 * default model if there is no match, and the user is saved. Row and InitializeComponent build the
 * layout and move the shared top position down as each control is placed.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using TellaLin.Business;
using TellaLin.Dao;
using TellaLin.Dao.Users;
using TellaLin.Locale;
using TellaLin.Utils;

namespace TellaLin.Profiles.Menu
{
    /// <summary>
    /// Edits a user's profile and the hours at work (breaks included) of each weekday in the work model valid
    /// on the given date (0 hours: no workday); OK saves the user with that model.
    /// </summary>
    public class UserProfileDialog : LocalizedForm
    {
        private readonly ITellaLinConnection connection;
        private readonly IUser user;
        private readonly IWorkModel workModel;
        private readonly DateTime date;
        private TextBox txtUserName;
        private ComboBox cboRights;
        private CheckBox chkSelfEmployed;
        private CheckBox chkEmployed;
        private NumericUpDown numVacation;
        private NumericUpDown numOvertime;
        private Label lblWorkModel;
        /// <summary>
        /// Indexed from Monday (0) to Sunday (6), in the same order as Days and numDays.
        /// </summary>
        private readonly Label[] lblDays = new Label[7];
        private readonly NumericUpDown[] numDays = new NumericUpDown[7];

        public UserProfileDialog(ITellaLinConnection connectionParameter, Guid userId, DateTime dateParameter)
            : base("TellaLinProfiles")
        {
            connection = connectionParameter;
            date = dateParameter;
            user = Factory.UserService.LoadUser(connection, userId);
            workModel = Factory.WorkModelService.GetWorkModel(connection, userId, date);
            InitializeComponent();
        }

        private IWorkday[] Days
        {
            // Builds a new array on each read, in the order Monday to Sunday.
            get { return new[] { workModel.Monday, workModel.Tuesday, workModel.Wednesday, workModel.Thursday, workModel.Friday, workModel.Saturday, workModel.Sunday }; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Text = string.Format(Text, user.LogonName);
            lblWorkModel.Text = string.Format(lblWorkModel.Text, date.ToShortDateString(), workModel.ValidSince.ToShortDateString());
            txtUserName.Text = user.UserName;
            Roles.Fill(cboRights, Reader, user.Rights);
            chkSelfEmployed.Checked = user.SelfEmployed;
            chkEmployed.Checked = user.Employed;
            numVacation.Value = user.DefaultAnnualVacation;
            // A value outside the control's Minimum to Maximum range makes NumericUpDown throw
            // here, for example overtime beyond ±10000 or vacation above 365.
            numOvertime.Value = (decimal)user.PreviousOvertime;
            for (int i = 0; i < 7; i++)
            {
                // AbbreviatedDayNames starts with Sunday, so (i + 1) % 7 turns index 0 into Monday
                // and index 6 into Sunday.
                lblDays[i].Text = DateTimeFormatInfo.CurrentInfo.AbbreviatedDayNames[(i + 1) % 7];
                numDays[i].Value = (decimal)(Days[i].EstimatedWorkTime + Days[i].EstimatedBreakTime);
            }
        }

        private void OnOk(object sender, EventArgs e)
        {
            try
            {
                user.UserName = txtUserName.Text.Trim();
                user.Rights = Roles.Selected(cboRights);
                user.SelfEmployed = chkSelfEmployed.Checked;
                user.Employed = chkEmployed.Checked;
                user.DefaultAnnualVacation = (int)numVacation.Value;
                user.PreviousOvertime = (double)numOvertime.Value;
                for (int i = 0; i < 7; i++)
                {
                    IWorkday day = Days[i];
                    day.HasToWork = numDays[i].Value > 0;
                    day.WorkTime = (double)numDays[i].Value;
                    // The day ends that many hours after it begins; for example, a begin at 8:00
                    // with 8.5 entered gives 16:30.
                    day.EndOfWork = day.BeginOfWork.AddHours(day.WorkTime);
                }
                // The weekly totals are taken from the days' EstimatedWorkTime and HasToWork
                // values.
                workModel.HoursPerWeek = Days.Sum(day => day.EstimatedWorkTime);
                workModel.WorkdaysPerWeek = Days.Count(day => day.HasToWork);

                // A null list gives -1, so the model becomes the default model; null entries in
                // the list are skipped.
                int index = user.WorkModels == null ? -1 : user.WorkModels.FindIndex(model => model != null && model.Id == workModel.Id);
                if (index >= 0)
                    user.WorkModels[index] = workModel;
                else
                    user.DefaultWorkModel = workModel;

                Factory.UserService.SaveUser(connection, user);
                DialogResult = DialogResult.OK;
            }
            catch (Exception exc)
            {
                ApplicationHelper.ShowException(this, null, exc);
            }
        }

        /// <summary>
        /// The running y position for the layout: each Row call adds 28 pixels, and
        /// InitializeComponent reads the value and advances it further, so controls must be created
        /// in screen order.
        /// </summary>
        private int top = 12;

        /// <summary>
        /// Places a caption label on the left, 3 pixels lower so its text lines up with the
        /// control, and names it "lbl" plus the name. The control itself is 180 pixels wide and
        /// sits at x 168.
        /// </summary>
        private T Row<T>(string name, T control) where T : Control
        {
            Controls.Add(new Label { Name = "lbl" + name, Location = new Point(12, top + 3), Size = new Size(150, 20) });
            control.Name = name;
            control.Location = new Point(168, top);
            control.Width = 180;
            Controls.Add(control);
            top += 28;
            return control;
        }

        private void InitializeComponent()
        {
            txtUserName = Row("UserName", new TextBox());
            cboRights = Row("Rights", new ComboBox());
            numVacation = Row("Vacation", new NumericUpDown { Maximum = 365 });
            numOvertime = Row("Overtime", new NumericUpDown { Minimum = -10000, Maximum = 10000, DecimalPlaces = 2 });
            chkSelfEmployed = new CheckBox { Name = "chkSelfEmployed", Location = new Point(12, top), Size = new Size(160, 20) };
            chkEmployed = new CheckBox { Name = "chkEmployed", Location = new Point(180, top), Size = new Size(160, 20) };
            lblWorkModel = new Label { Name = "lblWorkModel", Location = new Point(12, top + 32), Size = new Size(340, 30) };
            top += 66;
            for (int i = 0; i < 7; i++)
            {
                lblDays[i] = new Label { Location = new Point(12 + i * 48, top), Size = new Size(44, 20) };
                numDays[i] = new NumericUpDown { Location = new Point(12 + i * 48, top + 22), Size = new Size(44, 20), Maximum = 24, DecimalPlaces = 1, Increment = 0.5m };
            }
            Button cmdOk = new Button { Name = "cmdOk", Location = new Point(192, top + 60), Size = new Size(75, 23) };
            Button cmdCancel = new Button { Name = "cmdCancel", DialogResult = DialogResult.Cancel, Location = new Point(273, top + 60), Size = new Size(75, 23) };
            cmdOk.Click += OnOk;

            Name = "UserProfileDialog";
            ClientSize = new Size(360, top + 95);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            AcceptButton = cmdOk;
            CancelButton = cmdCancel;
            Controls.AddRange(new Control[] { chkSelfEmployed, chkEmployed, lblWorkModel, cmdOk, cmdCancel });
            Controls.AddRange(lblDays);
            Controls.AddRange(numDays);
        }
    }
}
