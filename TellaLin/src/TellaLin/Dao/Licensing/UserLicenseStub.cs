/*
 * Serializable record that ties one user, by Guid, to an application licence, by Guid and by
 * AppKey. Each property only stores its field.
 */
using System;
using TellaLin.Dao.Core;

namespace TellaLin.Dao.Licensing
{
    [Serializable]
    public class UserLicenseStub : EntityStub, IUserLicense
    {
        public UserLicenseStub()
        {
        }

        private Guid userId;
        public Guid UserId
        {
            get { return userId; }
            set { userId = value; }
        }

        private string appKey;
        public string AppKey
        {
            get { return appKey; }
            set { appKey = value; }
        }

        /// <summary>
        /// Refers to an application licence by its Guid. It stays Guid.Empty until it is set.
        /// </summary>
        private Guid applicationLicenseId;
        public Guid ApplicationLicenseId
        {
            get { return applicationLicenseId; }
            set { applicationLicenseId = value; }
        }
    }
}
