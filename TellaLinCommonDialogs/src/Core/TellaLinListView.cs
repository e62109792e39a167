using System.Windows.Forms;

namespace TellaLin.CommonDialogs.Core
{
    /// <summary>
    /// The list view of the TellaLin dialogs.
    /// </summary>
    public class TellaLinListView : ListView
    {
    }
}
