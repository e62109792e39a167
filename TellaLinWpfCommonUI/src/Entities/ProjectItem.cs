/*
 * Plain view model holding a project's id, name, description and task list. Its properties raise
 * no change notifications, Tasks stays null until it is assigned, and both initialization hooks do
 * nothing.
 */
using System;
using System.Collections.ObjectModel;
using TellaLin.Wpf.Common.UI.Core;

namespace TellaLin.Wpf.Common.UI.Entities
{
    public class ProjectItem : TpViewModelBase
    {
        public ObservableCollection<TaskItem> Tasks { get; set; }

        public Guid Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public override void Initialize()
        {
            /* Nothing to do here.*/
        }
        
        public override void InitializePage(object extraData)
        {
            /* Nothing to do here.*/
        }
    }
}
