/*
 * Checkable list entry for a task, holding the task name and deleted flag and deriving visibility,
 * delete permission and cursor from them. Unlike the project entry, a deleted task is always
 * collapsed; there is no switch to show it.
 */
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Input;
using TellaLin.Common.Wpf.Controls.CheckedList;
using TellaLin.Common.Wpf.ViewModel;
using TellaLin.Core.Services.ProjectService.Dto;

namespace TellaLin.Wpf.Common.UI.Entities
{
    public class CheckableTaskItem : CheckableListItem<TaskDto>
    {
        #region Members
        /// <summary>
        /// Set only in the constructor, and read by CanDeleteTasks and Cursor.
        /// </summary>
        private bool allowedToManageTasks;
        #endregion
        
        #region Construction

        public CheckableTaskItem(TaskDto task, bool allowedToManageTasks)
            : base(task)
        {
            Description = task.TaskName;
            IsDeleted = task.IsDeleted;
            this.allowedToManageTasks = allowedToManageTasks;
            
            // The computed properties have no setters, so changes to IsDeleted must notify them
            // explicitly.
            AddDependentNotification(() => IsDeleted, () => ContentVisibility);
            AddDependentNotification(() => IsDeleted, () => CanDeleteTasks);
        }
        #endregion
        
        #region Properties
        
        public bool IsDeleted
        {
            get { return GetPropertyValue(() => IsDeleted); }
            set { SetPropertyValue(() => IsDeleted, value); }
        }
        
        /// <summary>
        /// Plain auto-property, so changing it after construction raises no change notification.
        /// </summary>
        public string Description { get; set; }
        
        public Visibility ContentVisibility
        {
            get
            {
                if (IsDeleted)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }
        
        /// <summary>
        /// True only for a task that is not deleted, when managing tasks is allowed.
        /// </summary>
        public bool CanDeleteTasks
        {
            get { return !IsDeleted && allowedToManageTasks; }
        }
        
        public Cursor Cursor
        {
            get
            {
                if (!allowedToManageTasks)
                {
                    return Cursors.Arrow;
                }
                return Cursors.Hand;
            }
        }
        #endregion
    }
}
