using TellaLin.Dao;
using TellaLin.Locale;

namespace TellaLin.CommonDialogs.Core
{
    /// <summary>
    /// A localized user control working on a TellaLin connection.
    /// </summary>
    public class TellaLinControl : LocalizedControl
    {
        public TellaLinControl()
        {
        }

        public TellaLinControl(ITellaLinConnection connectionParameter)
        {
            Connection = connectionParameter;
        }

        public ITellaLinConnection Connection { get; set; }

        /// <summary>True when a database is chosen (the connection is not empty).</summary>
        public bool IsConnected
        {
            get { return Connection != null && !Connection.IsEmpty; }
        }
    }
}
