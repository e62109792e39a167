/*
 * Record of an application's installed version: app key, version text, install date and an
 * inconsistency flag.
 */
using System;

namespace TellaLin.Dao.Core
{
    [Serializable]
    public class AppVersionStub : EntityStub, IAppVersion
    {
        public string AppKey { get; set; }
        public string Version { get; set; }
        public DateTime InstallDate { get; set; }
        public bool IsInconsistent { get; set; }
    }
}
