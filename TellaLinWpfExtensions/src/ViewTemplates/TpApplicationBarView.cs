using System.Windows.Controls;

namespace TellaLin.Wpf.Extensions.ViewTemplates
{
    /// <summary>The base of the programs' pages that end in an application bar (TellaLin.Common.Wpf.Controls.AppBar.ApplicationBar).</summary>
    public class TpApplicationBarView : Page
    {
    }
}
