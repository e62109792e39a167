/*
 * Receives pulled time entries with their projects and common tasks in a navigation message, asks
 * the authentication service which user profiles the signed-in account covers, and picks the
 * profile the entries belong to. The service call is asynchronous, so IsLoading stays true until
 * its callback has filled in the profiles, summary counts and dates. The next step is only enabled
 * once a profile is selected. It then converts the entries, projects and tasks to service DTOs and
 * publishes them to the synchronize page.
 */
namespace TellaLin.Synchronize.ViewModels
{
  using System;
  using System.Collections.Generic;
  using System.Linq;

  using TellaLin.Common.Wpf.ViewModel;
  using TellaLin.Core.Services.AuthenticationService.Dto;
  using TellaLin.Core.Services.ProjectService.Dto;
  using TellaLin.Wpf.Common.UI.CommonTaskService;
  using TellaLin.Synchronize.Core;
  using TellaLin.Synchronize.Entities;
  using TellaLin.Synchronize.Mappings;
  using TellaLin.Synchronize.NavigationEvents;
  using TellaLin.Synchronize.Resources;
  using TellaLin.Wpf.Common.UI.AuthenticationService;
  using TellaLin.Synchronize.TpCloudSyncService;
  using TellaLin.Wpf.Common.UI.Core;
  using TellaLin.Core.Services.TimeEntryService.Dto;

  public class ValidatePulledTimeEntryViewModel : TpAssistantViewModel
  {
    /// <summary>
    /// Set by InitializePage and read again by NextStep.
    /// </summary>
    private NavigateToValidatePulledTimeEntryPage InitializationData { get; set; }

    public override void Initialize()
    {
      // AllowProfileSelection and IsNextStepEnabled have no setters, so a change to each source
      // property is registered to also raise notification for the derived property.
      AddDependentNotification<UserProfileDto[], Boolean>(() => ValidUserProfiles, () => AllowProfileSelection);
      AddDependentNotification<Boolean, Boolean>(() => IsDefective, () => IsNextStepEnabled);
      AddDependentNotification<Boolean, Boolean>(() => IsLoading, () => IsNextStepEnabled);
      AddDependentNotification<UserProfileDto, Boolean>(() => SelectedUserProfile, () => IsNextStepEnabled);
    }

    public override void InitializePage(Object extraData)
    {
      base.InitializePage(extraData);

      // A null payload leaves earlier data and state untouched.
      if (extraData == null)
      {
        return;
      }

      this.InitializationData = (NavigateToValidatePulledTimeEntryPage)extraData;

      if (this.IsDefective)
      {
        return;
      }

      // Stays true until the callback finishes, which keeps IsNextStepEnabled false in the
      // meantime.
      this.IsLoading = true;

      MelneTixServiceLocator.TpAuthenticationService(syncService =>
      {
        syncService.BeginGetCoveredUserProfiles(
          MelneTixServiceLocator.Authentication, result =>
          {
            TpFault fault = null;
            // The service reports failure through the out fault rather than an exception, so the
            // fault is checked after the call.
            this.SecuredWebCall(syncService, () =>
            {
              this.ValidUserProfiles = syncService.EndGetCoveredUserProfiles(out fault, result);
            });

            if (fault != null)
            {
              this.Error = fault.Message;
              this.IsLoading = false;
              return;
            }

            var timeEntries = InitializationData.TimeEntries;
            this.ReferencedUsers = timeEntries.Select(entry => entry.LogonName).Distinct().ToList();

            // Entries from more than one logon name cannot belong to one profile, so only an error
            // is shown and no profile is selected, leaving the next step disabled.
            if (this.ReferencedUsers.Count() > 1)
            {
              this.Error = Resource.ValidationTimeEntryPage_MultiUserSync;
            }
            else
            {
              this.ReferencedUser = this.ReferencedUsers.First();

              // An empty logon name on the entries skips selection and leaves SelectedUserProfile
              // unset.
              if (!String.IsNullOrEmpty(this.ReferencedUser))
              {
                // Matching order is: logon name ignoring case, then a SaveAsName containing the
                // name (case-sensitive), then the signed-in identity, then the TP user, and
                // finally the first profile.
                var selectUser = this.ValidUserProfiles.Where(up => up.LogonName.Equals(this.ReferencedUser, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();

                if (selectUser == null)
                {
                  selectUser = this.ValidUserProfiles.Where(up => up.SaveAsName.Contains(this.ReferencedUser)).FirstOrDefault()
                    ?? this.ValidUserProfiles.Where(up => up.LogonName == MelneTixServiceLocator.Authentication.Identity).FirstOrDefault()
                    ?? this.ValidUserProfiles.Where(up => up.LogonName == MelneTixServiceLocator.Authentication.TpUser).FirstOrDefault()
                    ?? this.ValidUserProfiles.First();
                }

                this.SelectedUserProfile = selectUser;
              }
            }

            this.TimeEntryCount = timeEntries.Count();
            // Deleted projects and tasks are left out of these counts, though NextStep still
            // forwards them.
            this.ProjectCount = InitializationData.ReferencedProjects.Where(p => !p.IsProjectDeleted).Count();
            this.CommonTaskCount = InitializationData.ReferencedCommonTasks.Where(t => !t.IsDeleted).Count();
            // An entry from 22:00 one day to 01:00 the next gives FirstDate the first day and
            // LastDate the second, while ReferencedDays, which counts only distinct logon dates,
            // is 1.
            this.FirstDate = timeEntries.Min(t => t.LogonTime).Date;
            this.LastDate = timeEntries.Max(t => t.LogoffTime).Date;
            this.ReferencedDays = timeEntries.Select(t => t.LogonTime.Date).Distinct().Count();

            this.IsLoading = false;
          }, null);
      });
    }

    public UserProfileDto[] ValidUserProfiles
    {
      get { return this.GetPropertyValue(() => this.ValidUserProfiles); }
      set { this.SetPropertyValue(() => this.ValidUserProfiles, value); }
    }

    public Boolean AllowProfileSelection
    {
      // Selection is offered only when there are two or more profiles.
      get { return this.ValidUserProfiles != null && this.ValidUserProfiles.Count() > 1; }
    }

    public UserProfileDto SelectedUserProfile
    {
      get
      {
        return this.GetPropertyValue(() => this.SelectedUserProfile);
      }
      set
      {
        this.SetPropertyValue(() => this.SelectedUserProfile, value);
      }
    }

    public override Boolean IsNextStepEnabled
    {
      get
      {
        // Becomes true only after loading has finished without a defect and a profile has been
        // chosen.
        return this.IsDefective == false
          && this.IsLoading == false
          && this.SelectedUserProfile != null;
      }
    }

    public override Boolean IsPreviousStepEnabled
    {
      get { return true; }
    }

    public override void NextStep()
    {
      // SelectedUserProfile is non-null here because IsNextStepEnabled requires it; its logon name
      // is sent along with the converted entries, projects and tasks.
      this.EventAggregator.PublishMessage<NavigateToSynchronizeTimeEntryPage>(
        new NavigateToSynchronizeTimeEntryPage(
          this.InitializationData.AccessCode,
          this.InitializationData.EmailAdress,
          this.SelectedUserProfile.LogonName,
          this.InitializationData.TimeEntries.Select(t => TimeEntryDtoMapping.ToTimeEntrySaveDto(t)).ToList(),
          this.InitializationData.ReferencedProjects.Select(p => ProjectDtoMapping.ToProjectDto(p)).ToList(),
          this.InitializationData.ReferencedCommonTasks.Select(t => TaskDtoMapping.ToTaskDto(t)).ToList()));
    }

    public Int32 TimeEntryCount
    {
      get { return this.GetPropertyValue(() => this.TimeEntryCount); }
      set { this.SetPropertyValue(() => this.TimeEntryCount, value); }
    }

    public Int32 ProjectCount
    {
      get { return this.GetPropertyValue(() => this.ProjectCount); }
      set { this.SetPropertyValue(() => this.ProjectCount, value); }
    }

    public Int32 CommonTaskCount
    {
      get { return this.GetPropertyValue(() => this.CommonTaskCount); }
      set { this.SetPropertyValue(() => this.CommonTaskCount, value); }
    }

    public DateTime FirstDate
    {
      get { return this.GetPropertyValue(() => this.FirstDate); }
      set { this.SetPropertyValue(() => this.FirstDate, value); }
    }

    public DateTime LastDate
    {
      get { return this.GetPropertyValue(() => this.LastDate); }
      set { this.SetPropertyValue(() => this.LastDate, value); }
    }

    public Int32 ReferencedDays
    {
      get { return this.GetPropertyValue(() => this.ReferencedDays); }
      set { this.SetPropertyValue(() => this.ReferencedDays, value); }
    }

    public String ReferencedUser
    {
      get { return this.GetPropertyValue(() => this.ReferencedUser); }
      set { this.SetPropertyValue(() => this.ReferencedUser, value); }
    }

    public IEnumerable<String> ReferencedUsers
    {
      get { return this.GetPropertyValue(() => this.ReferencedUsers); }
      set { this.SetPropertyValue(() => this.ReferencedUsers, value); }
    }
  }
}
