/*
 * Exercises the holiday editor's controls in-process. The tests build countries and holidays from
 * stubs, place a HolidayView or CountryTree on a shown Form, and drive it through its public
 * methods or, where handlers are private, through reflection. Dialogs that the view opens are
 * confirmed by a WinForms timer that presses OK on any open HolidayForm. Drag and drop is
 * simulated by DropTree, which builds the DragEventArgs a real drop would carry and calls
 * OnDragDrop. The fixture captures the synchronization context before any control is made and puts
 * it back at the end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using PrilaVia.Model.PublicHolidays;
using TellaLin.Business;
using TellaLin.HolidayEditor;
using TellaLin.Utils;
using TellaLin.Xtras;

namespace TellaLin.Facade.NUnits
{
	/// <summary>
	/// The rules of the holiday editor's jobs (`TellaLinHolidayEditor/`), on its own controls; they read the "HolidayEditor" texts.
	/// </summary>
	[TestFixture]
	public class HolidayEditorTest
	{
		/// <summary>
		/// The context that was current when the fixture started, captured before any control
		/// replaces it.
		/// </summary>
		private SynchronizationContext context;

		[TestFixtureSetUp]
		public void Initialize()
		{
			TellaLinHelper.Initialize();
			context = SynchronizationContext.Current;
		}

		/// <summary>The controls install a WinForms context, which would hold back other tests' async completions.</summary>
		[TestFixtureTearDown]
		public void RestoreContext()
		{
			SynchronizationContext.SetSynchronizationContext(context);
		}

		/// <summary>
		/// Builds a named country stub that holds the given holidays in order; with no holidays,
		/// its list stays empty.
		/// </summary>
		private static ICountry Country(string name, params IOfficialHoliday[] holidays)
		{
			ICountry country = new CountryStub { Name = name };
			country.OfficialHolidays.AddRange(holidays);
			return country;
		}

		[Test]
		public void HolidayNameMustBeDistinctWithinItsRegion()
		{
			FixHolidayStub christmas = new FixHolidayStub { Name = "Christmas", Day = 25, Month = 12 };
			ICountry country = Country("A", christmas);
			// Guid.Empty stands for a holiday not yet saved, so any holiday of that name in the
			// country counts as a clash. Passing the existing holiday's own Id leaves it out of
			// the search.
			Assert.IsNotNull(HolidayView.FindDistinctHolidayWithName(country, "Christmas", Guid.Empty), "a new holiday of that name is refused");
			Assert.IsNull(HolidayView.FindDistinctHolidayWithName(country, "Christmas", christmas.Id), "the edited holiday keeps its name");
		}

		[Test]
		public void YearBoxShowsTheDatesOfThatYear()
		{
			// Easter is valid every year. The fixed holiday's ValidUntilYear of 2025 is inclusive,
			// so it is listed in 2025 but not in 2026.
			ICountry country = Country("A", new EasterDayStub { Name = "Easter" }, new FixHolidayStub { Name = "Old", Day = 1, Month = 5, ValidUntilYear = 2025 });
			HolidayView view = new HolidayView("HolidayEditor");
			view.SetHolidayList(country, null, 2025);
			Assert.AreEqual(2, view.Items.Count);
			view.SetHolidayList(country, null, 2026);
			Assert.AreEqual(1, view.Items.Count, "a holiday valid until 2025 is left out");
			// The list shows dates, not names: Easter Sunday 2026 falls on 5 April, written in the
			// current culture's short date format.
			Assert.AreEqual(new DateTime(2026, 4, 5).ToShortDateString(), view.Items[0].Text);
		}

		[Test]
		public void AddedOrEditedHolidayIsListedInTheYearOnDisplay()
		{
			int year = DateTime.Today.Year - 1;
			ICountry country = Country("A");
			using (Form form = new Form())
			using (System.Windows.Forms.Timer ok = new System.Windows.Forms.Timer { Interval = 200 })
			{
				HolidayView view = new HolidayView("HolidayEditor");
				form.Controls.Add(view);
				form.Show();
				view.SetHolidayList(country, null, year);
				// HolidayForm reads its texts under the exe's name, "HolidayEditor" in the program; the runner's name reads those.
				Hashtable readers = (Hashtable)typeof(PrilaVia.Windows.Localization).GetField("readerHash", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(PrilaVia.Windows.Localization.Singleton);
				readers[Path.GetFileNameWithoutExtension(Application.ExecutablePath)] = PrilaVia.Windows.Localization.Singleton.GetReader("HolidayEditor");
				// The tick presses OK on every open HolidayForm, so AddHoliday and the reflected
				// EditHoliday, which open one, return without a user. A 200 ms WinForms timer
				// fires only while a message loop pumps, as it does while such a form is open.
				ok.Tick += delegate
				{
					// OpenForms is copied first, because a form closing inside the loop changes
					// the live collection.
					foreach (Form open in new ArrayList(Application.OpenForms))
						if (open is HolidayForm)
							open.GetType().GetMethod("okButton_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(open, new object[] { null, EventArgs.Empty });
				};
				ok.Start();
				view.AddHoliday(null, EventArgs.Empty);
				// The added holiday is the country's first, and the view's first row shows its
				// date for the year on display.
				Assert.AreEqual(country.OfficialHolidays[0].GetDate(year).ToShortDateString(), view.Items[0].Text, "added");
				// The list is reloaded and its first row selected, so EditHoliday acts on that
				// holiday.
				view.SetHolidayList(country, null, year);
				view.Items[0].Selected = true;
				typeof(HolidayView).GetMethod("EditHoliday", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { null, EventArgs.Empty });
				Assert.AreEqual(country.OfficialHolidays[0].GetDate(year).ToShortDateString(), view.Items[0].Text, "edited");
			}
		}

		[Test]
		public void DragMovesHolidaysOrCopiesThemWithCtrl()
		{
			ICountry from = Country("A", new FixHolidayStub { Name = "X", Day = 1, Month = 5 });
			ICountry to = Country("B");
			using (Form form = new Form())
			{
				DropTree tree = new DropTree { Dock = DockStyle.Fill };
				form.Controls.Add(tree);
				form.Show();
				// Both countries sit under the tree's first root node, which is where
				// DropTree.Drop looks for the target.
				tree.SetCountries(null, new List<ICountry> { from, to });

				// Key state 0 means no modifier, so the holiday moves: A loses it, B gains it, and
				// the tree reports a change.
				tree.Drop(from, to, 0);
				Assert.AreEqual(0, from.OfficialHolidays.Count, "moved");
				Assert.AreEqual("X", to.OfficialHolidays[0].Name);
				Assert.IsTrue(tree.HasChanged, "a drop is a change to save");

				// Key state 8 is the Ctrl bit, so X is copied back to A and B keeps its own X.
				tree.Drop(to, from, 8);
				Assert.AreEqual(1, to.OfficialHolidays.Count, "copied with Ctrl (key state 8)");
				Assert.AreEqual("X", from.OfficialHolidays[0].Name);

				// B's X is moved onto A, which already holds an X; B's count staying at 1 shows
				// the move was refused.
				tree.Drop(to, from, 0);
				Assert.AreEqual(1, to.OfficialHolidays.Count, "a move onto a holiday of the same name keeps it");
			}
		}

		[Test]
		public void CutHolidaysArePastedIntoAnotherRegionAsAChange()
		{
			ICountry from = Country("A", new FixHolidayStub { Name = "X", Day = 1, Month = 5 }, new FixHolidayStub { Name = "Y", Day = 2, Month = 5 });
			ICountry to = Country("B", new FixHolidayStub { Name = "X", Day = 3, Month = 5 });
			using (Form form = new Form())
			{
				HolidayView view = new HolidayView("HolidayEditor");
				form.Controls.Add(view);
				form.Show();
				// Every row of A, both X and Y, is selected before the cut.
				view.SetHolidayList(from, null, 2026);
				foreach (ListViewItem item in view.Items)
					item.Selected = true;
				view.CutHoliday(null, EventArgs.Empty);
				view.SetHolidayList(to, null, 2026);
				// B already has an X, so only Y is taken over; A keeps its X, and B ends with its
				// own X and the pasted Y.
				view.PasteHoliday(null, EventArgs.Empty);
				CollectionAssert.AreEquivalent(new[] { "X" }, from.OfficialHolidays.ConvertAll(h => h.Name), "X stays, as B has an X");
				CollectionAssert.AreEquivalent(new[] { "X", "Y" }, to.OfficialHolidays.ConvertAll(h => h.Name));
				Assert.IsTrue(view.HasChanged, "a paste is a change to save");
			}
		}

		[Test]
		public void DoubleClickWithNoRegionSelectedOpensNothing()
		{
			using (CountryTree tree = new CountryTree("HolidayEditor"))
			{
				tree.SetCountries(null, new List<ICountry> { Country("A") });
				tree.SelectedNode = null;
				// The test passes as long as the handler returns without throwing on a null
				// SelectedNode.
				typeof(CountryTree).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tree, new object[] { EventArgs.Empty });
			}
		}

		[Test]
		public void ImportReplacesCountriesOfTheSameNameAndAddsNewOnes()
		{
			using (CountryTree tree = new CountryTree("HolidayEditor"))
			{
				tree.SetCountries(null, new List<ICountry> { Country("A"), Country("B") });
				ICountry newA = Country("A", new EasterDayStub { Name = "Easter" });
				// Merge puts the imported A in place of the old one by name, keeps B and adds C.
				// Contains checks that the very object newA is in the tree.
				tree.Merge(new List<ICountry> { newA, Country("C") });
				List<ICountry> countries = tree.GetCountries();
				CollectionAssert.AreEquivalent(new[] { "A", "B", "C" }, countries.ConvertAll(c => c.Name));
				Assert.Contains(newA, countries);
			}
		}

		[Test]
		public void ClosingTheDatabaseLeavesAUserWithoutFullRights()
		{
			IPrincipal before = Thread.CurrentPrincipal;
			try
			{
				// A new connection and the logon name "nobody" must not yield the "Full" role. The
				// thread principal is restored in finally, so later tests keep theirs.
				ApplicationHelper.InitTellaLinPrincipal(Factory.DatabaseProvider.CreateConnection(), "nobody");
				Assert.IsFalse(Thread.CurrentPrincipal.IsInRole("Full"));
			}
			finally
			{
				Thread.CurrentPrincipal = before;
			}
		}

		/// <summary>Drops the source's holidays on the target's node, as a drag from the holiday list does.</summary>
		private class DropTree : CountryTree
		{
			public DropTree()
				: base("HolidayEditor")
			{
			}

			/// <summary>
			/// The target must be a country directly under the first root node; if no node has it
			/// as Tag, node stays null and reading Bounds throws. The drop point is 2 pixels inside
			/// the node's top-left corner, converted to screen coordinates because DragEventArgs
			/// carries screen positions. The payload holds a copy of the source's holiday list
			/// together with the source itself.
			/// </summary>
			public void Drop(IDistrict source, IDistrict target, int keyState)
			{
				TreeNode node = null;
				foreach (TreeNode country in Nodes[0].Nodes)
				{
					if (country.Tag == target)
						node = country;
				}
				Point point = PointToScreen(new Point(node.Bounds.X + 2, node.Bounds.Y + 2));
				HolidayClipboardData data = new HolidayClipboardData(new List<IOfficialHoliday>(source.OfficialHolidays), source);
				OnDragDrop(new DragEventArgs(new DataObject(data), keyState, point.X, point.Y, DragDropEffects.All, DragDropEffects.None));
			}
		}
	}
}
