/*
 * Plain view model for a task with an id, description and deleted flag. Its properties raise no
 * change notifications and both initialization hooks do nothing.
 */
using System;
using TellaLin.Wpf.Common.UI.Core;

namespace TellaLin.Wpf.Common.UI.Entities
{
    public class TaskItem : TpViewModelBase
    {
        public string Description { get; set; }

        public Guid Id { get; set; }

        public bool IsDeleted { get; set; }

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
