using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace TellaLin.UIDataModel.Clipboard
{
    /// <summary>
    /// Structure to export sets of elements onto the clipboard. Besides exporting
    /// the original elements the class also provides a text based and an html based
    /// version of the data so that it can be inserted into simple text editor controls
    /// with html support.
    /// </summary>
    /// <typeparam name="TElement">type of the elements to export</typeparam>
    [Serializable, ComVisible(true)]
    public class ClipboardWrapper<TElement> : IDataObject
    {
        private MemoryStream textStream, csvStream, htmlStream;
        private List<TElement> elements;
        private ClipboardCommand clipboardCommand;

        // -----------------------------------------------------------------------
        /// <summary>
        /// Retrieves the data associated with the specified class type foramt.
        /// 
        /// </summary>
        /// <returns>
        /// The data associated with the specified format, or null.
        /// </returns>
        /// <param name="format">The <see cref="T:System.Type"/> of the format to retrieve.</param>
        public virtual object GetData(string format, bool autoConvert)
        {
            ///--- test whether the type matches the request
            if (format == typeof (ClipboardCommand).FullName)
            {
                return clipboardCommand;
            }

            ///--- special format for the internal data
            if (format == typeof (TElement).FullName)
            {
                return elements;
            }

            ///--- CSV = comma separated values (we use semicolons to respect the settings of some browsers)
            if (format == DataFormats.CommaSeparatedValue)
            {
                return csvStream;
            }

            ///--- generic ASCII text
            if (format == DataFormats.Text)
            {
                return System.Text.Encoding.UTF8.GetString(textStream.ToArray());
            }

            ///--- HTML based table format
            if (format == DataFormats.Html)
            {
                return htmlStream;
            }

            return null;
        }

        // -----------------------------------------------------------------------
        /// <summary>
        /// Stores the specified data and its associated class type into this data object.
        /// 
        /// </summary>
        /// <param name="data">The <see cref="T:System.Object"/> containing the data to store.</param><param name="format">The <see cref="T:System.Type"/> of the format to associate with the data.</param><param name="autoConvert">true to convert the data to the native OLE format; otherwise, false.</param>
        public virtual void SetData(string format, bool autoConvert, object data)
        {
            StreamWriter sw = null;
            string s = data.ToString();

            ///--- test whether the type matches the request
            if (format == typeof (ClipboardCommand).FullName)
            {
                clipboardCommand = (ClipboardCommand) data;
            }

            ///--- special format for the internal data
            if (format == typeof (TElement).FullName)
            {
                elements = data as List<TElement>;
            }

            ///--- CSV = comma separated values (we use semicolons to respect the settings of some browsers)
            if (format == DataFormats.CommaSeparatedValue)
            {
                csvStream = new MemoryStream();
                sw = new StreamWriter(csvStream);
            }

            ///--- generic ASCII text (copy the raw data over)
            if (format == DataFormats.Text)
            {
                textStream = new MemoryStream();
                sw = new StreamWriter(textStream);
            }

            ///--- HTML based table format
            if (format == DataFormats.Html)
            {
                htmlStream = new MemoryStream();
                sw = new StreamWriter(htmlStream);
                s = EnrichHTML(s);
            }

            ///--- complete write
            if (sw != null)
            {
                sw.Write(s);
                sw.Flush();
            }
        }

        // -----------------------------------------------------------------------
        /// <summary>
        /// Determines whether data stored in this instance is associated with, or can
        /// be converted to, the specified format.
        /// 
        /// </summary>
        /// <returns>
        /// true if data stored in this instance is associated with, or can be converted
        /// to, the specified format; otherwise, false.
        /// </returns>
        /// <param name="format">The <see cref="T:System.Type"/> of the format to
        /// check.</param><param name="autoConvert">true to retrieve <paramref
        /// name="format"/> after converting it from its native data type, if necessary;
        /// otherwise, false to check if the data is in the specified format.
        /// </param>
        public virtual bool GetDataPresent(string format, bool autoConvert)
        {
            ///--- test whether the type matches the request
            if (format == typeof (ClipboardCommand).FullName)
            {
                return true;
            }

            ///--- do we have any elements stored
            if (format == typeof (TElement).FullName)
            {
                return elements != null && elements.Count > 0;
            }

            ///--- CSV = comma separated values (we use semicolons to respect the settings of some browsers)
            if (format == DataFormats.CommaSeparatedValue)
            {
                return csvStream != null;
            }

            ///--- generic ASCII text 
            if (format == DataFormats.Text)
            {
                return textStream != null;
            }

            ///--- HTML based table format
            if (format == DataFormats.Html)
            {
            return htmlStream != null;
            }


        return false;
        }

        // -----------------------------------------------------------------------
        /// <summary>
        /// Returns a list of all formats that data stored in this instance is
        /// associated with or can be converted to.
        /// 
        /// </summary>
        /// <returns>
        /// An array of <see cref="T:System.String"/> that lists the formats that data in this
        /// instance is associated with or can be converted to.
        /// </returns>
        /// <param name="autoConvert">true to retrieve all formats that the data can be converted to;
        /// otherwise, false to retrieve only native data formats.</param>
        public virtual string[] GetFormats(bool autoConvert)
        {
            string[] formats = {typeof (ClipboardCommand).FullName, typeof (TElement).FullName,
                DataFormats.CommaSeparatedValue, DataFormats.Text, DataFormats.Html};
            return formats;
        }

        // -----------------------------------------------------------------------
        /// <summary>
        /// adds some HTML tags to the plain HTML text to have it wrapped around in a
        /// standard HTML table element.
        /// 
        /// </summary>
        /// <returns>
        /// a HTML compatible text to be accepted by the clipboard as such 
        /// </returns>
        /// <param name="text">the original text (contains either TD or TR tags)</param>
        private String EnrichHTML(String text)
        {
            string msg, msg2;

            //Example HTML:
            //Version:0.9   
            //StartHTML:0000000096 
            //EndHTML:0000000253 
            //StartFragment:0000000112 
            //EndFragment:0000000220 
            //<html><body>   
            //<!--StartFragment --> 
            //<TABLE border=1 cellSpacing=0 cellPadding=2><TR><TD bgColor=silver>Zeichenkurzel</TD><TD bgColor=silver>Bedeutung/Definition</TD></TR><TR><TD>L</TD><TD>Land</TD></TR><TR><TD>K0</TD><TD>Kostenträger</TD></TR></TABLE> 
            //<!--EndFragment-->   
            //</body>
            //</html>

            ///--- create a summy that we need to calculate the initial byte counts
            msg = ("Version:0.9\r\n"
                   + "StartHTML:00000000\r\n"
                   + "EndHTML:00000000\r\n"
                   + "StartFragment:00000000\r\n"
                   + "EndFragment:00000000\r\n"
                   + "<html><body>\r\n"
                   + "<!--StartFragment -->\r\n"
                   + text
                   + "<!--EndFragment-->\r\n"
                   + "</body>\r\n"
                   + "</html>").ToUpper();

            ///--- now create the final placeholder
            msg2 = ("Version:0.9\r\n"
                    + "StartHTML:\r\n"
                    + "EndHTML:\r\n"
                    + "StartFragment:\r\n"
                    + "EndFragment:\r\n"
                    + "<html><body>\r\n"
                    + "<!--StartFragment -->\r\n"
                    + text
                    + "<!--EndFragment-->\r\n"
                    + "</body>\r\n"
                    + "</html>");

            ///--- calculate the indices for the HTML part and place them in  their position
            int StartHTMLPos;
            StartHTMLPos = msg2.IndexOf("StartHTML") + 10;
            int StartHTMLVal;
            StartHTMLVal = Encoding.UTF8.GetByteCount(msg.Substring(0, msg.IndexOf("<HTML>")));
            msg2 = msg2.Insert(StartHTMLPos, String.Format("{0,-8:D}", StartHTMLVal));

            int EndHTMLPos;
            EndHTMLPos = msg2.IndexOf("EndHTML") + 8;
            int EndHTMLVal;
            EndHTMLVal = Encoding.UTF8.GetByteCount(msg);
            msg2 = msg2.Insert(EndHTMLPos, String.Format("{0,-8:D}", EndHTMLVal));

            int FragmentStartPos;
            FragmentStartPos = msg2.IndexOf("StartFragment") + 14;
            int FragmentStartVal;
            FragmentStartVal = Encoding.UTF8.GetByteCount(msg.Substring(0, msg.IndexOf("<!--STARTFRAG")));
            msg2 = msg2.Insert(FragmentStartPos, String.Format("{0,-8:D}", FragmentStartVal));

            int FragmentEndPos;
            FragmentEndPos = msg2.IndexOf("EndFragment") + 12;
            int FragmentEndVal;
            FragmentEndVal = Encoding.UTF8.GetByteCount(msg.Substring(0, msg.IndexOf("<!--ENDFRAG")));
            msg2 = msg2.Insert(FragmentEndPos, String.Format("{0,-8:D}", FragmentEndVal));

            return msg2;
        }

        #region IDataObject Members

        public object GetData(string format)
        {
            return GetData(format, true);
        }

        /// <summary>
        /// Retrieves the data associated with the specified class type foramt.
        /// </summary>
        /// <param name="format">The <see cref="T:System.Type"/> of the format to
        /// retrieve.</param>
        /// <returns>
        /// The data associated with the specified format, or null.
        /// </returns>
        public object GetData(Type format)
        {
            return GetData(format.ToString(), true);
        }

        public void SetData(string format, object data)
        {
            SetData(format, true, data);
        }

        public void SetData(Type format, object data)
        {
            SetData(format.FullName, true, data);
        }

        public void SetData(object data)
        {
            SetData(data.GetType().FullName, data);
        }

        public bool GetDataPresent(string format)
        {
            return GetDataPresent(format, true);
        }

        public bool GetDataPresent(Type format)
        {
            return GetDataPresent(format.FullName);
        }

        public string[] GetFormats()
        {
            return GetFormats(true);
        }

        #endregion
    }
}
