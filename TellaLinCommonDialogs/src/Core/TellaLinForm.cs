using TellaLin.Dao;
using TellaLin.Locale;

namespace TellaLin.CommonDialogs.Core
{
    /// <summary>
    /// A localized form working on a TellaLin connection; its caption shows the connection's name.
    /// </summary>
    public class TellaLinForm : LocalizedForm
    {
        private string connectionLabel;

        public ITellaLinConnection Connection { get; set; }

        /// <summary>True when a database is chosen (the connection is not empty).</summary>
        public bool IsConnected
        {
            get { return Connection != null && !Connection.IsEmpty; }
        }

        /// <summary>Appends the connection's name to the caption, in place of the one appended before.</summary>
        public void SetApplicationLabel()
        {
            string title = Text;
            if (!string.IsNullOrEmpty(connectionLabel) && title.EndsWith(connectionLabel))
            {
                title = title.Substring(0, title.Length - connectionLabel.Length);
            }
            connectionLabel = IsConnected ? " - " + Connection.DisplayName : string.Empty;
            Text = title + connectionLabel;
        }
    }
}
