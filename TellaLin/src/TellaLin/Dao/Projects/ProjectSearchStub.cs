/*
 * Serializable search-criteria object for project queries, built on SearchCriteriaStub. It carries
 * a name, a user Guid and two boolean switches. The object only holds these values and applies
 * none of them itself.
 */
using System;
using PrilaVia.Data.Util;
using TellaLin.Dao.Core;

namespace TellaLin.Dao.Projects
{
    [Serializable]
    public class ProjectSearchStub : SearchCriteriaStub, IProjectSearch
    {
        private string projectName;
        public string ProjectName
        {
            get { return projectName; }
            set { projectName = value; }
        }

        /// <summary>
        /// Guid.Empty when it has not been assigned.
        /// </summary>
        private Guid userId;
        public Guid UserId
        {
            get { return userId; }
            set { userId = value; }
        }

        public bool EnrichWithTasks { get; set; }

        private bool inTimeFrame;
        public bool InTimeFrame
        {
            get { return inTimeFrame; }
            set { inTimeFrame = value; }
        }
    }
}
