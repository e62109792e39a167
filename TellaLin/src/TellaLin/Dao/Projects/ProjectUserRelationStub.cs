/*
 * Serializable link between one project and one user that can carry user-specific permission,
 * hourly price and maximum working time. All three of those are nullable, so a null value stays
 * distinct from false or 0.
 */
using System;
using TellaLin.Dao.Core;

namespace TellaLin.Dao.Projects
{
    [Serializable]
    public class ProjectUserRelationStub : EntityStub, IProjectUserRelation
    {
        #region IProjectUserRelation Members

        public Guid ProjectId
        {
            get;
            set;
        }

        public Guid UserId
        {
            get;
            set;
        }

        public bool? IsAllowedToUseProject { get; set; }

        public double? PricePerHour { get; set; }

        public double? MaxWorkingTime { get; set; }

        #endregion
    }
}
