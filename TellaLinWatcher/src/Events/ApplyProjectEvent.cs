using System;
using TellaLin.Core.Services.ProjectService.Dto;

namespace TellaLin.Watcher.Events
{
   /// <summary>
   /// =>
   /// Edited Project was saved and needs to be applied.
   /// </summary>
   public class ApplyProjectEvent
   {
      public ApplyProjectEvent(Guid editContext, ProjectDto project) { Context = editContext; Project = project; }
      public Guid Context { get; private set; }
      public ProjectDto Project { get; private set; }
   }
}
