/*
 * Translates Windows Forms controls, menus, tool strips, toolbar buttons and list view columns
 * from file-based resources found in one directory. A control tree is walked recursively. Each
 * element's resource key is built from the prefix of its ancestors plus its own name, or its index
 * for legacy menu items and toolbar buttons. The string found for that key replaces the element's
 * text. Registered top-level controls are kept so that setting Culture translates them again. The
 * GetRegisteredString overloads use the same lookup for ad-hoc strings.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Windows.Forms;

namespace PrilaVia.Windows
{
   public class ReadLocalization
        {
        private ResourceManager resourceManager;
        private readonly string baseName;
        private readonly string baseDir;
      private CultureInfo cultureInfo = CultureInfo.InvariantCulture;

    	/// <summary>
    	/// Keyed by control name. Registering two controls with the same name leaves only the later
    	/// one to be retranslated on culture change.
    	/// </summary>
    	private readonly Dictionary<string, Control> controlHash = new Dictionary<string, Control>();

        internal ReadLocalization(string dir, string name, CultureInfo culture)
        {
            if (String.IsNullOrEmpty(dir))
                throw new ArgumentException("Directory must be set", "dir");

            baseName = name;
            cultureInfo = culture;
            baseDir = dir;
            resourceManager = ResourceManager.CreateFileBasedResourceManager(name, dir, null);
            // Checked only once, here. If the directory is created later, this reader still skips
            // resource lookups and every text becomes "???" or empty.
            DirectoryExsists = Directory.Exists(baseDir);
        }

        protected bool DirectoryExsists { get; private set; }

        public CultureInfo Culture
        {
            set
            {
                cultureInfo = value;
                // Translate registered components
                foreach (KeyValuePair<string, Control> pair in controlHash)
                {
                    // Each registered control is walked again from an empty prefix, so it gets the
                    // same keys it got in Register.
                    ImportComponent(pair.Value, String.Empty, 0);
                }
            }
        }

        public string BaseDirectory
        {
            get { return baseDir; }
        }

        private void ImportMenuItem(MenuItem menuItem, string baseNameParam)
        {
            // Legacy menu items are keyed by position, not name. For example, the first item under
            // prefix "MainForm_MainMenu_" uses key "MainForm_MainMenu_0", and its children use the
            // prefix "MainForm_MainMenu_0_".
            string str = GetResourceString(baseNameParam + menuItem.Index, menuItem.Text);
            if (str != null)
                menuItem.Text = str;

            ImportCollection(menuItem.MenuItems, baseNameParam + menuItem.Index + "_");
        }

        private void ImportToolStrip(ToolStrip toolStrip, string baseNameParam)
        {
            string str = GetResourceString(baseNameParam + toolStrip.Name, toolStrip.Text);
            if (str != null)
                toolStrip.Text = str;

            ImportCollection(toolStrip.Items, baseNameParam);
        }

        private void ImportToolStripMenuItem(ToolStripMenuItem menuItem, string baseNameParam)
        {
            string str = GetResourceString(baseNameParam + menuItem.Name, menuItem.Text);
            if (str != null)
                menuItem.Text = str;

            ImportCollection(menuItem.DropDownItems, baseNameParam);
        }

        private void ImportToolStripItem(ToolStripItem menuItem, string baseNameParam)
        {
            string str = GetResourceString(baseNameParam + menuItem.Name, menuItem.Text);
            if (str != null)
                menuItem.Text = str;
        }

        private void ImportListView(ListView lstView, string baseNameParam)
        {
            string str = GetResourceString(baseNameParam + lstView.Name, lstView.Text);
            if (str != null)
                lstView.Text = str;

            ImportCollection(lstView.Columns, baseNameParam + lstView.Name + "_");
        }

        private void ImportColumnHeader(ColumnHeader header, string baseNameParam)
        {
            // A non-null Tag replaces the column's index in the key. This keeps the key stable
            // when columns are reordered or inserted.
            string suffix = header.Index.ToString();
            if (header.Tag != null)
                suffix = header.Tag.ToString();

            string str = GetResourceString(baseNameParam + suffix, header.Text);
            if (str != null)
                header.Text = str;
        }

        private void ImportContextMenuStrip(ContextMenuStrip menu, string baseNameParam)
        {
            string str = GetResourceString(baseNameParam + menu.Name, menu.Text);
            if (str != null)
                menu.Text = str;

            ImportCollection(menu.Items, baseNameParam + menu.Name + "_");

        }

        private void ImportMenuStrip(MenuStrip menu, string baseNameParam)
        {
            string str = GetResourceString(baseNameParam + menu.Name, menu.Text);
            if (str != null)
                menu.Text = str;

            ImportCollection(menu.Items, baseNameParam);
        }

        private void ImportToolBarButton(ToolBarButton button, string baseNameParam, int index)
        {
            // The index comes from the position counter in ImportCollection. The tooltip key
            // inserts "Tip" before the index, for example "MainForm_tb_Tip2".
            string str = GetResourceString(baseNameParam + index, button.Text);
            if (str != null)
                button.Text = str;

            str = GetResourceString(baseNameParam + "Tip" + index, button.ToolTipText);
            if (str != null)
                button.ToolTipText = str;
        }

        private void ImportToolStripButton(ToolStripButton button, string baseNameParam)
        {
            string str = GetResourceString(baseNameParam + button.Name, button.Text);
            if (str != null)
                button.Text = str;

            str = GetResourceString(baseNameParam + button.Name + "_Tip", button.ToolTipText);
            if (str != null)
                button.ToolTipText = str;
        }

        private void ImportControl(Control control, string baseNameParam)
        {
            // If this is an UserControl, we do not need to go deeper because it is written inside its designer
            if (control is UserControl && baseNameParam.Length > 0)
                return;

            // Important: These ones are loaded by its parent app, duplicates cause problems
            // combobox text gets changed
            if (control is DateTimePicker || control is NumericUpDown || control is ComboBox ||
                control is TextBox || control is WebBrowser)
            {
                return;
            }

            // Assign component its caption
            string str = GetResourceString(baseNameParam + control.Name, control.Text);
            if (str != null)
                control.Text = str;

            // The prefix grows by the control's name, except for unnamed controls, panels and tool
            // strip containers, whose children share the parent's prefix. Example: form "MainForm"
            // with button "btnOk" inside panel "pnl" gives the keys "MainForm", "MainForm_pnl" and
            // "MainForm_btnOk".
            string newPrefix = baseNameParam;
            if (control.Name.Length > 0)
                if (!(control is Panel || control is ToolStripContainer))
                    newPrefix = newPrefix + control.Name + "_";

            // Go through the components nested
            ImportCollection(control.Controls, newPrefix);

            // Special issue - main menu
            if (control is Form && ((Form)control).Menu != null)
                ImportCollection(((Form)control).Menu.MenuItems, baseNameParam + control.Name + "_MainMenu_");

            // Special issue - toolbar buttons
            if (control is ToolBar)
                ImportCollection(((ToolBar)control).Buttons, baseNameParam + control.Name + "_");
        }

        private void ImportCollection(ICollection controlCollection, string baseNameParam)
        {
            int i = 0;
            // The running index is passed to ImportComponent, but only ToolBarButton uses it.
            // Elements that match no handled type are skipped silently.
            foreach (Component item in controlCollection)
            {
                ImportComponent(item, baseNameParam, i);
                i++;
            }
        }

        private void ImportComponent(Component component, string baseNameParam, int index)
        {
            // The checks run top to bottom, and the first match wins. Derived types must come
            // before their bases, for example ContextMenuStrip before ToolStrip and
            // ToolStripButton before ToolStripItem. Otherwise they would take the base handler and
            // its key scheme.
            if (component is MenuItem) { ImportMenuItem((MenuItem)component, baseNameParam); return;}
            if (component is ContextMenuStrip) { ImportContextMenuStrip((ContextMenuStrip)component, baseNameParam); return;}
            if (component is ToolStrip) { ImportToolStrip((ToolStrip)component, baseNameParam); return;}
            if (component is ToolStripMenuItem) { ImportToolStripMenuItem((ToolStripMenuItem)component, baseNameParam); return;}
            if (component is ListView) { ImportListView((ListView)component, baseNameParam); return;}
            if (component is ColumnHeader) { ImportColumnHeader((ColumnHeader)component, baseNameParam); return;}
            if (component is MenuStrip) { ImportMenuStrip((MenuStrip)component, baseNameParam); return;}
            if (component is ToolBarButton) { ImportToolBarButton((ToolBarButton)component, baseNameParam, index); return;}
            if (component is ToolStripButton) { ImportToolStripButton((ToolStripButton)component, baseNameParam); return;}
            if (component is ToolStripItem) { ImportToolStripItem((ToolStripItem)component, baseNameParam); return;}
            if (component is Control) { ImportControl((Control)component, baseNameParam); return;}
        }

        public void Register(Control control)
        {
            // Import localizable properties
            ImportComponent(control, "", 0);

            // Register for further update
            if (controlHash.ContainsKey(control.Name))
                controlHash.Remove(control.Name);

            // Any earlier entry with the same name is removed first, because Dictionary.Add throws
            // on a duplicate key.
            controlHash.Add(control.Name, control);
        }

        public void DeRegister(Control control)
        {
            if (controlHash.ContainsKey(control.Name))
                controlHash.Remove(control.Name);
        }
        public string GetRegisteredString(Object parentObject, string resIdentifier, string defaultMesage)
        {
            // The key is the runtime type name of the object plus "_" plus the identifier. For
            // example, an instance of MainForm with "Title" looks up "MainForm_Title".
            string s = GetResourceString(parentObject.GetType().Name + "_" + resIdentifier, defaultMesage);
            return s;
        }
        public string GetRegisteredString(Object parentObject, string resIdentifier)
        {
            string s = GetResourceString(parentObject.GetType().Name + "_" + resIdentifier, "???");
            return s;
        }
        public string GetRegisteredString(Object parentObject, Enum resIdentifier)
        {
            // The enum value is formatted by concatenation, so its member name forms the key, for
            // example "MainForm_Saved".
            string s = GetResourceString(parentObject.GetType().Name + "_" + resIdentifier, "???");
            return s;
        }
        public string GetRegisteredString(string section, string resIdentifier)
        {
            string s = GetResourceString(section + "_" + resIdentifier, "???");
            return s;
        }

        private string GetResourceString(string resource, string defaultValue)
        {
            // The lookup tries the reader's culture first, then the invariant culture. The result
            // is never null.
            string str = null;

            if (DirectoryExsists)
            {
                str = resourceManager.GetString(resource, cultureInfo);
                if (str == null)
                    str = resourceManager.GetString(resource, CultureInfo.InvariantCulture);
            }

            // When no resource is found, a non-empty current text becomes "???", while an empty or
            // null one becomes "". A resource whose value is a single space also becomes "", so a
            // resource can blank out a caption.
            if (str == null && defaultValue?.Length > 0)
                str = "???";

            if (str == null || str.Equals(" "))
                str = "";

            return str;
        }
    }
}
