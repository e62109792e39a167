/*
 * Checkable list entry for a project. It copies the name, description and deleted flag from the
 * DTO and derives visibility, delete permission and cursor from them. Visibility also depends on
 * ShowDeletedProjects, which is set from a ShowDeletedProjectsEvent. The dependent notifications
 * registered in the constructor raise change notifications for the computed properties whenever
 * their inputs change.
 */
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Input;
using TellaLin.Common.Wpf.Commands.DependentCommands;
using TellaLin.Common.Wpf.Controls.CheckedList;
using TellaLin.Common.Wpf.EventAggregation;
using TellaLin.Common.Wpf.ViewModel;
using TellaLin.Core.Services.ProjectService.Dto;
using TellaLin.Wpf.Common.UI.Events;

namespace TellaLin.Wpf.Common.UI.Entities
{
    public class CheckableProjectItem : CheckableListItem<ProjectDto>, IHandleMessage<ShowDeletedProjectsEvent>
    {
        #region Members
        
        /// <summary>
        /// Set only in the constructor. CanDeleteProjects and Cursor read it, and no notification
        /// is registered for it because nothing changes it afterwards.
        /// </summary>
        private bool allowedToManageProjects;
        #endregion
        
        #region Construction

        public CheckableProjectItem(ProjectDto project, bool allowedToManageProjects)
            : base(project)
        {
            ProjectName = project.ProjectName;
            ProjectDescription = project.ProjectDescription;
            IsDeleted = project.IsProjectDeleted;
            this.allowedToManageProjects = allowedToManageProjects;
            
            // ContentVisibility and CanDeleteProjects have no setters, so these registrations are
            // the only way they get refreshed when IsDeleted or ShowDeletedProjects change.
            AddDependentNotification(() => IsDeleted, () => ContentVisibility);
            AddDependentNotification(() => IsDeleted, () => CanDeleteProjects);
            AddDependentNotification(() => ShowDeletedProjects, () => ContentVisibility);
        }
        #endregion
        
        #region Properties
        
        public string ProjectDescription
        {
            get { return GetPropertyValue(() => ProjectDescription); }
            set { SetPropertyValue(() => ProjectDescription, value); }
        }

        public bool IsDeleted
        {
            get { return GetPropertyValue(() => IsDeleted); }
            set { SetPropertyValue(() => IsDeleted, value); }
        }
        
        public string ProjectName
        {
            get { return GetPropertyValue(() => ProjectName); }
            set { SetPropertyValue(() => ProjectName, value); }
        }

        /// <summary>
        /// Collapsed only for a deleted project while deleted projects are hidden. For example,
        /// IsDeleted true with ShowDeletedProjects false collapses the entry; flipping either flag
        /// makes it visible.
        /// </summary>
        public Visibility ContentVisibility
        {
            get
            {
                if (IsDeleted && !ShowDeletedProjects)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }
        
        public bool ShowDeletedProjects
        {
            get { return GetPropertyValue(() => ShowDeletedProjects); }
            set { SetPropertyValue(() => ShowDeletedProjects, value); }
        }

        /// <summary>
        /// Applies the show-deleted switch. The setter then refreshes ContentVisibility through the
        /// dependency registered in the constructor.
        /// </summary>
        public void Handle(ShowDeletedProjectsEvent message)
        {
            ShowDeletedProjects = message.ShowDeletedProjects;
        }
        
        /// <summary>
        /// True only for a project that is not deleted, when the user may manage projects.
        /// </summary>
        public bool CanDeleteProjects
        {
            get { return !IsDeleted && allowedToManageProjects; }
        }
        
        /// <summary>
        /// Shows the hand cursor only when managing projects is allowed; otherwise the arrow.
        /// </summary>
        public Cursor Cursor
        {
            get
            {
                if (!allowedToManageProjects)
                {
                    return Cursors.Arrow;
                }
                return Cursors.Hand;
            }
        }
        #endregion
    }
}
