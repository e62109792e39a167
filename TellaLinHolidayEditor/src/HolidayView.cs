/*
 * Lists one district's official holidays for a chosen year and lets the user add, edit, remove,
 * cut, copy, paste and drag them. SetHolidayList fills the rows. The district's own holidays keep
 * their holiday object in Tag. The country's holidays are grey and have a null Tag, so the edit,
 * remove and copy paths skip them or refuse them. Cut and copy keep the data in a private
 * DataObject field, and paste and drop both go through InsertObject. OnCreateControl builds the
 * columns and the context menu, which OnMouseUp later reads by index.
 */
using System;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using PrilaVia.Model.PublicHolidays;
using PrilaVia.Windows;
using System.Collections.Generic;
using TellaLin.HolidayEditor.Properties;
using TellaLin.Utils;
namespace TellaLin.HolidayEditor
{
	public class HolidayView : ListView
	{	
		/// <summary>
		/// Each member's ToString result is the key passed to the localization reader, so renaming
		/// a member changes which text is looked up.
		/// </summary>
		private enum Resources
		{
			Date,
			Name,
			Calculation,
			AddNew,
			Edit,
			Remove,
			RemoveQuestion,
			NoDistrictHoliday,
			Cut,
			Copy,
			Paste,
			Valid
		}

		private ColumnHeader columnDate;
		private ColumnHeader columnName;
		private ColumnHeader columnCalculation;
		private ColumnHeader columnValid;
		private ContextMenuStrip menu;

		/// <summary>
		/// Null until SetHolidayList supplies one. While it is null, OnMouseUp returns early and
		/// CanPaste is false.
		/// </summary>
		private IDistrict district;
        /// <summary>
        /// Kept so that InsertObject can rebuild the list with the same country rows after a paste
        /// or drop.
        /// </summary>
        private ICountry country;
		/// <summary>
		/// Holds the last cut or copy inside this control. The code never writes it to the system
		/// clipboard.
		/// </summary>
		private DataObject clipboardObject;
		private PrilaVia.Windows.ReadLocalization reader;
		private String localizationSource;
		/// <summary>
		/// Year used both to test each holiday's validity and to compute the date text of each row.
		/// </summary>
		private int currentYear;
		/// <summary>
		/// Set to true by add, edit, remove and insert. Nothing in this control resets it.
		/// </summary>
		private bool hasChanged;

		/// <summary>
		/// Parses the first column back into a DateTime so rows sort by date rather than as text.
		/// The column is written with ToShortDateString, so parsing relies on the same current
		/// culture.
		/// </summary>
		private class HolidayComparer : IComparer 
		{
			public int Compare(object x, object y)
			{
				return DateTime.Parse(((ListViewItem)x).Text).CompareTo(DateTime.Parse(((ListViewItem)y).Text));
			}
		}

		/// <summary>
		/// A null source makes InitReader fall back to the executable's file name.
		/// </summary>
		public HolidayView(string localizationSourceParameter)
		{
			localizationSource = localizationSourceParameter;
			InitReader();
		}
		public HolidayView()
			: this(null)
		{			
		}

		/// <summary>
		/// Inside devenv no reader is created and reader stays null. Column and menu setup check
		/// IsDesignMode before they use it.
		/// </summary>
		private void InitReader()
		{
			String assemblyFileName = Path.GetFileNameWithoutExtension(Application.ExecutablePath);
			if (!assemblyFileName.Equals("devenv"))
			{
				if (localizationSource == null)
				{
					localizationSource = assemblyFileName;
				}
				reader = PrilaVia.Windows.Localization.Singleton.GetReader(localizationSource);
			}
		}

		/// <summary>
		/// Reader for the fixed TpClientComponents source. With the Holidays category, it turns a
		/// holiday type name into the text of the calculation column.
		/// </summary>
		protected static ReadLocalization HolidayReader
		{
			get
			{
				return PrilaVia.Windows.Localization.Singleton.GetReader("TpClientComponents");
			}
		}

		private bool IsDesignMode
		{
			get
			{
				String assemblyFileName = Path.GetFileNameWithoutExtension(Application.ExecutablePath);
				return assemblyFileName.Equals("devenv");
			}
		}

		/// <summary>
		/// Columns are cleared before they are added, so a recreated handle does not produce
		/// duplicate headers.
		/// </summary>
		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			this.Columns.Clear();
			this.columnDate = new System.Windows.Forms.ColumnHeader();
			this.columnName = new System.Windows.Forms.ColumnHeader();
			this.columnCalculation = new System.Windows.Forms.ColumnHeader();
			this.columnValid = new System.Windows.Forms.ColumnHeader();
			// 
			// columnDate
			// 
			if (!IsDesignMode)
			{
				this.columnDate.Text = reader.GetRegisteredString(this, ((Resources)Resources.Date).ToString());
			}
			this.columnDate.Width = 70;
			// 
			// columnName
			// 
			if (!IsDesignMode)
			{
				this.columnName.Text = reader.GetRegisteredString(this, ((Resources)Resources.Name).ToString());
			}
			this.columnName.Width = 185;
			// 
			// columnCalculation
			// 
			if (!IsDesignMode)
			{
				this.columnCalculation.Text = reader.GetRegisteredString(this, ((Resources)Resources.Calculation).ToString());
			}
			this.columnCalculation.Width = 185;
			// 
			// columnValid
			// 
			if (!IsDesignMode)
			{
				this.columnValid.Text = reader.GetRegisteredString(this, ((Resources)Resources.Valid).ToString());
			}
			this.columnValid.Width = 200;
			// 
			// HolidayView
			// 
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnDate,
            this.columnName,
            this.columnCalculation,
            this.columnValid});
			this.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Location = new System.Drawing.Point(158, 48);
			this.Name = "holidayView";
			this.Size = new System.Drawing.Size(455, 301);
			this.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.TabIndex = 4;
			this.View = System.Windows.Forms.View.Details;

			// OnMouseUp enables items by position: 0 add, 1 edit, 2 separator, 3 cut, 4 copy, 5
			// paste, 6 remove. In design mode the menu stays empty.
			menu = new ContextMenuStrip();
			if (!IsDesignMode)
			{
				menu.Items.Add(new ToolStripMenuItem(reader.GetRegisteredString(this, ((Resources)Resources.AddNew).ToString()), Properties.Resources.Calendar_scheduleHS, new EventHandler(this.AddHoliday)));
				menu.Items.Add(new ToolStripMenuItem(reader.GetRegisteredString(this, ((Resources)Resources.Edit).ToString()), null, new EventHandler(this.EditHoliday)));
				menu.Items.Add(new ToolStripSeparator());
				menu.Items.Add(new ToolStripMenuItem(reader.GetRegisteredString(this, ((Resources)Resources.Cut).ToString()), Properties.Resources.CutHS, new EventHandler(this.CutHoliday)));
				menu.Items.Add(new ToolStripMenuItem(reader.GetRegisteredString(this, ((Resources)Resources.Copy).ToString()), Properties.Resources.CopyHS, new EventHandler(this.CopyHoliday)));
				menu.Items.Add(new ToolStripMenuItem(reader.GetRegisteredString(this, ((Resources)Resources.Paste).ToString()), Properties.Resources.PasteHS, new EventHandler(this.PasteHoliday)));
				menu.Items.Add(new ToolStripMenuItem(reader.GetRegisteredString(this, ((Resources)Resources.Remove).ToString()), Properties.Resources.DeleteHS, new EventHandler(this.RemoveHoliday)));
			}

			this.Items.Clear();
			// With Sorting set to Ascending, every row added afterwards is placed by date through
			// HolidayComparer.
			this.ListViewItemSorter = new HolidayComparer();
			// Recreating the handle therefore clears the rows and disables editing until
			// SetHolidayList runs again.
			district = null;
		}

		/// <summary>
		/// Replaces all rows. For example, a district with two own holidays valid for the year and
		/// a country with three valid holidays gives five rows, the last three grey and untagged.
		/// Passing the same object as district and country lists its holidays once, as editable
		/// rows.
		/// </summary>
		public void SetHolidayList(IDistrict pDistrict, ICountry pCountry, int year)
		{
			this.district = pDistrict;
			this.country = pCountry;
			this.currentYear = year;

			this.BeginUpdate();
			this.Items.Clear();
			// A null district leaves the view empty, but the country and year are still recorded.
			if (pDistrict == null)
			{
				this.EndUpdate();
				return;
			}

			AddHolidays(this.district.OfficialHolidays, year, false);
            if (pCountry != null && pCountry != pDistrict)
				AddHolidays(pCountry.OfficialHolidays, year, true);

			this.EndUpdate();
		}

		/// <summary>
		/// Adds one row per holiday valid for the year, with columns for date, name, localized
		/// calculation type and validity text. Inherited rows get a null Tag and grey text.
		/// </summary>
		private void AddHolidays(List<IOfficialHoliday> officialHolidays, int year, bool inherited)
		{
			foreach (IOfficialHoliday entry in officialHolidays)
			{
				if (entry.IsValidFor(year))
				{
					ListViewItem item = new ListViewItem(new string[] { entry.GetDate(year).ToShortDateString(), entry.Name, 
                        HolidayReader.GetRegisteredString("Holidays", this.FixName(entry.GetType().Name)), entry.ValidationInformation });
					if (!inherited)
						item.Tag = entry;
					else
					{
						item.Tag = null;
						item.ForeColor = Color.LightGray;
					}
					this.Items.Add(item);
				}
			}
		}

		/// <summary>
		/// Builds drag data from the selected editable rows only, using the two-argument
		/// constructor. If every selected row is grey, the result holds no holidays.
		/// </summary>
		private HolidayClipboardData CopyToObject()
		{
			List<IOfficialHoliday> objectList = new List<IOfficialHoliday>();
			foreach (ListViewItem item in this.SelectedItems)
			{
				if (item.Tag != null)
					objectList.Add(item.Tag as IOfficialHoliday);
			}

			return new HolidayClipboardData(objectList, district);
		}

		/// <summary>
		/// Every row is first reset to a regular font, so only the latest cut shows in italic. If
		/// no selected row is editable, the previous clipboard content is kept.
		/// </summary>
		private void CopyToClipboard(bool markAsCut)
		{
			List<IOfficialHoliday> objectList = new List<IOfficialHoliday>();

			foreach (ListViewItem item in this.Items)
			{
				item.Font = new Font(item.Font.FontFamily.Name, item.Font.SizeInPoints, FontStyle.Regular);
			}

			foreach (ListViewItem item in this.SelectedItems)
			{
				if (item.Tag != null)
				{
					
					objectList.Add(item.Tag as IOfficialHoliday);
					
					if (markAsCut)
					{
						item.Font = new Font(item.Font.FontFamily.Name, item.Font.SizeInPoints, FontStyle.Italic);
					}
				}
			}

			if (objectList.Count > 0)
			{
				HolidayClipboardData obj = new HolidayClipboardData(objectList, district, markAsCut);
				clipboardObject = new DataObject(obj);
			}
		}

		/// <summary>
		/// A pasted holiday whose name already exists in the district is skipped entirely.
		/// Otherwise a copy is added, and on a cut or move the original is first removed from its
		/// source district. For example, pasting Midsummer and Easter where Easter exists adds only
		/// a copy of Midsummer. The view is marked changed and rebuilt even when nothing was added.
		/// </summary>
		private void InsertObject(HolidayClipboardData data)
		{
            foreach (IOfficialHoliday entry in data.Holidays)
            {
                IOfficialHoliday duplicate = FindHolidayWithName(district, entry.Name);

                if (data.MarkedAsCut && duplicate == null)
                    data.Parent.OfficialHolidays.Remove(entry);
                
                if (duplicate == null)
                    district.OfficialHolidays.Add((IOfficialHoliday)entry.Copy());
            }
            this.HasChanged = true;
            SetHolidayList(district, country, currentYear);
		}

		private void InsertClipboard()
		{
			if (!CanPaste)
				return;

			// CanPaste has already confirmed that this format is present and that a district is
			// loaded.
			object objData = clipboardObject.GetData(HolidayClipboardData.GetClipboardType());
			HolidayClipboardData data = (HolidayClipboardData)objData;

			InsertObject(data);
		}

		/// <summary>
		/// Returns the first holiday in the district whose name equals the given name exactly, or
		/// null if there is none.
		/// </summary>
		public static IOfficialHoliday FindHolidayWithName(IDistrict district, string name)
		{
			return district.OfficialHolidays.Find(delegate(IOfficialHoliday target) 
                { return target.Name == name; });
		}

        /// <summary>
        /// Same as FindHolidayWithName but ignores the holiday with the given Id, so a holiday can
        /// be checked against the others without matching itself.
        /// </summary>
        public static IOfficialHoliday FindDistinctHolidayWithName(IDistrict district, string name, Guid id)
        {
            return district.OfficialHolidays.Find(delegate(IOfficialHoliday target)
                { return target.Name == name && target.Id != id; });
        }

		/// <summary>
		/// True only when this control holds cut or copied holiday data and a district is loaded.
		/// </summary>
		public bool CanPaste
		{
			get
			{
				return (clipboardObject != null && clipboardObject.GetDataPresent(HolidayClipboardData.GetClipboardType()) && district != null);
			}
		}

		public bool HasChanged
		{
			get { return hasChanged; }
			set { hasChanged = value; }
		}

		/// <summary>
		/// On a right click, sets each menu item's state from the row under the pointer, CanPaste
		/// and whether the current principal is in the Full role, then shows the menu at the
		/// pointer.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
            base.OnMouseUp(e);
			if (district == null)
				return;

			try
			{
				if (e.Button == MouseButtons.Right && district.OfficialHolidays != null)
				{
					bool enabled = System.Threading.Thread.CurrentPrincipal.IsInRole("Full");
				
					// Kolla om en post finns där musen klickade
					ListViewItem currentItem = this.GetItemAt(e.X, e.Y);
					menu.Items[0].Enabled = enabled ? true : false;
					menu.Items[1].Enabled = currentItem == null ? false : (enabled ? true : false); ;
					menu.Items[3].Enabled = currentItem == null ? false : (enabled ? true : false); ;
					// Copy needs only a row under the pointer, not the Full role.
					menu.Items[4].Enabled = currentItem == null ? false : true;
					menu.Items[5].Enabled = !CanPaste ? false : (enabled ? true : false); ;
					menu.Items[6].Enabled = currentItem == null ? false : (enabled ? true : false); ;

					// Visa context-menyn på rätt position.
					menu.Show(this, new Point(e.X, e.Y));
				}
			}
			catch (Exception ex)
			{
				ApplicationHelper.ShowException(this, null, ex);
			}
		}

        /// <summary>
        /// Ctrl+C works for any user. Ctrl+X, Ctrl+V and Delete need the Full role. Exceptions are
        /// shown to the user instead of being passed on.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
			try
			{
                bool enabled = System.Threading.Thread.CurrentPrincipal.IsInRole("Full");
                if (e.Control && e.KeyCode == Keys.C)
                {
					CopyToClipboard(false);
				}
                if (e.Control && e.KeyCode == Keys.X)
                {
                    if (enabled)
                        CopyToClipboard(true);
                }
                if (e.Control && e.KeyCode == Keys.V)
                {
                    if (enabled)
                        InsertClipboard();
                }
				if (e.KeyCode == Keys.Delete)
				{
                    if (enabled)
                        RemoveHoliday(this, e);
				}
				// Runs after the shortcuts and is skipped when one of them throws.
				base.OnKeyUp (e);
			}
			catch (Exception ex)
			{
				ApplicationHelper.ShowException(this, null, ex);
			}

        }

		/// <summary>
		/// Opens the editor only when exactly one row is selected.
		/// </summary>
		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick (e);
			if (this.SelectedItems.Count == 1) {
				this.EditHoliday(null, null);
			}
		}

		/// <summary>
		/// A drag starts only on the left button, for a Full-role user, with at least one editable
		/// row selected. It offers either copy or move.
		/// </summary>
		protected override void OnItemDrag(ItemDragEventArgs e)
		{
			base.OnItemDrag(e);
            if (e.Button == MouseButtons.Left)
            {
                if (!System.Threading.Thread.CurrentPrincipal.IsInRole("Full"))
                    return;

                HolidayClipboardData data = CopyToObject();
                if (data.Holidays.Count > 0)
                    this.DoDragDrop(CopyToObject(), DragDropEffects.Copy | DragDropEffects.Move);
            }
		}

		/// <summary>
		/// Only holiday data is handled. When bit 8 of KeyState is set the drop shows as a copy,
		/// otherwise as a move. Any other data leaves Effect unchanged.
		/// </summary>
		protected override void OnDragOver(DragEventArgs drgevent)
		{
			base.OnDragOver(drgevent);
			if (!drgevent.Data.GetDataPresent(HolidayClipboardData.GetClipboardType()))
				return;

			if ((drgevent.KeyState & 8) == 8)
			{
				drgevent.Effect = DragDropEffects.Copy;
			}
			else
			{
				drgevent.Effect = DragDropEffects.Move;
			}

		}

		/// <summary>
		/// Turns the same KeyState test into the cut mark, so InsertObject either keeps or removes
		/// the source holidays.
		/// </summary>
		protected override void OnDragDrop(DragEventArgs drgevent)
		{
			base.OnDragDrop(drgevent);
			if (!drgevent.Data.GetDataPresent(HolidayClipboardData.GetClipboardType()))
				return;

			HolidayClipboardData data = (HolidayClipboardData)drgevent.Data.GetData(HolidayClipboardData.GetClipboardType());

			if ((drgevent.KeyState & 8) == 8)
			{
				data.MarkedAsCut = false;
			}
			else
			{
				data.MarkedAsCut = true;
			}

			InsertObject(data);
		}

		/// <summary>
		/// Opens the holiday dialog for the district with no holiday to edit. On OK, adds a tagged
		/// row for the result, using currentYear for its date.
		/// </summary>
		public void AddHoliday(object sender, EventArgs e)
		{
			HolidayForm form = new HolidayForm(this.district, null);
			form.ShowDialog(this.Parent);
			if (form.DialogResult == DialogResult.OK)
			{
				IOfficialHoliday holiday = form.ResultHoliday;
				ListViewItem item = new ListViewItem(new string[] 
                    { holiday.GetDate(currentYear).ToShortDateString(), holiday.Name, 
                        HolidayReader.GetRegisteredString("Holidays", this.FixName(holiday.GetType().Name)), 
                        holiday.ValidationInformation });
				item.Tag = holiday;
				this.Items.Add(item);
				this.HasChanged = true;
			}
		}

		/// <summary>
		/// Works on the first selected row. A grey inherited row only gets a message with its name.
		/// On OK, every column and the Tag are rewritten in place from the dialog result.
		/// </summary>
		void EditHoliday(object sender, EventArgs e)
		{
			if (this.SelectedItems[0].Tag == null)
			{
				String message = String.Format(reader.GetRegisteredString(this, ((Resources)Resources.NoDistrictHoliday).ToString()),
					this.SelectedItems[0].SubItems[1].Text);
				MessageBox.Show(this, message, Application.ProductName);
				return;
			}
			HolidayForm form = new HolidayForm(this.district, (IOfficialHoliday)this.SelectedItems[0].Tag);
			form.ShowDialog(this.Parent);
			if (form.DialogResult == DialogResult.OK)
			{
				IOfficialHoliday holiday = form.ResultHoliday;
				ListViewItem item = this.SelectedItems[0];
				item.Text = holiday.GetDate(currentYear).ToShortDateString();
				item.SubItems[1].Text = holiday.Name;
                item.SubItems[2].Text = HolidayReader.GetRegisteredString("Holidays", this.FixName(holiday.GetType().Name));
				item.SubItems[3].Text = holiday.ValidationInformation;
				item.Tag = holiday;
				this.HasChanged = true;
			}
		}

		/// <summary>
		/// Asks once for each selected row and removes the confirmed ones from both the district
		/// and the list. Inherited rows get a message and are skipped. For example, three selected
		/// rows with one grey give one message and two questions.
		/// </summary>
		public void RemoveHoliday(object sender, EventArgs e)
		{
			if (this.SelectedItems.Count == 0)
				return;
			
			foreach (ListViewItem item in this.SelectedItems)
			{
				if (item.Tag == null)
				{
					String message = String.Format(reader.GetRegisteredString(this, ((Resources)Resources.NoDistrictHoliday).ToString()),
						item.SubItems[1].Text);
					MessageBox.Show(this, message, Application.ProductName);
					continue;
				}
				string question = string.Format(reader.GetRegisteredString(this, ((Resources)Resources.RemoveQuestion).ToString()),
					item.SubItems[1].Text);
				if (MessageBox.Show(this, question, Application.ProductName, MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					district.OfficialHolidays.Remove((IOfficialHoliday)item.Tag);
					item.Remove();
					this.HasChanged = true;
				}
			}
		}

		public void CutHoliday(object sender, EventArgs e)
		{
			this.CopyToClipboard(true);
		}

		public void CopyHoliday(object sender, EventArgs e)
		{
			this.CopyToClipboard(false);
		}

		public void PasteHoliday(object sender, EventArgs e)
		{
			this.InsertClipboard();
		}

		/// <summary>
		/// Strips a trailing four-letter Stub before the type name is used as a localization key,
		/// so FixedDateStub becomes FixedDate.
		/// </summary>
		private string FixName(string name)
		{
			if (name.EndsWith("Stub"))
				return name.Substring(0, name.Length - 4);
			return name;
		}
	}
}
