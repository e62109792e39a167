/*
 * Wraps a project so that reports can present it. Every property reads from and writes to the
 * wrapped project, so a change made through the wrapper changes that project, and the wrapper
 * keeps no state of its own. It exposes both the project fields and the audit fields for creation
 * and last update.
 */
using System;
using System.Collections.Generic;
using TellaLin.Dao.Core;
using TellaLin.Dao.Projects;

namespace TellaLin.UIDataModel.Reports
{
  [Serializable()]
  public class ReportProject : IProject, IAuditEntity
  {
    /// <summary>
    /// Assigned only by the constructor that takes a project and readonly, so it never changes
    /// afterwards; every property below dereferences it.
    /// </summary>
    private readonly IProject project;

    #region exposed project methods

    /// <summary>
    /// Sets no wrapped project; every property below forwards to one, so reading or writing them
    /// needs an instance made by the constructor that takes a project.
    /// </summary>
    public ReportProject()
    {
      
    }

    /// <summary>
    /// Keeps the given project by reference, so the wrapper and the caller work on the same object.
    /// </summary>
    public ReportProject(IProject coveredProject)
    {
      project = coveredProject;
    }

    public Guid Id
    {
      get { return project.Id; }
      set { project.Id = value; }
    }

    public bool IsNew
    {
      get { return project.IsNew; }
      set { project.IsNew = value; }
    }

    public Guid CreatedBy
    {
      get { return project.CreatedBy; }
      set { project.CreatedBy = value; }
    }

    public DateTime Created
    {
      get { return project.Created; }
      set { project.Created = value; }
    }

    public Guid LastUpdateBy
    {
      get { return project.LastUpdateBy; }
      set { project.LastUpdateBy = value; }
    }

    public DateTime LastUpdate
    {
      get { return project.LastUpdate; }
      set { project.LastUpdate = value; }
    }

    public Guid ProjectId
    {
      get { return project.ProjectId; }
      set { project.ProjectId = value; }
    }

    public String Currency
    {
      get { return project.Currency; }
      set { project.Currency = value; }
    }

    public Double PricePerHour
    {
      get { return project.PricePerHour; }
      set { project.PricePerHour = value; }
    }

    public Double Vat
    {
      get { return project.Vat; }
      set { project.Vat = value; }
    }

    public long TextColor
    {
      get { return project.TextColor; }
      set { project.TextColor = value; }
    }

    public long BackgroundColor
    {
      get { return project.BackgroundColor; }
      set { project.BackgroundColor = value; }
    }

    public String ProjectName
    {
      get { return project.ProjectName; }
      set { project.ProjectName = value; }
    }

    public String ProjectDescription
    {
      get { return project.ProjectDescription; }
      set { project.ProjectDescription = value; }
    }

    public Boolean IsProjectDeleted
    {
      get { return project.IsProjectDeleted; }
      set { project.IsProjectDeleted = value; }
    }

    /// <summary>
    /// Read-only here: the wrapper passes through only the project's value and offers no setter.
    /// </summary>
    public Boolean IsProjectTimeLimited
    {
      get { return project.IsProjectTimeLimited; }
    }

    public DateTime StartDate
    {
      get { return project.StartDate; }
      set { project.StartDate = value; }
    }

    public DateTime EndDate
    {
      get { return project.EndDate; }
      set { project.EndDate = value; }
    }

    /// <summary>
    /// Returns whatever list the project's getter returns, without copying it, so changing its
    /// contents acts on the list the project handed out.
    /// </summary>
    public List<ITask> TaskList
    {
      get { return project.TaskList; }
      set { project.TaskList = value; }
    }

    public Boolean IsAccessRestricted
    {
      get { return project.IsAccessRestricted; }
      set { project.IsAccessRestricted = value; }
    }

    /// <summary>
    /// As with TaskList, the list is passed through without a copy.
    /// </summary>
    public List<IProjectUserRelation> UserRelations
    {
      get { return project.UserRelations; }
      set { project.UserRelations = value; }
    }

    /// <summary>
    /// A null value passes through unchanged in both directions.
    /// </summary>
    public Double? MaxWorkingTime
    {
      get { return project.MaxWorkingTime; }
      set { project.MaxWorkingTime = value; }
    }

    #endregion
  }
}
