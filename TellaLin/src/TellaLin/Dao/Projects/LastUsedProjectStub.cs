/*
 * Serializable snapshot of the project and task a user last worked on, kept with their names, a
 * description and the time of use. Unlike the other stubs it has no EntityStub base, so it carries
 * no Id of its own, only the Guids of the project and task it points to.
 */
using System;

namespace TellaLin.Dao.Projects
{
    [Serializable]
    public class LastUsedProjectStub: ILastUsedProject
    {
        private Guid projectId;                 
        private string projectName;
        private string description;

        public Guid ProjectId
        {
            get { return projectId; }
            set { projectId = value; }
        }
                
        public string ProjectName
        {
            get { return projectName; }
            set { projectName = value; }
        }

        /// <summary>
        /// Guid.Empty until it is set. The object does not check that this task belongs to
        /// ProjectId.
        /// </summary>
        private Guid taskId;

        public Guid TaskId
        {
            get { return taskId; }
            set { taskId = value; }
        }

        private string taskName;

        public string TaskName
        {
            get { return taskName; }
            set { taskName = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        private DateTime lastUsed;

        public DateTime LastUsed
        {
            get { return lastUsed; }
            set { lastUsed = value; }
        }
    }
}
