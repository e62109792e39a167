/*
 * Shows the projects and common tasks from the navigation message for review, then passes them on,
 * mapped to DTOs, when the user moves to the next step. InitializePage keeps the message in a
 * private property and, unless the page is defective, copies the counts and the project list into
 * bindable properties. NextStep later reads the stored message, not those properties.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using TellaLin.Wpf.Common.UI.Core;
using TellaLin.Synchronize.TpCloudSyncService;
using TellaLin.Synchronize.Mappings;
using TellaLin.Synchronize.NavigationEvents;

namespace TellaLin.Synchronize.ViewModels
{
    public class ValidatePulledProjectsViewModel : TpAssistantViewModel
    {
        public override void Initialize()
        {
            // Registered in Initialize rather than in a constructor. IsNextStepEnabled is computed
            // from IsDefective and IsLoading, so it is linked to both.
            this.AddDependentNotification(() => IsDefective, () => IsNextStepEnabled);
            this.AddDependentNotification(() => IsLoading, () => IsNextStepEnabled);
        }

        public override void InitializePage(object extraData)
        {
            base.InitializePage(extraData);
            
            if(extraData == null) return;
            // The message is stored before the defect check, so NextStep forwards the latest
            // message even when the display values below are not refreshed.
            InitializationData = (NavigateToValidatePulledProjectsPage)extraData;

            if (IsDefective) return;

            // The counts are taken once here. If the lists change later, these numbers do not
            // follow.
            ProjectCount = InitializationData.Projects.Count;
            CommonTaskCount = InitializationData.CommonTasks.Count;
            Projects = InitializationData.Projects;
        }

        public int ProjectCount
        {
            get { return GetPropertyValue(() => ProjectCount); }
            set { SetPropertyValue(() => ProjectCount, value); }
        }

        public int CommonTaskCount
        {
            get { return GetPropertyValue(() => CommonTaskCount); }
            set { SetPropertyValue(() => CommonTaskCount, value); }
        }

        public List<ProjectDto> Projects
        {
            get { return GetPropertyValue(() => Projects); }
            set { SetPropertyValue(() => Projects, value); }
        }

        private NavigateToValidatePulledProjectsPage InitializationData
        {
            get;
            set;
        }

        public override bool IsNextStepEnabled
        {
            get
            {
                return !IsDefective && !IsLoading;
            }
        }

        public override bool IsPreviousStepEnabled
        {
            get
            {
                // Going back is allowed even while loading or defective.
                return true;
            }
        }

        public override void NextStep()
        {
            EventAggregator.PublishMessage(
                new NavigateToSynchronizeProjectsPage(
                    InitializationData.AccessCode,
                    InitializationData.EmailAdress,
                    InitializationData.Projects.Select(p => p.ToProjectDto()).ToList(),
                    InitializationData.CommonTasks.Select(t => t.ToTaskDto()).ToList()));
        }
    }
}
