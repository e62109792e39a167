/*
 * Displays countries and their districts as a tree under a single untagged title node, and edits
 * those model objects in place. SetCountries builds the nodes from a country list, storing each
 * country or district object in its node's Tag, and it must run before any other member touches
 * rootNode. The context menu, double-click and drag-and-drop handlers then add, rename or remove
 * entries or insert holidays into a region, writing to the model objects and setting HasChanged.
 * GetCountries and Merge read the countries back from the root's child nodes, so the tree holds
 * the authoritative country list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using PrilaVia.Model.PublicHolidays;
using PrilaVia.Windows;
using TellaLin.Dao;
using TellaLin.Utils;
using Application = System.Windows.Forms.Application;

namespace TellaLin.HolidayEditor {
    public class CountryTree : TreeView {
        #region Resources

        /// <summary>
        /// Keys passed by name to the localization reader for the menu captions, the root title and
        /// the removal prompt.
        /// </summary>
        private enum Resources {
            AddNew,
            Edit,
            Remove,
            Title,
            RemoveQuestion
        }

        #endregion

        /// <summary>
        /// Built in OnCreateControl; items 0, 1 and 3 are add, edit and remove, and item 2 is a
        /// separator.
        /// </summary>
        private ContextMenu ownRootMenu;
        /// <summary>
        /// Title node with no Tag; its children carry ICountry objects, and their children carry
        /// IDistrict objects.
        /// </summary>
        private TreeNode rootNode;
        private ITellaLinConnection connection;
        private ReadLocalization reader;
        private string localizationSource;
        /// <summary>
        /// Set by every successful add, edit or remove and never cleared here, so the owner resets
        /// it through the property.
        /// </summary>
        private bool hasChanged;

        public CountryTree() {
            InitReader();
        }

        public CountryTree(string localizationSourceParameter) {
            localizationSource = localizationSourceParameter;
            InitReader();
        }

        /// <summary>
        /// Without a given source, the executable's name is used as the localization source; under
        /// an executable named devenv no reader is created.
        /// </summary>
        private void InitReader() {
            var name = Path.GetFileNameWithoutExtension(Application.ExecutablePath);
            if (!name.Equals("devenv")) {
                if (localizationSource == null)
                    localizationSource = name;
                reader = Localization.Singleton.GetReader(localizationSource);
            }
        }

        private static bool IsDesignMode {
            get {
                var name = Path.GetFileNameWithoutExtension(Application.ExecutablePath);
                return name.Equals("devenv");
            }
        }

        /// <summary>
        /// True only when the first top-level node, which is the root after SetCountries, has at
        /// least one country below it.
        /// </summary>
        public bool HasData {
            get {
                if (Nodes.Count == 0) {
                    return false;
                }
                var node = Nodes[0];
                if (node.Nodes.Count == 0) {
                    return false;
                }
                return true;
            }
        }

        public bool HasChanged {
            get {
                return hasChanged;
            }
            set {
                hasChanged = value;
            }
        }

        /// <summary>
        /// Runs when WinForms creates the control and again on every SetCountries call, so each
        /// call builds a fresh menu that replaces the previous one.
        /// </summary>
        protected override void OnCreateControl() {
            base.OnCreateControl();

            if (IsDesignMode) {
                return;
            }

            if (ownRootMenu != null) ownRootMenu.Dispose();
            ownRootMenu = new ContextMenu();
            ownRootMenu.MenuItems.Add(reader.GetRegisteredString(this, Resources.AddNew.ToString()), AddDistrict);
            ownRootMenu.MenuItems.Add(reader.GetRegisteredString(this, Resources.Edit.ToString()), EditDistrict);
            ownRootMenu.MenuItems.Add("-");
            ownRootMenu.MenuItems.Add(reader.GetRegisteredString(this, Resources.Remove.ToString()), RemoveDistrict);
            // With Sorted set, nodes appear ordered by their text rather than in the order of the
            // country list.
            Sorted = true;
        }

        /// <summary>
        /// Adding needs the Full role and a selection on either the root, which creates a country,
        /// or a country, which creates a district; district nodes never get children.
        /// </summary>
        public bool CanAddNew() {
            if (SelectedNode == null || !Thread.CurrentPrincipal.IsInRole("Full"))
                return false;
            return (SelectedNode == rootNode || (SelectedNode.Parent == rootNode)) ? true : false;
        }

        /// <summary>
        /// Any non-root node may be opened regardless of role; DistrictForm disables its own OK
        /// button for users without the Full role.
        /// </summary>
        public bool CanEdit() {
            return (SelectedNode != rootNode) ? true : false;
        }

        public bool CanRemove() {
            if (!Thread.CurrentPrincipal.IsInRole("Full"))
                return false;
            return (SelectedNode != rootNode) ? true : false;
        }

        /// <summary>
        /// Reads the countries from the root's child nodes in tree order, so removals made in the
        /// tree are reflected; SetCountries must have run first.
        /// </summary>
        public List<ICountry> GetCountries() {
            var child = rootNode.FirstNode;
            var result = new List<ICountry>();
            for (; child != null; child = child.NextNode) {
                result.Add(child.Tag as ICountry);
            }
            return result;
        }

        /// <summary>
        /// Casts the selected node's Tag; for the root the Tag is null, and so is the result.
        /// </summary>
        public IDistrict GetSelectedDistrict() {
            IDistrict result = null;
            if (SelectedNode != null) {
                result = (IDistrict)SelectedNode.Tag;
            }
            return result;
        }

        protected override void OnMouseUp(MouseEventArgs e) {
            base.OnMouseUp(e);
            // The node under the pointer is selected first, so that the Can checks and the menu
            // actions apply to it.
            if (e.Button == MouseButtons.Right && GetNodeAt(e.X, e.Y) != null) {
                SelectedNode = GetNodeAt(e.X, e.Y);
                // Index 2 is the separator, so the remove item sits at index 3.
                ownRootMenu.MenuItems[0].Enabled = CanAddNew();
                ownRootMenu.MenuItems[1].Enabled = CanEdit();
                ownRootMenu.MenuItems[3].Enabled = CanRemove();
                ownRootMenu.Show(this, new System.Drawing.Point(e.X, e.Y));
            }
        }

        protected override void OnDoubleClick(EventArgs e) {
            base.OnDoubleClick(e);

            // The root has no Tag and is excluded, as is a double-click with no node selected; every
            // other node opens the edit dialog.
            if (SelectedNode != null && SelectedNode != rootNode) {
                EditDistrict(null, null);
            }
        }

        protected override void OnDragOver(DragEventArgs drgevent) {
            base.OnDragOver(drgevent);

            // Only HolidayClipboardData payloads are handled; any other drag is left untouched.
            if (!drgevent.Data.GetDataPresent(HolidayClipboardData.GetClipboardType()))
                return;

            // Drag coordinates are in screen space, so they are converted to client space before
            // hit testing.
            var node = GetNodeAt(PointToClient(new System.Drawing.Point(drgevent.X, drgevent.Y)));

            if (node != null && node.Tag != null) {
                // Bit 8 of KeyState is the Ctrl key: with Ctrl held the drop copies, otherwise it
                // moves. Country and district nodes have a Tag and accept the drop; the root does
                // not.
                drgevent.Effect = ((drgevent.KeyState & 8) == 8) ? DragDropEffects.Copy : DragDropEffects.Move;
                // Selecting and expanding the hovered node shows the user the target while
                // dragging.
                if (node != SelectedNode) SelectedNode = node;
                if (!node.IsExpanded) node.Expand();
            }
            else drgevent.Effect = DragDropEffects.None;
        }

        protected override void OnDragDrop(DragEventArgs drgevent) {
            base.OnDragDrop(drgevent);

            if (!drgevent.Data.GetDataPresent(HolidayClipboardData.GetClipboardType()))
                return;

            var data = (HolidayClipboardData)drgevent.Data.GetData(HolidayClipboardData.GetClipboardType());
            var node = GetNodeAt(PointToClient(new System.Drawing.Point(drgevent.X, drgevent.Y)));

            if (node != null && node.Tag != null) {
                // The payload's flag is overwritten from the key state at drop time, so
                // InsertObject removes the holidays from their source region only for a move.
                data.MarkedAsCut = ((drgevent.KeyState & 8) != 8);

                var district = node.Tag as IDistrict;
                InsertObject(district, data);
                hasChanged = true;

                // Raises AfterSelect for the node selected during the drag, so listeners reload
                // the drop target.
                OnAfterSelect(new TreeViewEventArgs(SelectedNode, TreeViewAction.Unknown));
            }
        }

        /// <summary>
        /// From the root, the dialog edits a new CountryStub and the node goes under the root; from
        /// a country, it edits a new DistrictStub, which is added to both the country's Districts
        /// and the tree.
        /// </summary>
        public void AddDistrict(object sender, EventArgs e) {
            IDistrict district;
            if (SelectedNode != rootNode) {
                district = new DistrictStub();
            }
            else {
                district = new CountryStub();
            }
            var dlg = new DistrictForm(district);
            dlg.ShowDialog(Parent);
            if (dlg.DialogResult == DialogResult.OK) {
                district = dlg.GetData();
                var node = new TreeNode(district.Name, 0, 1);
                node.Tag = district;
                var parentDistrict = SelectedNode != null ? SelectedNode.Tag as ICountry : null;
                if (parentDistrict != null) {
                    // If another district of this country, with a different Id, already has the
                    // name, the new entry is not added.
                    var distinctDistrictNode = FindDistinctDistrictWithName(parentDistrict, district);
                    if (distinctDistrictNode == null) {
                        parentDistrict.Districts.Add(district);
                        SelectedNode.Nodes.Add(node);
                    }
                }
                else {
                    // The root's Tag is null, so a new country lands here and exists only in the
                    // tree, which is where GetCountries reads it from.
                    SelectedNode.Nodes.Add(node);
                }
                hasChanged = true;
            }
        }

        /// <summary>
        /// DistrictForm writes the new name straight into the selected object, so if the name
        /// clashes with another district of the same country, the old name is written back.
        /// Example: renaming B to A while a different district A exists leaves the name B.
        /// </summary>
        void EditDistrict(object sender, EventArgs e) {
            var district = (IDistrict)SelectedNode.Tag;
            var oldname = district.Name;

            var dlg = new DistrictForm(district);
            if (dlg.ShowDialog(Parent) != DialogResult.OK)
                return;

            var newdata = dlg.GetData();
            // Countries sit under the untagged root, so for them country is null and no clash
            // check is made.
            var country = SelectedNode.Parent != null ? SelectedNode.Parent.Tag as ICountry : null;
            if (country != null) {
                var distinctDistrict = FindDistinctDistrictWithName(country, newdata);
                if (distinctDistrict != null) {
                    // Restore old name
                    newdata.Name = oldname;
                }
            }
            SelectedNode.Text = newdata.Name;
            hasChanged = true;
        }

        /// <summary>
        /// For a district, the object with the matching name is removed from its country's
        /// Districts before the node goes; for a country only the node is removed, which drops it
        /// from GetCountries.
        /// </summary>
        private void RemoveDistrict(object sender, EventArgs e) {
            if (MessageBox.Show(this, reader.GetRegisteredString(this, Resources.RemoveQuestion.ToString()), Application.ProductName, MessageBoxButtons.YesNo) == DialogResult.Yes) {
                var district = (IDistrict)SelectedNode.Tag;
                if (!(district is ICountry)) {
                    var country = (ICountry)SelectedNode.Parent.Tag;
                    var exists = FindDistrictWithName(country, district.Name);
                    if (exists != null) {
                        country.Districts.Remove(exists);
                    }
                    SelectedNode.Remove();
                }
                else {
                    SelectedNode.Remove();
                }
                hasChanged = true;
            }
        }

        private static IDistrict FindDistrictWithName(ICountry country, string name) {
            return country.Districts.Find((target) => target.Name == name);
        }

        private static IDistrict FindDistinctDistrictWithName(ICountry country, IDistrict district) {
            // Entries with the same Id are skipped, so a district never counts as clashing with
            // itself.
            return country.Districts.Find(target => target.Name == district.Name && target.Id != district.Id);
        }

        private static ICountry FindCountryWithName(List<ICountry> countries, string name) {
            return countries.Find((target) => target.Name == name);
        }

        private static ICountry FindCountryWithId(List<ICountry> countries, Guid id) {
            return countries.Find((target) => target.Id == id);
        }

        /// <summary>
        /// A copy of each holiday is added to the target only if the target has no holiday of the
        /// same name; when the payload is marked as cut, only a holiday so added leaves the source region.
        /// </summary>
        private static void InsertObject(IDistrict district, HolidayClipboardData data) {
            foreach (IOfficialHoliday holiday in data.Holidays) {
                var existingHoliday = HolidayView.FindHolidayWithName(district, holiday.Name);
                if (data.MarkedAsCut && existingHoliday == null) {
                    data.Parent.OfficialHolidays.Remove(holiday);
                }
                if (existingHoliday == null) {
                    district.OfficialHolidays.Add(holiday.Copy());
                }
            }
        }

        /// <summary>
        /// Setzt die Ländernamen.
        /// </summary>
        /// <param name="countries">Die einzusetzenden Länder.</param>
        /// <remarks>Ein Aufruf von <see cref="OnCreateControl"/> 
        /// ist zuvor notwendig.</remarks>
        public void SetCountries(ITellaLinConnection _connection, List<ICountry> countries) {
            // Called here so the context menu exists even if the control has not been created yet.
            OnCreateControl();
            connection = _connection;

            // The tree is rebuilt from scratch, discarding all existing nodes, the selection and
            // the expansion state.
            rootNode = new TreeNode(reader.GetRegisteredString(this, Resources.Title.ToString()), 0, 1);
            Nodes.Clear();
            Nodes.Add(rootNode);

            // Each country becomes a child of the root and each of its districts a child of that
            // country, with the model object stored in Tag.
            foreach (ICountry country in countries) {
                var countryNode = new TreeNode(country.Name, 0, 1);
                countryNode.Tag = country;
                foreach (IDistrict district in country.Districts) {
                    var node = new TreeNode(district.Name, 0, 1);
                    node.Tag = district;
                    countryNode.Nodes.Add(node);
                }
                rootNode.Nodes.Add(countryNode);
            }

            rootNode.Expand();
        }

        /// <summary>
        /// Mischt überlappende Länder-Einstellungen zusammen.
        /// </summary>
        /// <param name="countries">die einzufügenden oder aktualisierenden Länder</param>
        public void Merge(List<ICountry> countries) {
            // Matches by name first, then by Id; a matched old country is replaced and the new one
            // appended. Example: a tree with A (Id 1) and B (Id 2) plus input A2 named A and C
            // gives the list B, A2, C, which the sorted tree shows as A, B, C.
            List<ICountry> defaultCountries = GetCountries();
            foreach (ICountry newCountry in countries) {
                //
                // Prüfen, ob der Name das bzw. den identischen Namen in der Datenbank hat.
                //
                ICountry oldCountry = 
                    FindCountryWithName(defaultCountries, newCountry.Name) ??
                    FindCountryWithId(defaultCountries, newCountry.Id);

                if (oldCountry != null) {
                    defaultCountries.Remove(oldCountry);
                }
                defaultCountries.Add(newCountry);
            }
            // Rebuilds using the connection kept from the previous SetCountries call.
            SetCountries(connection, defaultCountries);
        }
    }
}
