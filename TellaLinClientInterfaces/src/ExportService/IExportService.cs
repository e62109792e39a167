using System.Collections.Generic;
using System.Windows.Forms;
using TellaLin.ClientInterfaces.Core;
using TellaLin.Dao.Settings;
using TellaLin.UIDataModel.Clipboard;

namespace TellaLin.ClientInterfaces.ExportService
{
    /// <summary>
    /// Exports objects as rows of the given columns (to the clipboard as text, CSV and HTML).
    /// </summary>
    public interface IExportService<TEnum, TObject> : ITellaLinService
    {
        IDataObject CreateClipboardData(List<TEnum> teColumns, List<TObject> lte, ViewingSystem viewingSystem, ClipboardCommand command);
        List<string> ExportToLine(List<TEnum> teColumns, TObject te, ViewingSystem viewingSystem);
    }
}
