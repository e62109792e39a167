/*
 * Builds a clipboard object that holds the same list of items as plain text, CSV and HTML, each
 * with a header row. CreateClipboardData stores the command and the raw list, then walks the items
 * once. Each item goes to three formatters, and each of them asks the abstract ExportToLine for
 * that item's row of cell strings. Header cells come from ExportHeaderToLine, which looks up one
 * registered string per column. Subclasses only supply ExportToLine, and the order of teColumns
 * sets the cell order in every format.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using PrilaVia;
using PrilaVia.Windows;

using TellaLin.Dao;
using TellaLin.Dao.Core;
using TellaLin.Dao.Settings;
using TellaLin.UIDataModel.Clipboard;

namespace TellaLin.Business.Client
{
	public abstract class BaseExportService<TEnum, TObject> : ClientServiceBase
    {
        /// <summary>
        /// Returns a data object carrying five entries: the command and the list keyed by their
        /// types, plus the Text, CSV and HTML renderings built below.
        /// </summary>
        public virtual System.Windows.Forms.IDataObject CreateClipboardData(List<TEnum> teColumns, List<TObject> lte, ViewingSystem viewingSystem, ClipboardCommand command)
        {
            ClipboardWrapper<TObject> data= new ClipboardWrapper<TObject>();

            // The command and the unformatted list are stored under their own types, next to the
            // text formats.
            data.SetData(typeof(ClipboardCommand), command);
            data.SetData(typeof(TObject), lte);

            StringBuilder csv= new StringBuilder();
            StringBuilder text= new StringBuilder();
            StringBuilder html= new StringBuilder();
            
            // The opening and closing table tags are appended without line breaks, while the
            // header and each row get one line apiece.
            html.Append("<TABLE>");
            // The header comes first in each format; CSV separates cells with ';' and plain text
            // with tabs.
            csv.AppendLine(ExportHeaderToText(teColumns, true));
            text.AppendLine(this.ExportHeaderToText(teColumns, false));
            html.AppendLine(this.ExportHeaderToHtml(teColumns));

            // Each item is rendered three times, so ExportToLine runs three times per item; an
            // empty list gives header-only output.
            foreach (TObject te in lte)
            {
            	csv.AppendLine(ExportToText(teColumns, te, viewingSystem, true));
            	text.AppendLine(this.ExportToText(teColumns, te, viewingSystem, false));
            	html.AppendLine(this.ExportToHtml(teColumns, te, viewingSystem));
            }
            
            html.Append("</TABLE>");
            
            data.SetData(DataFormats.Text, text.ToString());
            data.SetData(DataFormats.CommaSeparatedValue, csv.ToString());
            data.SetData(DataFormats.Html, html.ToString());
            return data;
        }
    	
    	/// <summary>
    	/// Must return one cell string per column in teColumns for item te; null cells are allowed
    	/// and become empty text, or &amp;nbsp; in HTML.
    	/// </summary>
    	public abstract List<string> ExportToLine(List<TEnum> teColumns, TObject te, ViewingSystem viewingSystem);
		
        protected List<string> ExportHeaderToLine(IList<TEnum> teColumns)
        {
            List<string> table = new List<string>();
            foreach (TEnum to in teColumns)
            {
                // The header text is looked up under "Header" plus the enum member's name, e.g. a
                // member Date gives the key HeaderDate.
                table.Add(Reader.GetRegisteredString(this, "Header" + to.ToString()));
            }
            return table;
        }

        /// <summary>
        /// Header cells are joined with the same separator as the rows but are not wrapped in
        /// quotes, even in CSV mode.
        /// </summary>
        protected string ExportHeaderToText(List<TEnum> teColumns, bool asCSV)
        {
             List<string> header = ExportHeaderToLine(teColumns);

            StringBuilder sb = new StringBuilder();
            bool first = true;
            foreach (string column in header)
            {
                if (!first)
                {
                    sb.Append(asCSV ? ";" : "\t");
                }
                sb.Append(column);
                first = false;
            }
            return sb.ToString();
        }

        protected string ExportHeaderToHtml(List<TEnum> teColumns)
        {
            List<string> header = ExportHeaderToLine(teColumns);

            StringBuilder sb = new StringBuilder();
            sb.Append("<tr>");
            foreach (string column in header)
            {
                sb.Append("<th>");
                sb.Append(column);
                sb.Append("</th>");
            }
            sb.Append("</tr>");

            return sb.ToString();
        }

        protected string ExportToText(List<TEnum> teColumns, TObject te, ViewingSystem viewingSystem, bool asCSV)
        {
            List<string> row = ExportToLine(teColumns, te, viewingSystem);

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < row.Count; i++)
            {
            	
                if (i > 0)
                {
                    sb.Append(asCSV ? ";" : "\t");
                }
            	// Carriage returns become spaces and null becomes empty; line feeds stay, so
            	// "a\r\nb" becomes "a \nb".
            	string column = row[i] != null ? row[i].Replace('\r', ' ') : String.Empty;
            	
                // In CSV mode each cell is wrapped in double quotes, so cells a and b give
                // "a";"b".
                if (asCSV)
                {
                    sb.Append("\"");
                    sb.Append(column);
                    sb.Append("\"");
                }
                else
                {
                    sb.Append(column);
                }
            }
            return sb.ToString();
        }

        protected string ExportToHtml(List<TEnum> teColumns, TObject te, ViewingSystem viewingSystem)
        {
            List<string> row = ExportToLine(teColumns, te, viewingSystem);

            StringBuilder sb = new StringBuilder();
            sb.Append("<tr>");
            foreach (string column in row)
            {
            	string value;
            	// Carriage returns become <br> and a null cell becomes &nbsp;, which keeps the
            	// cell visible; other text is appended as it is.
            	if (column != null)
            		value = column.Replace("\r", "<br>");
            	else
            		value = "&nbsp;";
            	
                sb.Append("<td>");
                sb.Append(value);
                sb.Append("</td>");
            }
            sb.Append("</tr>");

            return sb.ToString();
        }
    }
}
