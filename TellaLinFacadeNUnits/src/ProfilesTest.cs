/*
 * Drives Profiles' dialogs, its assistant page, its content and its main form against the test
 * database. Private controls and handlers are reached by reflection through Get and Call. Each
 * test checks what a job saved by loading it back through the factory services. Every
 * ProfilesContent made through Content is disposed after each test, and users are deleted by
 * logon-name pattern. Tests that change shared state, such as profile settings, UI culture or the
 * thread principal, save it first and restore it in finally.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Security.Principal;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using TellaLin.Business;
using TellaLin.Business.Client;
using TellaLin.Dao;
using TellaLin.Dao.Settings;
using TellaLin.Dao.TimeEntries;
using TellaLin.Dao.Users;
using TellaLin.Flow.AddUserProfile;
using TellaLin.Locale;
using TellaLin.Profiles.Content;
using TellaLin.Profiles.Menu;
using TellaLin.Profiles.Menu.Extras;
using TellaLin.UIDataModel.Clipboard;
using TellaLin.UIDataModel.Grids;
using TellaLin.UIDataModel.Settings;
using TellaLin.Utils;
using TellaLin.Xtras;

namespace TellaLin.Facade.NUnits
{
    /// <summary>
    /// The rules of Profiles' jobs (`TellaLinProfiles/`) on its own dialogs and content, on the test database; users made here are
    /// named "profiles..." and removed afterwards.
    /// </summary>
    [TestFixture]
    public class ProfilesTest
    {
        private readonly ITellaLinConnection connection = TestDatabaseProvider.DatabaseConnection;
        /// <summary>
        /// Every content built by Content, kept here until DisposeContents releases it.
        /// </summary>
        private readonly List<ProfilesContent> contents = new List<ProfilesContent>();

        [TestFixtureSetUp]
        public void Initialize()
        {
            TellaLinHelper.Initialize();
        }

        /// <summary>
        /// The controls made here install Windows Forms' synchronization context on the test thread, where nothing pumps
        /// its messages: asynchronous completions of later tests (WebClient's) would wait for it for ever.
        /// </summary>
        [TestFixtureTearDown]
        public void LeaveTheWindowsFormsContext()
        {
            SynchronizationContext.SetSynchronizationContext(null);
        }

        /// <summary>The contents made here hold windows (handles) until they are disposed.</summary>
        [TearDown]
        public void DisposeContents()
        {
            contents.ForEach(content => content.Dispose());
            contents.Clear();
        }

        [TearDown]
        public void DeleteUsers()
        {
            // The pattern "profiles*" matches every user these tests make, including the copy
            // "profilesDrag (2)".
            foreach (IUser user in Factory.UserService.SearchUsers(connection, new UserSearchStub { LogonName = "profiles*" }))
                Factory.UserService.DeleteUser(connection, user.Id);
        }

        /// <summary>
        /// Creates a user with that logon name and saves it, returning the saved user.
        /// </summary>
        private IUser NewUser(string logonName)
        {
            return Factory.UserService.SaveUser(connection, Factory.UserService.CreateUser(connection, logonName));
        }

        private IUser Load(Guid userId)
        {
            return Factory.UserService.LoadUser(connection, userId);
        }

        /// <summary>
        /// Reads a private instance field of the target's runtime type; a private field of a base
        /// class is not found this way. A wrong name gives null from GetField, and GetValue then
        /// throws.
        /// </summary>
        private static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        private static object Call(object target, string method, params object[] args)
        {
            // DeclaredOnly limits the search to the target's own runtime type, so an inherited
            // method is not found; instance and static methods both match. A null result throws on
            // Invoke.
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly).Invoke(target, args);
        }

        private static void Ok(Form dialog)
        {
            // OnOk is called the way a click handler is, with a null sender; the assertion then
            // requires that the dialog accepted and set OK.
            Call(dialog, "OnOk", null, EventArgs.Empty);
            Assert.AreEqual(DialogResult.OK, dialog.DialogResult);
        }

        /// <summary>The content with the roles and the "TellaLinProfiles" texts, as Profiles shows it.</summary>
        private ProfilesContent Content()
        {
            ProfilesContent content = new ProfilesContent(connection);
            object localize = typeof(LocalizedControl).GetField("localize", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(content);
            // The content's localizer is pointed at the "TellaLinProfiles" reader before
            // CreateControl creates its handles. The content is then registered for disposal after
            // the test.
            localize.GetType().GetProperty("Reader").SetValue(localize, PrilaVia.Windows.Localization.Singleton.GetReader("TellaLinProfiles"), null);
            content.CreateControl();
            contents.Add(content);
            return content;
        }

        private static void Select(ProfilesContent content, string role, params IUser[] users)
        {
            // role names a private TreeNode field, such as "viewNode" or "roleRoot", and the
            // tree's select handler is called with that node. Each user's row, keyed by the user's
            // Id string, is then selected.
            Call(content, "OnAfterSelectTreeNode", null, new TreeViewEventArgs(Get<TreeNode>(content, role)));
            foreach (IUser user in users)
                Get<ListView>(content, "userView").Items[user.Id.ToString()].Selected = true;
        }

        [Test]
        public void NewUsersGetTheRoleSetInOptions()
        {
            // The current profile settings are kept so that the finally block can restore them.
            ITpProfileSettings settings = Factory.ConfigurationProvider.LoadTpProfileSettings(connection);
            try
            {
                using (TpProfilesOptionsDialog dialog = new TpProfilesOptionsDialog(connection))
                {
                    dialog.Show();
                    // Index 3 is the default-rights entry that the final assertion expects to give
                    // new users View.
                    Get<ComboBox>(dialog, "cboDefaultRights").SelectedIndex = 3;
                    Ok(dialog);
                }
                AddUserProfileControl page = new AddUserProfileControl { Tag = connection };
                Get<TextBox>(page, "txtLogonName").Text = "profilesNew";
                // NextStep returning null means the assistant ends on this page, after which the
                // new user is found by logon name.
                Assert.IsNull(page.NextStep(), "the assistant closes");
                Assert.AreEqual(UserRights.View, Load(Factory.UserService.EvaluateUserId(connection, "profilesNew")).Rights);
            }
            finally
            {
                Factory.ConfigurationProvider.SaveTpProfileSettings(connection, settings);
            }
        }

        [Test]
        public void RenameSavesTheNewLogonName()
        {
            IUser user = NewUser("profilesOld");
            using (RenameUserProfile dialog = new RenameUserProfile(connection, user.Id))
            {
                Get<TextBox>(dialog, "txtLogonName").Text = "profilesRenamed";
                Ok(dialog);
            }
            Assert.AreEqual("profilesRenamed", Load(user.Id).LogonName);
        }

        [Test]
        public void ResetPasswordSetsItOrRemovesItWhenEmpty()
        {
            IUser user = NewUser("profilesPassword");
            foreach (string password in new[] { "secret", "" })
            {
                using (ResetPasswordDialog dialog = new ResetPasswordDialog(connection, user.Id))
                {
                    // Both boxes get the same text, so the repeat check agrees.
                    Get<TextBox>(dialog, "txtPassword").Text = Get<TextBox>(dialog, "txtRepeat").Text = password;
                    Ok(dialog);
                }
                // A non-empty password is stored as its AraCrypt.Md5Crypt hash; the empty one
                // clears the hash to null.
                Assert.AreEqual(password == "" ? null : AraCrypt.Md5Crypt.ComputeHash(password), Load(user.Id).Md5PassHash);
            }
        }

        [Test]
        public void ProfileSavesTheHoursOfTheWorkModelValidThatDay()
        {
            IUser user = NewUser("profilesHours");
            using (UserProfileDialog dialog = new UserProfileDialog(connection, user.Id, DateTime.Today))
            {
                dialog.Show();
                // Element 4 of numDays is the field that Friday's WorkTime reads back.
                Get<NumericUpDown[]>(dialog, "numDays")[4].Value = 6;
                Ok(dialog);
            }
            IWorkModel model = Factory.WorkModelService.GetWorkModel(connection, user.Id, DateTime.Today);
            Assert.AreEqual(6, model.Friday.WorkTime);
            // 37.5 is four days at 8 hours plus Friday's 6 hours less a half-hour break, that is
            // 32 + 5.5.
            Assert.AreEqual(4 * 8 + 5.5, model.HoursPerWeek, "net of the half-hour breaks");
        }

        /// <summary>The dialog after logon and the automatic recording are one setting: choosing one leaves the other.</summary>
        [Test]
        public void WatcherSettingsAreSavedForTheUserAsTheDialogShowsThem()
        {
            IUser user = NewUser("profilesWatcher");
            using (WatcherOptionDialog dialog = new WatcherOptionDialog(connection, user.Id, false))
            {
                dialog.Show();
                Control showDialog = Get<Control>(dialog, "chkShowDialogAfterLogon"), automatic = Get<Control>(dialog, "chkAutomaticStartEndLogging");
                // Checked is set through reflection because both boxes are only read as Control.
                PropertyInfo tick = showDialog.GetType().GetProperty("Checked");
                tick.SetValue(showDialog, true, null);
                // Ticking the automatic recording after the dialog after logon leaves only the
                // automatic box checked, and that is what gets saved.
                tick.SetValue(automatic, true, null);
                Assert.IsFalse((bool)tick.GetValue(showDialog, null), "choosing the automatic recording leaves the dialog after logon");
                Ok(dialog);
            }
            Assert.IsTrue(Factory.ConfigurationProvider.LoadNorneRexSettings(connection, user.Id).AutomaticStartEndLogging);
        }

        [Test]
        public void LockMonthsLocksUpToTheChosenPastMonth()
        {
            IUser user = NewUser("profilesLock");
            // This is the first of the previous month. On the 17th, AddDays(-16) gives the 1st of
            // this month and AddMonths(-1) the 1st of the month before.
            DateTime month = DateTime.Today.AddDays(1 - DateTime.Today.Day).AddMonths(-1);
            // Gives that month a two-hour entry on its 10th at 08:00.
            ITimeEntry entry = Factory.TimeEntryService.CreateNewTimeEntry(connection, user.Id, month.AddDays(9).AddHours(8));
            entry.LogoffTime = entry.LogonTime.AddHours(2);
            TimeEntrySaveResult result;
            entry = Factory.TimeEntryService.SaveTimeEntry(connection, entry, out result);
            foreach (int choice in new[] { 1, 0 })
            {
                using (SummaryLockingDialog dialog = new SummaryLockingDialog(connection, user.Id))
                {
                    dialog.Show();
                    Get<ComboBox>(dialog, "cboLockUpTo").SelectedIndex = choice;
                    Ok(dialog);
                }
                // Choice 1 must leave that month locked and choice 0 must unlock it again, as
                // IsSummaryLocked reports.
                Assert.AreEqual(choice == 1, Factory.SummaryService.IsSummaryLocked(connection, user.Id, month.Month, month.Year));
            }
            Factory.TimeEntryService.DeleteTimeEntry(connection, entry.Id);
        }

        [Test]
        public void RoleListsItsUsersWithLicenceAndSortsUsersWithoutName()
        {
            IUser user = NewUser("profilesRole");
            // Both users get View, so the view role lists them; only the first is licensed below.
            foreach (IUser viewer in new[] { user, NewUser("profilesRole2") })
            {
                viewer.Rights = UserRights.View;
                Factory.UserService.SaveUser(connection, viewer);
            }
            ProfilesContent content = Content();
            Select(content, "viewNode", user);
            content.OnAddLicense(null, EventArgs.Empty);
            ListViewItem item = Get<ListView>(content, "userView").Items[user.Id.ToString()];
            // SubItems[3] shows the role and SubItems[5] the licence, which is empty once the
            // licence is removed.
            Assert.AreEqual("View", item.SubItems[3].Text);
            Assert.AreEqual("Licensed", item.SubItems[5].Text);
            // The sort on column 2 runs over both viewers; the user is then selected again before
            // the licence is removed.
            Call(content, "OnSort", null, new ColumnClickEventArgs(2));
            Select(content, "viewNode", user);
            content.OnRemoveLicense(null, EventArgs.Empty);
            Assert.AreEqual("", Get<ListView>(content, "userView").Items[user.Id.ToString()].SubItems[5].Text);
        }

        /// <summary>Edit → Copy gives the role of each level in English and German, whichever of its names the runtime prints.</summary>
        [Test]
        public void CopyGivesTheRoleOfEachLevel()
        {
            CultureInfo before = Thread.CurrentThread.CurrentUICulture;
            try
            {
                foreach (string[] texts in new[] { new[] { "en-GB", "No rights", "View", "Edit", "Full access", "Administrator" },
                                                   new[] { "de-DE", "Keine Rechte", "Ansehen", "Bearbeiten", "Vollzugriff", "Administrator" } })
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(texts[0]);
                    UserExportService export = new UserExportService();
                    foreach (UserRights rights in new[] { UserRights.None, UserRights.View, UserRights.Edit, UserRights.Full, UserRights.Admin })
                        Assert.AreEqual(texts[(int)rights + 2], export.ExportToLine(new List<UserColumn> { UserColumn.Rights }, new UserStub { Rights = rights }, ViewingSystem.Gregorian)[0]);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = before;
            }
        }

        /// <summary>The HTML that Edit → Copy gives counts its offsets in bytes, so a name with umlauts ends where it says.</summary>
        [Test]
        public void CopiedHtmlOffsetsCountBytes()
        {
            IDataObject data = ClientFactory.UserExportService.CreateClipboardData(new List<UserColumn> { UserColumn.LogonName }, new List<IUser> { new UserStub { LogonName = "Jürgen Müller" } }, ViewingSystem.Gregorian, ClipboardCommand.Copy);
            // CF_HTML header offsets count bytes. "Jürgen Müller" has two umlauts of two UTF-8
            // bytes each, so a character count would be 2 short. The bytes from EndFragment's
            // offset must begin with the end marker.
            byte[] html = ((MemoryStream)data.GetData(DataFormats.Html)).ToArray();
            int end = int.Parse(Regex.Match(Encoding.UTF8.GetString(html), @"EndFragment:(\d+)").Groups[1].Value);
            StringAssert.StartsWith("<!--EndFragment", Encoding.UTF8.GetString(html, end, html.Length - end));
        }

        [Test]
        public void DragOrPasteCopiesWithCtrlAndMovesWithout()
        {
            IUser user = NewUser("profilesDrag");
            ProfilesContent content = Content();
            // Setting Rights to View on the search shows the View role, which is where the paste
            // lands.
            Get<IUserSearch>(content, "userSearch").Rights = UserRights.View;
            List<UserColumn> columns = (List<UserColumn>)Call(content, "GetColumns");
            IDataObject data = ClientFactory.UserExportService.CreateClipboardData(columns, new List<IUser> { user }, ViewingSystem.Gregorian, ClipboardCommand.Cut);
            foreach (int keyState in new[] { 8, 0 })
            {
                // Ctrl (8) comes first: OnDragEnter sees the key state before CopyPasteUsers runs.
                // With Ctrl, the original keeps Edit and a copy named "profilesDrag (2)" is added
                // in View; with 0, the original itself moves to View.
                Call(content, "OnDragEnter", null, new DragEventArgs(data, keyState, 0, 0, DragDropEffects.All, DragDropEffects.None));
                Call(content, "CopyPasteUsers", data.GetData(typeof(IUser)), data.GetData(typeof(ClipboardCommand)));
                Assert.AreEqual(keyState == 8 ? UserRights.Edit : UserRights.View, Load(user.Id).Rights);
            }
            Assert.AreEqual(UserRights.View, Load(Factory.UserService.EvaluateUserId(connection, "profilesDrag (2)")).Rights, "the copy");
        }

        /// <summary>The mapping shipped beside the programs (CtrlState.ini) has the Edit items follow GetConnectionState.</summary>
        [Test]
        public void EditItemsAreEnabledOnlyWithADatabase()
        {
            using (TellaLin.Profiles.MainForm form = new TellaLin.Profiles.MainForm())
            {
                // A new connection has no database, so Edit, Add starts disabled while File, Exit
                // stays enabled.
                form.Connection = Factory.DatabaseProvider.CreateConnection();
                form.Initialize();
                Assert.IsFalse(Get<ToolStripMenuItem>(form, "menuEditAdd").Enabled, "no database");
                Assert.IsTrue(Get<ToolStripMenuItem>(form, "fileExit").Enabled);
                form.Connection = connection;
                // After the test connection is set, RefreshControlState re-evaluates the menu
                // items' enabled state.
                Call(form, "RefreshControlState");
                Assert.IsTrue(Get<ToolStripMenuItem>(form, "menuEditAdd").Enabled);
            }
        }

        [Test]
        public void DeleteSkipsTheCurrentUser()
        {
            IUser user = NewUser("profilesSelf");
            IPrincipal before = Thread.CurrentPrincipal;
            try
            {
                // The thread principal is made for this user, so the content treats them as the
                // current user.
                ApplicationHelper.InitTellaLinPrincipal(connection, user);
                ProfilesContent content = Content();
                Select(content, "roleRoot", user);
                content.OnDeleteUserProfiles(null, EventArgs.Empty);
                // The current user, selected under the root node, must still load after the
                // delete.
                Assert.IsNotNull(Load(user.Id));
            }
            finally
            {
                Thread.CurrentPrincipal = before;
            }
        }
    }
}
