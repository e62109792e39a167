using System.Threading;
using TellaLin.Dao.Security;

namespace TellaLin.Utils
{
    /// <summary>
    /// The principal and identity the application runs for
    /// </summary>
    public static class ApplicationHelper
    {
        public static TellaLinPrincipal Principal
        {
            get { return Thread.CurrentPrincipal as TellaLinPrincipal; }
        }

        public static TellaLinIdentity Identity
        {
            get
            {
                TellaLinPrincipal principal = Principal;
                return principal == null ? null : principal.Identity as TellaLinIdentity;
            }
        }
    }
}
