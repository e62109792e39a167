using System;
using TellaLin.Core.Services.ProjectService.Dto;

namespace TellaLin.Watcher.Events
{
   /// <summary>
   /// =>
   /// Edited Task was saved and needs to be applied.
   /// </summary>
   public class ApplyTaskEvent
   {
      public ApplyTaskEvent(Guid editContext, TaskDto task) { Context = editContext; Task = task; }
      public Guid Context { get; private set; }
      public TaskDto Task { get; private set; }
   }
}
