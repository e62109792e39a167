/*
 * Manages user profiles: a role tree on the left filters a list of users on the right, and
 * context-menu commands, clipboard actions and drag and drop act on the selected users. Choosing a
 * role node sets the rights filter in userSearch. OnUpdateUserList then queries the user and
 * license services, joins both results into the users list, and fills userView from it. Cut, copy,
 * paste and drop all end in CopyPasteUsers, which saves each user with the rights held in
 * userSearch at that moment. Initialize must run, through the Load event, before the role nodes
 * exist for the handlers to compare against.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using PrilaVia.Windows;

using TellaLin.Business;
using TellaLin.Business.Client;
using TellaLin.CommonDialogs;
using TellaLin.CommonDialogs.Core;
using TellaLin.Dao;
using TellaLin.Dao.Core;
using TellaLin.Dao.Licensing;
using TellaLin.Dao.Settings;
using TellaLin.Dao.Users;
using TellaLin.Flow.AddUserProfile;
using TellaLin.Profiles.Menu;
using TellaLin.UIDataModel.Clipboard;
using TellaLin.UIDataModel.Grids;
using TellaLin.UIDataModel.Licensing;
using TellaLin.UIDataModel.Settings;
using TellaLin.Utils;

namespace TellaLin.Profiles.Content
{
    /// <summary>
    /// Content der Rollenverwaltung
    /// </summary>
    public partial class ProfilesContent : TellaLinControl
    {
        /// <summary>
        /// Keys passed to Reader.GetRegisteredString and to the question and information dialogs to
        /// obtain localized texts for nodes, column headers and messages.
        /// </summary>
        private enum Resources
        {
            RolesRoot,

            LogonName,
            UserName,
            Password,
            Rights,
            Employment,

            SelfEmployed,
            Employed,

            DeleteProfilesPhysical,
            DeleteProfilPhysical,
            FileNotFound,

            TpClientLicense,
            Licensed
        }

        /// <summary>
        /// Executable name looked up next to the running application's own executable and started
        /// by OnStartTellaLin.
        /// </summary>
        private const string TP_CLIENT = "TpClientGui.exe";
        
        #region Initialize

        /// <summary>
        /// Initialisiert eine neue Instanz der UI Klasse Content
        /// </summary>
        public ProfilesContent()
        {
            // This constructor does not call controlState.Initialize, unlike the connection-taking
            // one below.
            InitializeComponent();
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der UI Klasse Content
        /// </summary>
        public ProfilesContent(ITellaLinConnection connectionParameter)
            : base(connectionParameter)
        {
            InitializeComponent();
            // Runs after InitializeComponent, so every control keyed there through SetControlKey
            // already exists when the extender is initialized.
            controlState.Initialize(this);
        }

        /// <summary>
        /// Shared filter: its Rights value selects which users the searches return, where null
        /// means all users. CopyPasteUsers also reads it as the target role, so a drop or paste
        /// saves users with the rights of the node last chosen.
        /// </summary>
        private readonly IUserSearch userSearch = new UserSearchStub();
        /// <summary>
        /// Created in Initialize; the selection and drop handlers identify the role by comparing
        /// these references.
        /// </summary>
        private TreeNode roleRoot;
        private TreeNode adminNode;
        private TreeNode fullNode;
        private TreeNode editNode;
        private TreeNode viewNode;
        private TreeNode noneNode;

        /// <summary>
        /// Rebuilds the tree and the columns at runtime. Clearing first removes the designer's
        /// placeholder node and keeps repeated calls from adding duplicates.
        /// </summary>
        private void Initialize()
        {
            if (DesignMode)
                return;

            roleTree.Nodes.Clear();

            roleRoot = roleTree.Nodes.Add(Reader.GetRegisteredString(this, Resources.RolesRoot));
            adminNode = roleRoot.Nodes.Add("Admin", Reader.GetRegisteredString(this, UserRights.Admin));
            fullNode = roleRoot.Nodes.Add("Full", Reader.GetRegisteredString(this, UserRights.Full));
            editNode = roleRoot.Nodes.Add("Edit", Reader.GetRegisteredString(this, UserRights.Edit));
            viewNode = roleRoot.Nodes.Add("View", Reader.GetRegisteredString(this, UserRights.View));
            noneNode = roleRoot.Nodes.Add("None", Reader.GetRegisteredString(this, UserRights.None));
            roleTree.ExpandAll();
            // Selecting the root raises AfterSelect with a null rights filter, which performs the
            // first load of all users.
            roleTree.SelectedNode = roleRoot;

            userView.Columns.Clear();
            // Headers are added in the same order as the sub-items written by AddToView and the
            // column indexes checked in OnSort: logon, password, name, rights, employment and
            // license.
            userView.Columns.Add(Reader.GetRegisteredString(this, Resources.LogonName)).Width = 160;
            userView.Columns.Add(Reader.GetRegisteredString(this, Resources.Password)).Width = 100;
            userView.Columns.Add(Reader.GetRegisteredString(this, Resources.UserName)).Width = 160;
            userView.Columns.Add(Reader.GetRegisteredString(this, Resources.Rights)).Width = 100;
            userView.Columns.Add(Reader.GetRegisteredString(this, Resources.Employment)).Width = 100;
            userView.Columns.Add(Reader.GetRegisteredString(this, Resources.TpClientLicense)).Width = 100;
            // Column 1 holds only the masking asterisks or nothing, so it is centred.
            userView.Columns[1].TextAlign = HorizontalAlignment.Center;
        }

        /// <summary>
        /// Maps the chosen node to a rights filter and reloads the list. The root, or any node not
        /// matched below, leaves Rights null and lists every user.
        /// </summary>
        private void OnAfterSelectTreeNode(object sender, TreeViewEventArgs e)
        {
            if ((userView.Tag == e.Node) || DesignMode)
                return;

            // While disconnected, only the view is emptied; the users field keeps whatever was
            // loaded last.
            if (!IsConnected)
            {
                userView.Items.Clear();
                return;
            }

            // Reset first, so that selecting the root clears a filter set by an earlier node.
            userSearch.Rights = null;
            if (e.Node == adminNode)
            {
                userSearch.Rights = UserRights.Admin;
            }

            if (e.Node == fullNode)
            {
                userSearch.Rights = UserRights.Full;
            }

            if (e.Node == editNode)
            {
                userSearch.Rights = UserRights.Edit;
            }

            if (e.Node == viewNode)
            {
                userSearch.Rights = UserRights.View;
            }

            if (e.Node == noneNode)
            {
                userSearch.Rights = UserRights.None;
            }

            OnUpdateUserList(sender);
        }

        /// <summary>
        /// Fügt das Profil in die ListView mit den Mitarbeiterprofilen hinzu
        /// </summary>
        /// <param name="user">Das hinzuzufügende UserProfil</param>
        private void AddToView(UserWithLicenseInfo user)
        {
            // The item key is the user id as a string, which SelectedUsers matches through
            // SelectedItems.ContainsKey. The Tag holds the Guid that SelectedUserId and
            // SelectedUserIds read back.
            var item = userView.Items.Add(user.UserId.ToString(), user.LogonName, string.Empty);
            item.Tag = user.UserId;
            // The hash itself is never shown; a user with any stored hash shows "*****", and a
            // user with a null or empty hash shows nothing.
            item.SubItems.Add(string.IsNullOrEmpty(user.Md5PassHash) ? string.Empty : "*****");
            item.SubItems.Add(user.UserName);
            item.SubItems.Add(Reader.GetRegisteredString(this, user.Rights));
            item.SubItems.Add(user.SelfEmployed ? Reader.GetRegisteredString(this, Resources.SelfEmployed) : Reader.GetRegisteredString(this, Resources.Employed));
            // The license column is filled only when the user's license map contains the TellaLin
            // client application key.
            item.SubItems.Add(user.Licenses.ContainsKey(TpProducts.ApplicationKey) ? Reader.GetRegisteredString(this, Resources.Licensed) : string.Empty);
        }

        /// <summary>
        /// Controlevent Load, initialisiert Rollenbaum und Spalten
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            // The designer wires this to Load, so the tree and columns are built once the control
            // is loading rather than in the constructor.
            Initialize();
        }

        #endregion

        /// <summary>
        /// One direction is shared by all columns and is flipped before each sort. The first click
        /// on any column therefore sorts descending (1 becomes -1), the next click ascending.
        /// Switching to another column continues from the current sign and does not start over.
        /// </summary>
        private int sortDirection = 1;

        /// <summary>
        /// Sortiert die aktuell eingelesenen Personen
        /// </summary>
        private void OnSort(object sender, ColumnClickEventArgs e)
        {
            // Nothing has been loaded yet, so there is nothing to sort.
            if (users == null)
                return;

            // Each comparer multiplies its result by this sign; -1 reverses the natural order.
            sortDirection *= -1;

            if (e.Column == 0)
            {
                users.Sort((uc1, uc2) => uc1.LogonName.CompareTo(uc2.LogonName) * sortDirection);
            }

            if (e.Column == 1)
            {
                // The password column is ordered by the raw hash strings, not by the masked text
                // shown.
                users.Sort((uc1, uc2) => string.Compare(uc1.Md5PassHash, uc2.Md5PassHash) * sortDirection);
            }

            if (e.Column == 2)
            {
                users.Sort((uc1, uc2) => string.Compare(uc1.UserName, uc2.UserName) * sortDirection);
            }

            if (e.Column == 3)
            {
                users.Sort((uc1, uc2) => uc1.Rights.CompareTo(uc2.Rights) * sortDirection);
            }

            if (e.Column == 4)
            {
                // Bool ordering puts false before true, so an ascending sort lists employed users
                // before self-employed ones.
                users.Sort((uc1, uc2) => uc1.SelfEmployed.CompareTo(uc2.SelfEmployed) * sortDirection);
            }

            if (e.Column == 5)
            {
                // Same bool ordering: in an ascending sort, users without the client license come
                // first.
                users.Sort((uc1, uc2) => uc1.Licenses.ContainsKey(TpProducts.ApplicationKey).CompareTo(uc2.Licenses.ContainsKey(TpProducts.ApplicationKey)) * sortDirection);
            }

            // Re-renders the in-memory list in its new order without querying the services again.
            userView.SuspendLayout();
            userView.Items.Clear();
            users.ForEach(AddToView);
            userView.ResumeLayout();
        }

        /// <summary>
        /// Users from the last load; it is the source for sorting and for SelectedUsers, and each
        /// call to OnUpdateUserList replaces it.
        /// </summary>
        List<UserWithLicenseInfo> users;

        /// <summary>
        /// Methode um die Ui an eventuelle Änderungen der UserProfile anzupassen
        /// </summary>
        private void OnUpdateUserList(object sender)
        {
            // A fresh empty list is created even when disconnected, so the view below ends up
            // cleared.
            users = new List<UserWithLicenseInfo>();
            if (IsConnected)
            {
                var userProfiles = Factory.UserService.SearchUsers(Connection, userSearch);
                // The license search uses the same filter as the user search, so both result sets
                // cover the same users.
                var userLicenseData = Factory.GetTpClientLicensingService(TpProducts.ApplicationKey).SearchUserLicenses(Connection, userSearch);
                userProfiles.ForEach(user =>
                                         {
                                             // Joins each profile to its license entry by id.
                                             // List.Find yields the default value when no entry
                                             // matches, and that value is passed on to
                                             // UserWithLicenseInfo.
                                             var userLicense = userLicenseData.Find(match => match.UserId == user.Id);
                                             users.Add(new UserWithLicenseInfo(user, userLicense));
                                         });
            }

            userView.SuspendLayout();
            userView.Items.Clear();
            // Records the control that caused this reload.
            userView.Tag = sender;
            users.ForEach(AddToView);
            userView.ResumeLayout();
        }

        /// <summary>
        /// Descr.: Auslesen der SelectedUser-Eigenschaft
        /// </summary>
        private Guid SelectedUserId
        {
            get
            {
                // Any selection other than exactly one item, including none or several, yields
                // Guid.Empty, so single-user commands do nothing on a multi-selection.
                if (userView.SelectedItems.Count != 1)
                    return Guid.Empty;

                return ((Guid)userView.SelectedItems[0].Tag);
            }
        }


        /// <summary>
        /// Descr.: Auslesen der SelectedUser-Eigenschaft
        /// </summary>
        private List<Guid> SelectedUserIds
        {
            get
            {
                // Collects the Guid of every selected item; with nothing selected the list is
                // empty, and the license handlers still pass it on.
                var userIds = new List<Guid>();
                foreach (ListViewItem item in userView.SelectedItems)
                {
                    userIds.Add((Guid)item.Tag);
                }
                return userIds;
            }
        }

        /// <summary>
        /// Aktualisiert den Content der UI Komponente
        /// </summary>
        public void RefreshContent()
        {
            // Reloads with the current rights filter, passing this control as the sender.
            OnUpdateUserList(this);
        }

        /// <summary>
        /// Controlevent onMouseDoubleClick. Erstellt je nah selectierung eine neues Userprofile oder editiert eine bestehenden
        /// </summary>
        private void OnMouseDoubleClick(object sender, MouseEventArgs e)
        {
            // An empty id covers both no selection and several selected items, so a double-click
            // with two rows selected opens the add wizard.
            if (SelectedUserId.IsEmpty())
            {
                OnAddUserProfile(sender, e);
            }
            else
            {
                OnEditUserProfile(sender, e);
            }
        }

        /// <summary>
        /// Editiert ein Userprofile
        /// </summary>
        public void OnEditUserProfile(object sender, EventArgs e)
        {
            // Needs a connection and exactly one selected user; the list reloads only when the
            // dialog closes with OK.
            var userId = SelectedUserId;
            if (!IsConnected || userId.IsEmpty())
                return;
            try
            {
                using (var dlg = new UserProfileDialog(Connection, userId, DateTime.Today))
                {
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        OnUpdateUserList(sender);
                    }
                }
            }
            catch (Exception ex)
            {
                ApplicationHelper.ShowException(this, null, ex);
            }
        }
        
        /// <summary>
        /// Editiert die TellaLinWatcher-Optionen eines Userprofiles
        /// </summary>
        public void OnEditWatcherSettings(object sender, EventArgs e)
        {
            // The list does not show watcher settings, so no reload follows this dialog.
            var userId = SelectedUserId;
            if (!IsConnected || userId.IsEmpty())
                return;
            try
            {
                using (var dlg = new WatcherOptionDialog(Connection, userId, false))
                {
                    dlg.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                ApplicationHelper.ShowException(this, null, ex);
            }
        }

        /// <summary>
        /// Fügt ein neues Userprofil hinzu.
        /// </summary>
        public void OnAddUserProfile(object sender, EventArgs e)
        {
            // No connection check here; the connection reaches the wizard through the dialog's
            // Tag.
            try
            {
                using (var dlg = new AssistentDialog())
                {
                    dlg.Tag = Connection;
                    // The wizard title is looked up with a plain string key rather than a member
                    // of Resources.
                    dlg.StartAssistent(new AddUserProfileControl(), Reader.GetRegisteredString(this, "AddUserProfile"));
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        OnUpdateUserList(sender);
                    }
                }
            }
            catch (Exception ex)
            {
                ApplicationHelper.ShowException(this, null, ex);
            }
        }

        /// <summary>
        /// Hohlt die Selectierten Profile als Profile ICollection
        /// </summary>
        private List<IUser> SelectedUsers
        {
            get
            {
                // Returns an empty list before the first load, so callers can simply test Count.
                if (users == null)
                    return new List<IUser>();

                // Selection is matched by the id key set in AddToView. The result follows the
                // order of the users list, so after a sort users[0] means the topmost selected
                // row, not the first one clicked.
                var selectedUsers = users.FindAll(user => userView.SelectedItems.ContainsKey(user.UserId.ToString()));
                var result = new List<IUser>();
                selectedUsers.ForEach(user => result.Add(user));
                return result;
            }
        }

        /// <summary>
        /// Descr. Gibt zurück, ob die Ctrl schgon verbunden ist
        /// </summary>
        public bool GetConnectionState(object callingCtrl)
        {
            // The argument is ignored; the result depends only on this control's connection.
            return IsConnected;
        }

        #region Drag'n Drop

        /// <summary>
        /// The context menu is not attached to userView in the designer. It appears only through
        /// this handler, on right-button release, at the cursor position relative to userView.
        /// </summary>
        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                Reader.Register(userContextMenu);
                controlState.Refresh();
                userContextMenu.Show(userView, e.X, e.Y);
                Reader.DeRegister(userContextMenu);
            }
        }

        /// <summary>
        /// While the left button is held over a non-empty selection, each mouse move starts a drag
        /// of the selected users exported with the columns from GetColumns.
        /// </summary>
        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    if (!IsConnected)
                        return;

                    var selectedUsers = SelectedUsers;
                    if (selectedUsers.Count > 0)
                    {
                        var columns = GetColumns();
                        // The data is built with the Cut command; OnDragEnter overwrites it with
                        // Copy or Cut depending on the Ctrl key.
                        var dataObject = ClientFactory.UserExportService.CreateClipboardData(columns, selectedUsers, ViewingSystem.Gregorian, ClipboardCommand.Cut);
                        userView.DoDragDrop(dataObject, DragDropEffects.Copy | DragDropEffects.Move);
                    }
                }
            }
            catch (Exception ex)
            {
                ApplicationHelper.ShowException(this, null, ex);
            }
        }

        private static List<UserColumn> GetColumns()
        {
            // Columns written to drag and clipboard data. The list differs from the view's
            // columns: it adds Contractual and leaves out password and license.
            var columns = new List<UserColumn> { UserColumn.LogonName, UserColumn.UserName, UserColumn.Contractual, UserColumn.Rights, UserColumn.Employment };
            return columns;
        }

        /// <summary>
        /// Shared by roleTree and userView. It accepts only data carrying the IUser format and
        /// records in that data whether the drop means copy or move.
        /// </summary>
        private void OnDragEnter(object sender, DragEventArgs e)
        {
            var data = e.Data;
            if (data == null)
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            if (data.GetDataPresent(typeof(IUser).FullName))
            {
                // KeyState bit 8 is the Ctrl key: holding Ctrl copies users, otherwise they are
                // moved.
                if ((e.KeyState & 8) == 8)
                {
                    e.Effect = DragDropEffects.Copy;
                    data.SetData(typeof(ClipboardCommand), ClipboardCommand.Copy);
                }
                else
                {
                    e.Effect = DragDropEffects.Move;
                    data.SetData(typeof(ClipboardCommand), ClipboardCommand.Cut);
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Wird ausgeführt aufgrund einer Ziehen und Ablegen der Treeview.
        /// </summary>
        private void OnDragDrop(object sender, DragEventArgs e)
        {
            // Handles drops on roleTree and translates the node under the cursor into the target
            // rights.
            try
            {
                var data = e.Data;
                if (data == null)
                    return;

                // The event reports screen coordinates, so they are converted to the tree's client
                // space before hit-testing.
                var clientPos = roleTree.PointToClient(new Point(e.X, e.Y));
                var hitTestInfo = roleTree.HitTest(clientPos);
                if (hitTestInfo.Node == roleRoot)
                {
                    // Dropping on the root sets no target, so CopyPasteUsers keeps each user's
                    // existing rights.
                    userSearch.Rights = null;
                }

                if (hitTestInfo.Node == adminNode)
                {
                    userSearch.Rights = UserRights.Admin;
                }

                if (hitTestInfo.Node == fullNode)
                {
                    userSearch.Rights = UserRights.Full;
                }

                if (hitTestInfo.Node == editNode)
                {
                    userSearch.Rights = UserRights.Edit;
                }

                if (hitTestInfo.Node == viewNode)
                {
                    userSearch.Rights = UserRights.View;
                }

                if (hitTestInfo.Node == noneNode)
                {
                    userSearch.Rights = UserRights.None;
                }

                // If no node was hit, Rights keeps its current filter value, and users are saved
                // with the rights of the node currently selected. Example: Ctrl-dragging a View
                // user onto the Admin node copies the user and saves the copy with Admin rights.
                var command = (ClipboardCommand)data.GetData(typeof(ClipboardCommand));
                var selectedUsers = (IList<IUser>)data.GetData(typeof(IUser));
                CopyPasteUsers(selectedUsers, command);
                // Selecting the target node shows the role the users were dropped into.
                roleTree.SelectedNode = hitTestInfo.Node;
            }
            catch (Exception ex)
            {
                ApplicationHelper.ShowException(this, null, ex);
            }
            finally
            {
                // Runs even after a failure, so users already saved before an exception still
                // appear.
                OnUpdateUserList(sender);
            }
        }

        #endregion

        #region Menu

        /// <summary>
        /// Löscht den oder die Selectierten Mitarbeiterprofile
        /// </summary>
        public void OnDeleteUserProfiles(object sender, EventArgs e)
        {
            try
            {
                // Nullable .Value throws when no identity or principal is set; the catch below
                // reports that, and no deletion happens.
                var userProfile = ApplicationHelper.Identity.Value;
                var userLogon = ApplicationHelper.Principal.Value;

                // Rows are resolved to user objects here, so the id checks and the deletion run on
                // the loaded profiles.
                var profiles = SelectedUsers;
                if (profiles.Count == 0)
                    return;

                IUser profile;
                if (profiles.Count == 1)
                {
                    profile = profiles[0];
                    DeleteSingleUserProfile(profile, userProfile, userLogon);
                }
                else
                {
                    DeleteMultipleUserProfiles(profiles, userProfile, userLogon);
                }
            }
            catch (Exception ex)
            {
                ApplicationHelper.ShowException(this, null, ex);
            }
            // Outside the try, so the list reloads whether the deletion succeeded, was declined or
            // failed.
            OnUpdateUserList(sender);
        }

        /// <summary>
        /// Löscht das Profil und die
        /// referenzierten UserLogons
        /// Dabei wird auf Physisch oder Logisch gefragt
        /// </summary>
        /// <param name="profile">Mitarbeiterprofil</param>
        /// <param name="currentUserId">ID des Mitabeiterprofils</param>
        /// <param name="currentLogonId">ID des Logonprofils</param>
        private void DeleteSingleUserProfile(IUser profile, Guid currentUserId, Guid currentLogonId)
        {
            // The logged-on user's own profile and logon are never offered for deletion; the
            // method returns without asking.
            if (profile == null)
                return;

            if (profile.UserId == currentUserId)
                return;

            if (profile.UserId == currentLogonId)
                return;

            // Only a Yes answer deletes, and the deletion is physical; any other answer leaves the
            // profile untouched.
            if (ApplicationHelper.ShowQuestion(this, Reader, Resources.DeleteProfilPhysical, profile.SaveAsName) == DialogResult.Yes)
            {
                Factory.UserService.DeleteUser(Connection, profile.UserId, DeleteMode.Physical);
            }
        }

        /// <summary>
        /// Löscht die Userprofile und die
        /// referenzierten UserLogons
        /// Dabei wird auf Physisch oder Logisch gefragt
        /// </summary>
        /// <param name="userLogons">Userprofile</param>
        /// <param name="currentUserId">ID des Userprofils</param>
        /// <param name="currentLogonId">ID des Logonprofils</param>
        private void DeleteMultipleUserProfiles(List<IUser> userLogons, Guid currentUserId, Guid currentLogonId)
        {
            // One confirmation covers the whole selection. The current user is then skipped
            // without notice, and each deletion has its own try block so one failure does not stop
            // the rest.
            if (ApplicationHelper.ShowQuestion(this, Reader, Resources.DeleteProfilesPhysical) != DialogResult.Yes)
                return;

            foreach (var userLogon in userLogons)
            {
                try
                {
                    if (userLogon == null)
                        continue;

                    if (userLogon.UserId == currentUserId)
                        continue;

                    if (userLogon.UserId == currentLogonId)
                        continue;

                    Factory.UserService.DeleteUser(Connection, userLogon.UserId, DeleteMode.Physical);
                }
                catch (Exception ex)
                {
                    ApplicationHelper.ShowException(this, null, ex);
                }
            }
        }

        /// <summary>
        /// Fügt ein Userprofile auf der Payload des Clipboards hinzu
        /// </summary>
        public void OnPasteUserProfiles(object sender, EventArgs e)
        {
            // Pastes into the role of the currently selected node, because CopyPasteUsers takes
            // its target rights from userSearch, which that selection set.
            try
            {
                var data = Clipboard.GetDataObject();
                // Clipboard content without the IUser format is ignored; the finally block still
                // reloads the list.
                if (data == null || !data.GetDataPresent(typeof(IUser).FullName))
                    return;

                var command = (ClipboardCommand)data.GetData(typeof(ClipboardCommand));
                var selectedUsers = (IList<IUser>)data.GetData(typeof(IUser));
                CopyPasteUsers(selectedUsers, command);
            }
            catch (Exception ex)
            {
                ApplicationHelper.ShowException(this, null, ex);
            }
            finally
            {
                OnUpdateUserList(sender);
            }
        }

        /// <summary>
        /// Kopiert die Selectierten Benutzer
        /// </summary>
        /// <param name="selectedUsers">Selectierte Benutzer</param>
        /// <param name="command">Befehl des Clipboard, also "Kopieren", "Ausschneiden" etc.</param>
        private void CopyPasteUsers(IEnumerable<IUser> selectedUsers, ClipboardCommand command)
        {
            // Processes users one by one with no rollback, so an exception partway through leaves
            // the users already saved in place.
            foreach (var selectedUser in selectedUsers)
            {
                IUser user;
                switch (command)
                {
                    case ClipboardCommand.Cut:
                        // Cut loads the existing user, so saving it updates that same record; this
                        // is how users move between roles.
                        user = Factory.UserService.LoadUser(Connection, selectedUser.UserId);
                        break;
                    case ClipboardCommand.Copy:
                        // Copy asks the service for a copy of the user, and saving it stores a
                        // separate record.
                        user = Factory.UserService.CopyUser(Connection, selectedUser.UserId);
                        break;
                    default:
                        // Only Cut and Copy are valid; any other command throws, and the calling
                        // handler reports it.
                        throw new ArgumentOutOfRangeException();
                }

                // A user whose Id equals the current principal is not saved, so a drop or paste
                // changes nothing for that profile.
                if (user.Id != ApplicationHelper.Principal)
                {
                    // A null target, as set by the root node, keeps the user's own rights.
                    user.Rights = userSearch.Rights ?? user.Rights;
                    Factory.UserService.SaveUser(Connection, user);
                }

            }
        }

        /// <summary>
        /// Places the selected users on the clipboard with the Copy command.
        /// </summary>
        public void OnCopyUserProfiles(object sender, EventArgs e)
        {
            try
            {
                var user = SelectedUsers;
                if (user.Count == 0)
                    return;

                foreach (ListViewItem selectedUserItem in userView.Items)
                {
                    // Resets every row to regular style, removing italic marks left by an earlier
                    // cut.
                    selectedUserItem.Font = new Font(selectedUserItem.Font.FontFamily.Name, selectedUserItem.Font.SizeInPoints, FontStyle.Regular);
                }

                var columns = GetColumns();
                var dataObject = ClientFactory.UserExportService.CreateClipboardData(columns, user, ViewingSystem.Gregorian, ClipboardCommand.Copy);
                // Passing true keeps the data on the clipboard after this application exits.
                Clipboard.SetDataObject(dataObject, true);
            }
            catch (Exception ex)
            {
                ApplicationHelper.ShowException(this, null, ex);
            }
        }

        /// <summary>
        /// Like copy, but with the Cut command, so a later paste moves the users instead of
        /// duplicating them.
        /// </summary>
        public void OnCutUserProfiles(object sender, EventArgs e)
        {
            try
            {
                var user = SelectedUsers;
                if (user.Count == 0)
                    return;

                foreach (ListViewItem item in userView.Items)
                {
                    // Selected rows turn italic and all others regular, marking which users a
                    // paste will move.
                    item.Font = new Font(item.Font.FontFamily.Name, item.Font.SizeInPoints, item.Selected ? FontStyle.Italic : FontStyle.Regular);
                }

                var columns = GetColumns();
                var dataObject = ClientFactory.UserExportService.CreateClipboardData(columns, user, ViewingSystem.Gregorian, ClipboardCommand.Cut);
                Clipboard.SetDataObject(dataObject, true);
            }
            catch (Exception ex)
            {
                ApplicationHelper.ShowException(this, null, ex);
            }
        }

        /// <summary>
        /// Starts the TellaLin client for the first selected user in the order of the users list;
        /// other selected users are ignored.
        /// </summary>
        public void OnStartTellaLin(object sender, EventArgs e)
        {
            try
            {
                var users = SelectedUsers;
                if (users.Count == 0)
                    return;
                
                var path = Path.GetDirectoryName(Application.ExecutablePath);
                if (File.Exists(Path.Combine(path, TP_CLIENT)))
                {
                    // Embedded quotes are escaped so the name stays inside the quoted argument; a
                    // null name becomes empty. Example: a logon of a"b yields /identity="a\"b".
                    var logonName = (users[0].LogonName ?? string.Empty).Replace("\"", "\\\"");
                    // The file name is relative, so the working directory is set to the folder
                    // where the file was found.
                    var proc = new Process { StartInfo = { FileName = TP_CLIENT, WorkingDirectory = path, Arguments = "/identity=\"" + logonName + "\"" } };
                    proc.Start();
                }
                else
                {
                    // The message receives the executable name and the folder that was searched.
                    ApplicationHelper.ShowInformation(this, Reader, Resources.FileNotFound, TP_CLIENT, path);
                }
            }
            catch (Exception ex)
            {
                ApplicationHelper.ShowException(this, null, ex);
            }
        }

        /// <summary>
        /// Opens the month-locking dialog for the first selected user; there is no connection check
        /// here, unlike edit and rename.
        /// </summary>
        public void OnLockMonths(object sender, EventArgs e)
        {
            try
            {
                var users = SelectedUsers;
                if (users.Count == 0)
                    return;

                using (var dlg = new SummaryLockingDialog(Connection, users[0].UserId))
                {
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        RefreshContent();
                    }
                }
            }
            catch (Exception ex)
            {
                ApplicationHelper.ShowException(this, null, ex);
            }
        }

        /// <summary>
        /// Works only with exactly one selected user; an empty id, from zero or several selected,
        /// returns before any dialog opens.
        /// </summary>
        public void OnEditResetPassword(object sender, EventArgs e)
        {
            try
            {
                var userId = SelectedUserId;
                if (userId.IsEmpty())
                    return;
                
                using (var dlg = new ResetPasswordDialog(Connection, userId))
                {
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
						RefreshContent();
                    }
                }
            }
            catch (Exception ex)
            {
                ApplicationHelper.ShowException(this, null, ex);
            }
        }

		/// <summary>
		/// Registers the client license for every selected user, and the selection may be empty.
		/// The finally block refreshes so the license column reflects the actual state even after a
		/// failure.
		/// </summary>
		public void OnAddLicense(object sender, EventArgs e)
		{
			try
			{
				Factory.GetTpClientLicensingService(TpProducts.ApplicationKey).RegisterUsers(Connection, SelectedUserIds);
			}
			catch (Exception ex)
			{
				ApplicationHelper.ShowException(this, null, ex);
			}
			finally
			{
				RefreshContent();
			}
		}

		/// <summary>
		/// Counterpart of OnAddLicense: removes the client license from every selected user and
		/// always refreshes afterwards.
		/// </summary>
		public void OnRemoveLicense(object sender, EventArgs e)
		{
			try
			{
				Factory.GetTpClientLicensingService(TpProducts.ApplicationKey).UnregisterUsers(Connection, SelectedUserIds);
			}
			catch (Exception ex)
			{
				ApplicationHelper.ShowException(this, null, ex);
			}
			finally
			{
				RefreshContent();
			}
		}

        /// <summary>
        /// Needs a connection and exactly one selected user; the list reloads only when the rename
        /// dialog returns OK.
        /// </summary>
        public void OnRenameUserProfile(object sender, EventArgs e)
        {
            try
            {
                var userId = SelectedUserId;
                if (!IsConnected || userId.IsEmpty())
                    return;

                using (var dlg = new RenameUserProfile(Connection, userId))
                {
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        RefreshContent();
                    }
                }
            }
            catch (Exception ex)
            {
                ApplicationHelper.ShowException(this, null, ex);
            }
        }

        #endregion
    }
}
