/*
 * Shows a borderless fixed-size dialog where the user picks a project and task, edits the
 * description, or chooses to take a break, resume or stop. The constructor loads the user and the
 * active time entry through the connection, then initializes the project selection control and
 * binds the task combo to its TaskBinding. OnLoad copies the active entry's task and description
 * into the controls and shows the break or resume button according to the logging state. Each
 * button handler sets DialogResult and SubResult and closes, so the caller reads SubResult
 * together with SelectedProject, TaskId and Description after the dialog returns.
 */
#region

using System;
using System.Windows.Forms;
using TellaLin;
using TellaLin.Business;
using TellaLin.CommonDialogs;
using TellaLin.CommonDialogs.Core;
using TellaLin.Dao;
using TellaLin.Dao.Enums;
using TellaLin.Dao.Projects;
using TellaLin.Dao.Settings;
using TellaLin.Dao.TimeEntries;
using TellaLin.Dao.Users;
using TellaLin.Utils;
using TellaLin.Dao.Core;
using TellaLin.Interfaces;

#endregion

namespace TellaLin.Watcher.Dialogs
{
    public class ChangeProjectDialog : MoveableTellaLinForm
    {
        #region Private Context

        /// <summary>
        /// Wraps the user's rights with the project settings and the current logging state, so the
        /// dialog can work out which actions to offer.
        /// </summary>
        public class ChangeProjectContext : TellaLin.UIDataModel.Databinding.UserRightsWrapper
        {
            private readonly ITpProjectSettings projectSettings;
            private readonly TimeEntryLoggingState loggingState;


            public ChangeProjectContext(
                UserRights userRightsParameter, ITpProjectSettings projectSettingsParameter, TimeEntryLoggingState loggingStateParameter)
                : base(userRightsParameter)
            {
                projectSettings = projectSettingsParameter;
                loggingState = loggingStateParameter;
            }

            public bool AllowedToCreateInstantProjects
            {
                // Instant project creation needs both the full-access right and the setting
                // switched on; if either is false, the result is false.
                get { return HasTheRightToFullAccess && projectSettings.InstantProjectCreation; }
            }

            public bool isVisibleTakeABreak
            {
                get
                {
                    // Entering and Break are distinct states, so at most one of
                    // isVisibleTakeABreak and isVisibleGoOn is true; every other state makes both
                    // false.
                    return loggingState == TimeEntryLoggingState.Entering;
                }
            }

            public bool isVisibleGoOn
            {
                get
                {
                    return loggingState == TimeEntryLoggingState.Break;
                }
            }
        }

        #endregion

        /// <summary>
        /// The caller sets this before the dialog is shown; OnLoad uses it to decide which control
        /// gets the initial focus.
        /// </summary>
        private bool automaticShowUp;
        private readonly IUser user;
        private readonly IActiveTimeEntry activeTimeEntry;
        /// <summary>
        /// Stays Undefined until the OK, break, resume or stop handler sets it; cancelling leaves
        /// it unchanged.
        /// </summary>
        private SubResultEnum subResult;
        private Label lblWhichTask;
        private Label lblProjectId;
        private Label lblTask;
        private ComboBox cboTasks;
        private Button cmdEndProject;
        private Button cmdBreak;
        private Button cmdGoOn;
        private Button cmdOk;
        private Button cmdCancel;
        private ProjectSelectionControl projectSelection;
        private TextBox txtDescription;
        private Label lblDescription;

        public bool AutomaticShowUp
        {
            get { return automaticShowUp; }
            set { automaticShowUp = value; }
        }

        public IUser User
        {
            get { return user; }
        }

        public IActiveTimeEntry ActiveTimeEntry
        {
            get { return activeTimeEntry; }
        }

        public IProject SelectedProject
        {
            get { return projectSelection.SelectedProject; }
        }

        public SubResultEnum SubResult
        {
            get { return subResult; }
        }

        public ChangeProjectDialog()
        {
            InitializeComponent();
        }

        public ChangeProjectDialog(
            ITellaLinConnection connectionParameter, Guid userParameter)
        {
            Connection = connectionParameter;
            // The user and active entry are loaded before InitializeComponent, and
            // projectSelection is initialized only after it, because the control object does not
            // exist until then.
            user = Factory.UserService.LoadUser(Connection, userParameter);
            activeTimeEntry = Factory.TimeEntryLoggingService.LoadActiveTimeEntry(Connection, user.Id);

            InitializeComponent();

            projectSelection.Initialize(Connection, user,
                activeTimeEntry != null ? activeTimeEntry.ProjectId : Guid.Empty, true);
            cboTasks.DataSource = projectSelection.TaskBinding;
            cboTasks.DisplayMember = "Description";
        }

        private enum Resource
        {
            NoProjectSelected,
            TaskNotFound
        }

        private void OnOK(object sender, EventArgs e)
        {
            try
            {
                // Resetting to None keeps a modal dialog open when one of the checks below returns
                // early.
                DialogResult = DialogResult.None;
                if (projectSelection.SelectedProject == null)
                {
                    MessageBox.Show(this, Reader.GetRegisteredString(this, Resource.NoProjectSelected.ToString()),
                                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // A null SelectedItem means the combo text, which auto-complete lets the user type
                // freely, matches no bound task; that text is inserted into the message.
                if (cboTasks.SelectedItem == null)
                {
                    MessageBox.Show(this, string.Format(Reader.GetRegisteredString(this, Resource.TaskNotFound), cboTasks.Text),
                                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                DialogResult = DialogResult.OK;
                subResult = SubResultEnum.WorkTimeLogging;
                Close();
            }
            catch (Exception exception)
            {
                ApplicationHelper.ShowException(this, null, exception);
            }
        }
        private void OnCancel(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception exception)
            {
                ApplicationHelper.ShowException(this, null, exception);
            }
        }

        private void OnTakeABreak(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.OK;
                subResult = SubResultEnum.TakeABreak;
                Close();
            }
            catch (Exception exception)
            {
                ApplicationHelper.ShowException(this, null, exception);
            }
        }

        private void OnGoOn(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.OK;
                subResult = SubResultEnum.GoOn;
                Close();
            }
            catch (Exception exception)
            {
                ApplicationHelper.ShowException(this, null, exception);
            }
        }

        private void OnStopWorking(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.OK;
                subResult = SubResultEnum.StopWorking;
                Close();
            }
            catch (Exception exception)
            {
                ApplicationHelper.ShowException(this, null, exception);
            }
        }

        public enum SubResultEnum
        {
            Undefined,
            WorkTimeLogging,
            TakeABreak,
            GoOn,
            StopWorking
        }

        public string Description
        {
            get { return txtDescription.Text; }
            set { txtDescription.Text = value; }
        }

        public Guid TaskId
        {
            get
            {
                ITask task = (ITask)cboTasks.SelectedItem;
                if (task == null)
                {
                    return Guid.Empty;
                }
                return task.Id;
            }
            set
            {
                var datasource = cboTasks.DataSource as BindingSource;
                // The setter assumes the bound source is a BindingSource whose list is a List of
                // ITask; an id not in the list, including Guid.Empty, leaves the current selection
                // unchanged.
                System.Collections.Generic.List<ITask> tasks = datasource.List as System.Collections.Generic.List<ITask>;
                var task = tasks.Find(x => x.Id == value);
                if (task != null)
                {
                    cboTasks.SelectedItem = task;
                }
            }
        }

        private void OnLoad(object sender, EventArgs e)
        {
            try
            {
                // Runs after the constructor has bound cboTasks to TaskBinding, which is the list
                // the TaskId setter searches.
                if (ActiveTimeEntry != null)
                {
                    TaskId = ActiveTimeEntry.TaskId;
                    Description = ActiveTimeEntry.Description;
                }

                var context = new ChangeProjectContext(user.Rights,
                    Factory.ConfigurationProvider.LoadTpProjectSettings(Connection),
                    Factory.TimeEntryLoggingService.GetTimeEntryLoggingState(activeTimeEntry));

                // cmdBreak and cmdGoOn sit at the same position, so showing at most one of them
                // keeps them from overlapping.
                cmdBreak.Visible = context.isVisibleTakeABreak;
                cmdGoOn.Visible = context.isVisibleGoOn;

                // An automatic show-up focuses OK, so pressing Enter accepts the current settings;
                // otherwise the user starts in the project selection.
                if (!AutomaticShowUp)
                {
                    projectSelection.Focus();
                }
                else
                {
                    cmdOk.Focus();
                }
            }
            catch (Exception exception)
            {
                ApplicationHelper.ShowException(this, null, exception);
            }
        }

        /// <summary>
        /// Lays out a borderless form pinned to 380 by 290 with no control box; Escape triggers
        /// cmdCancel through CancelButton, and Enter triggers cmdOk through AcceptButton.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangeProjectDialog));
            this.lblWhichTask = new System.Windows.Forms.Label();
            this.lblProjectId = new System.Windows.Forms.Label();
            this.lblTask = new System.Windows.Forms.Label();
            this.cboTasks = new System.Windows.Forms.ComboBox();
            this.cmdEndProject = new System.Windows.Forms.Button();
            this.cmdBreak = new System.Windows.Forms.Button();
            this.cmdGoOn = new System.Windows.Forms.Button();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.projectSelection = new TellaLin.CommonDialogs.ProjectSelectionControl();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblWhichTask
            // 
            this.lblWhichTask.AutoSize = true;
            this.lblWhichTask.BackColor = System.Drawing.Color.Transparent;
            this.lblWhichTask.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWhichTask.Location = new System.Drawing.Point(8, 32);
            this.lblWhichTask.Name = "lblWhichTask";
            this.lblWhichTask.Size = new System.Drawing.Size(267, 16);
            this.lblWhichTask.TabIndex = 0;
            this.lblWhichTask.Text = "Which project do you wish to change to?";
            // 
            // lblProjectId
            // 
            this.lblProjectId.AutoSize = true;
            this.lblProjectId.BackColor = System.Drawing.Color.Transparent;
            this.lblProjectId.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblProjectId.Location = new System.Drawing.Point(16, 66);
            this.lblProjectId.Name = "lblProjectId";
            this.lblProjectId.Size = new System.Drawing.Size(67, 16);
            this.lblProjectId.TabIndex = 1;
            this.lblProjectId.Text = "Project-Id:";
            this.lblProjectId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTask
            // 
            this.lblTask.AutoSize = true;
            this.lblTask.BackColor = System.Drawing.Color.Transparent;
            this.lblTask.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblTask.Location = new System.Drawing.Point(16, 92);
            this.lblTask.Name = "lblTask";
            this.lblTask.Size = new System.Drawing.Size(39, 16);
            this.lblTask.TabIndex = 1;
            this.lblTask.Text = "Task:";
            this.lblTask.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboTasks
            // 
            this.cboTasks.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cboTasks.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboTasks.Location = new System.Drawing.Point(103, 89);
            this.cboTasks.Name = "cboTasks";
            this.cboTasks.Size = new System.Drawing.Size(238, 21);
            this.cboTasks.TabIndex = 11;
            // 
            // cmdEndProject
            // 
            this.cmdEndProject.Location = new System.Drawing.Point(16, 249);
            this.cmdEndProject.Name = "cmdEndProject";
            this.cmdEndProject.Size = new System.Drawing.Size(96, 23);
            this.cmdEndProject.TabIndex = 15;
            this.cmdEndProject.Text = "&Stop working!";
            this.cmdEndProject.Click += new System.EventHandler(this.OnStopWorking);
            // 
            // cmdBreak
            // 
            this.cmdBreak.Location = new System.Drawing.Point(16, 220);
            this.cmdBreak.Name = "cmdBreak";
            this.cmdBreak.Size = new System.Drawing.Size(96, 23);
            this.cmdBreak.TabIndex = 13;
            this.cmdBreak.Text = "Take a break!";
            this.cmdBreak.Click += new System.EventHandler(this.OnTakeABreak);
            // 
            // cmdGoOn
            // 
            this.cmdGoOn.Location = new System.Drawing.Point(16, 220);
            this.cmdGoOn.Name = "cmdGoOn";
            this.cmdGoOn.Size = new System.Drawing.Size(96, 23);
            this.cmdGoOn.TabIndex = 14;
            this.cmdGoOn.Text = "Go On!";
            this.cmdGoOn.Click += new System.EventHandler(this.OnGoOn);
            // 
            // cmdOk
            // 
            this.cmdOk.Location = new System.Drawing.Point(170, 249);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(96, 23);
            this.cmdOk.TabIndex = 16;
            this.cmdOk.Text = "&Ok";
            this.cmdOk.Click += new System.EventHandler(this.OnOK);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(272, 249);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(96, 23);
            this.cmdCancel.TabIndex = 17;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.Click += new System.EventHandler(this.OnCancel);
            // 
            // projectSelection
            // 
            this.projectSelection.BackColor = System.Drawing.Color.Transparent;
            this.projectSelection.Location = new System.Drawing.Point(76, 60);
            this.projectSelection.Name = "projectSelection";
            this.projectSelection.Size = new System.Drawing.Size(292, 33);
            this.projectSelection.TabIndex = 10;
            // 
            // txtDescription
            // 
            this.txtDescription.AcceptsReturn = true;
            this.txtDescription.Location = new System.Drawing.Point(19, 138);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(349, 66);
            this.txtDescription.TabIndex = 12;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.BackColor = System.Drawing.Color.Transparent;
            this.lblDescription.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescription.Location = new System.Drawing.Point(16, 120);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(73, 15);
            this.lblDescription.TabIndex = 12;
            this.lblDescription.Text = "Description:";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ChangeProjectDialog
            // 
            this.AcceptButton = this.cmdOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackgroundImage = global::TellaLin.Watcher.Properties.Resources.timewatcher;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(380, 290);
            this.ControlBox = false;
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.cboTasks);
            this.Controls.Add(this.projectSelection);
            this.Controls.Add(this.cmdEndProject);
            this.Controls.Add(this.lblProjectId);
            this.Controls.Add(this.lblWhichTask);
            this.Controls.Add(this.lblTask);
            this.Controls.Add(this.cmdBreak);
            this.Controls.Add(this.cmdGoOn);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(380, 290);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(380, 290);
            this.Name = "ChangeProjectDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Change Project";
            this.Load += new System.EventHandler(this.OnLoad);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
