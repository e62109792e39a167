using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TellaLin.Business;
using TellaLin.CommonDialogs.Core;
using TellaLin.Dao;
using TellaLin.Dao.Projects;
using TellaLin.Dao.Users;

namespace TellaLin.CommonDialogs
{
    /// <summary>
    /// Chooses one of the projects the user may record time on; TaskBinding holds the tasks that go with it
    /// (the common tasks, then the project's own).
    /// </summary>
    public class ProjectSelectionControl : TellaLinControl
    {
        private readonly ComboBox cboProjects = new ComboBox();
        private readonly BindingSource taskBinding = new BindingSource();

        public ProjectSelectionControl()
        {
            cboProjects.Dock = DockStyle.Fill;
            cboProjects.DropDownStyle = ComboBoxStyle.DropDownList;
            cboProjects.DisplayMember = "ProjectName";
            cboProjects.SelectedIndexChanged += OnProjectChanged;
            Controls.Add(cboProjects);
        }

        public BindingSource TaskBinding
        {
            get { return taskBinding; }
        }

        public IProject SelectedProject
        {
            get { return cboProjects.SelectedItem as IProject; }
        }

        /// <summary>
        /// Lists the active projects the user is authorized for (with inTimeFrame only those whose time frame
        /// includes today) and selects the given one, else the first.
        /// </summary>
        public void Initialize(ITellaLinConnection connection, IUser user, Guid projectId, bool inTimeFrame)
        {
            Connection = connection;
            var search = new ProjectSearchStub { InTimeFrame = inTimeFrame };
            List<IProject> projects = Factory.ProjectService.SearchAuthorizedProjects(Connection, search, user.Id)
                .Where(project => project.ProjectName != ProjectStub.DEFAULT_PROJECT).ToList();
            cboProjects.DataSource = projects;
            cboProjects.SelectedItem = projects.FirstOrDefault(project => project.Id == projectId) ?? projects.FirstOrDefault();
            OnProjectChanged(this, EventArgs.Empty);
        }

        private void OnProjectChanged(object sender, EventArgs e)
        {
            if (Connection == null)
            {
                return;
            }

            List<ITask> tasks = Factory.ProjectService.GetCommonTasks(Connection);
            if (SelectedProject != null)
            {
                tasks.AddRange(Factory.ProjectService.GetAllProjectTasks(Connection, SelectedProject.Id).Where(task => !task.IsDeleted));
            }
            taskBinding.DataSource = tasks;
        }
    }
}
