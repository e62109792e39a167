/*
 * Hosts the user profile manager, whose menus and tool bar forward commands to a ProfilesContent
 * control. The constructor builds the controls and, outside design mode, picks up a default
 * connection and embeds the content; the caller must then call Initialize, which prepares
 * controlState and runs InitialLoad. InitialLoad and OnFileOpen go through InitializeContext,
 * which sets the principal, checks the database and license, may ask for a password and requires
 * the Admin role. Every refresh hands the shared Connection to the content, and load or open
 * failures fall back to a fresh connection or the previous connection string before showing the
 * exception.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using PrilaVia.IO;
using TellaLin.Business.Client;
using static TellaLin.Business.Factory;
using TellaLin.CommonDialogs;
using TellaLin.CommonDialogs.Core;
using TellaLin.Dao.Core;
using TellaLin.Dao.Users;
using TellaLin.Interfaces.Core;
using TellaLin.Interfaces.LicensingService;
using TellaLin.Profiles.Content;
using TellaLin.Profiles.Menu.Extras;
using TellaLin.UIDataModel.Settings;
using TellaLin.Utils;
using TellaLin.Xtras;
using CtrlState;
using TellaLin.Profiles.Properties;


#endregion

namespace TellaLin.Profiles
{
  /// <summary>
  /// This form provides the user interface for managing user profiles.
  /// </summary>
  public class MainForm : TellaLinForm
  {
    #region ProfilesContent

    /// <summary>
    /// Stays null until SetProfilesContent creates it, which is why every forwarding handler tests
    /// it before use.
    /// </summary>
    private TellaLin.Profiles.Content.ProfilesContent profilesContent;

    public TellaLin.Profiles.Content.ProfilesContent ProfilesContent
    {
      get { return profilesContent; }
      set { profilesContent = value; }
    }

    #endregion

    #region c'tor

    /// <summary>
    /// Constructor.
    /// </summary>
    public MainForm()
    {
      // Assigned before the design-mode return so that ParseParameters still has an object to work
      // on when the designer builds the form.
      commandLine = new CommandLine();

      InitializeComponent();

      /*EN Special attention about this code segment and the designer code:
       * 
       * The IF statement is very important for the windows forms designer.
       * The reason why all the codes statements (behind code) are inside the IF is that the
       * windows forms designer serializes (programming sense) the control statments in
       * InitializeComponent.
       * If you call ApplicationHandler (et.al.) within the constructor using the windows forms
       * designer, the client configuration will be changed, and future events will change the application
       * definition inside the visual studio.
       */
      if (DesignMode)
        return;

      InitializeParameters ();

      // Must run before SetProfilesContent, because the content is constructed with whatever
      // Connection holds at that moment.
      InitializeDefaultConnection ();

      // Creates and docks the content once; a later call from InitializeContext finds it already
      // set and only ensures it is in the panel.
      SetProfilesContent ();
    }

    #endregion

    private readonly CommandLine commandLine;

    private void InitializeParameters()
    {
    }

    private void InitializeDefaultConnection()
    {
      // A null or empty default connection ends the method early, so no password prompt or
      // availability check is made and IsConnected decides what later steps do.
      Connection = ClientFactory.TpClientGuiProvider.GetDefaultConnection();
      if (Connection == null || Connection.IsEmpty)
        return;

      // Web access connections ask for the web service password first, so the availability check
      // below runs with credentials in place.
      if (Connection.TpDatabaseType == TpDatabaseType.WebAccess)
      {
        using (var webDialog = new QueryWebServicePasswordDialog(Connection))
          webDialog.ShowDialog (this);
      }

      // If the availability check throws, Connection is replaced by a newly created one and only a
      // warning is logged, so the constructor itself does not fail on an unreachable database.
      try
      {
        DatabaseProvider.IsDatabaseAvailable(Connection);
      }
      catch (Exception exc)
      {
        Connection = DatabaseProvider.CreateConnection();
        Business.Factory.TechLogService.LogWarning (GetType(), "No connection, ", exc.Message);
      }
    }

    public void ParseParameters (string[] args)
    {
      commandLine.ParseParameters (args);
    }

    /// <summary>
    /// controlState.Initialize has to come first because InitialLoad ends with RefreshControlState,
    /// which calls controlState.Refresh.
    /// </summary>
    public void Initialize()
    {
      controlState.Initialize(this);
      InitialLoad();
    }

    //EN Do some work on startup to initialize the form state
    private void InitialLoad()
    {
      // Any failure in InitializeContext, including the rights exception, is handled by switching
      // to a new connection, rebuilding the principal for it, refreshing the content and showing
      // the error; the finally block updates label and control state on both paths.
      try
      {
        InitializeContext();
      }
      catch (Exception exc)
      {
        Connection = DatabaseProvider.CreateConnection();
        ApplicationHelper.InitTellaLinPrincipal (Connection, ClientFactory.TpClientGuiProvider.GetLogonName(Connection));
        RefreshContent();
        ApplicationHelper.ShowException (this, null, exc);
      }
      finally
      {
        SetApplicationLabel();
        RefreshControlState();
      }
    }

    /// <summary>
    /// Runs the steps in a fixed order: principal, database check, license, optional password, then
    /// the role test. Without a connection it returns at once and changes nothing.
    /// </summary>
    private void InitializeContext()
    {
      if (!IsConnected)
        return;

      ApplicationHelper.InitTellaLinPrincipal(Connection, ClientFactory.TpClientGuiProvider.GetLogonName(Connection));

      DatabaseProvider.IsDatabaseValid (Connection);

      TellaLinHelper.CheckLicense(this, Connection, ApplicationHelper.Principal.Value,
        GetTpClientLicensingService(TpProducts.ApplicationKey), UserRights.Nothing);

      // The dialog only appears when a password is assigned; if the user does not confirm it with
      // OK, DowngradePrincipal is called with UserRights.AllRights.
      using (var dialog = new QueryPasswordDialog(Connection, ApplicationHelper.Principal.Value))
      {
        if (dialog.IsPasswordAssigned)
        {
          if (dialog.ShowDialog (this) != DialogResult.OK)
            ApplicationHelper.DowngradePrincipal(UserRights.AllRights);
        }
      }

      // Tests the thread's current principal for the Admin role; otherwise a
      // NoSufficientRightsException carrying Exit and ManageUsers is thrown, which InitialLoad and
      // OnFileOpen catch and show.
      if (System.Threading.Thread.CurrentPrincipal.IsInRole("Admin"))
      {
        SetProfilesContent();
      }
      else
        throw new NoSufficientRightsException(NoSufficientRightsException.WhatDoDo.Exit, UserRights.ManageUsers);
    }

    private void OnFileExit(object sender, EventArgs e)
    {
      try
      {
        this.Close();
      }
      catch (Exception exc)
      {
        ApplicationHelper.ShowException (this, null, exc);
      }
    }

    /// <summary>
    /// The current connection string is saved first. On failure it is written back into whatever
    /// object Connection then refers to, and the principal is rebuilt for that connection before
    /// the error is shown.
    /// </summary>
    private void OnFileOpen(object sender, EventArgs e)
    {
      var prevConnection = Connection.ConnectionString;
      try
      {
        Connection = TellaLinHelper.EstablishNewConnection(this, Connection);
        InitializeContext();
        // Runs only after InitializeContext succeeds, so the content is reloaded with the new
        // connection only when the rights checks have passed.
        RefreshContent();
      }
      catch (Exception exc)
      {
        Connection.ConnectionString = prevConnection;
        ApplicationHelper.InitTellaLinPrincipal (Connection, ClientFactory.TpClientGuiProvider.GetLogonName(Connection));
        ApplicationHelper.ShowException (this, null, exc);
      }
      finally
      {
        SetApplicationLabel();
        RefreshControlState();
      }
    }

    private void OnHelpAbout(object sender, EventArgs e)
    {
      try
      {
        using (var aboutDlg = new InfoDialog())
        {
          aboutDlg.ShowDialog (this);
        }
      }
      catch (Exception exc)
      {
        ApplicationHelper.ShowException (this, null, exc);
      }
    }

    private void RefreshControlState()
    {
      controlState.Refresh();
    }

    /// <summary>
    /// callingCtrl is not read; the result depends only on IsConnected.
    /// </summary>
    public bool GetConnectionState(object callingCtrl)
    {
      return IsConnected;
    }

    private void OnLoad(object sender, EventArgs e)
    {
      SetApplicationLabel();
      RefreshControlState();
    }

    /// <summary>
    /// Pushes the current Connection into the content before reloading it, so the content always
    /// works on the form's latest connection; ProfilesContent must already exist.
    /// </summary>
    private void RefreshContent()
    {
      ProfilesContent.Connection = Connection;
      ProfilesContent.RefreshContent();
    }

    /// <summary>
    /// Creates the content lazily, then swaps it into the content panel only if it is not already
    /// there. SuspendLayout and ResumeLayout sit in try and finally so layout resumes even if the
    /// swap throws.
    /// </summary>
    private void SetProfilesContent()
    {
      if (ProfilesContent == null)
      {
        ProfilesContent = new TellaLin.Profiles.Content.ProfilesContent(Connection);
        ProfilesContent.Dock = DockStyle.Fill;

        // Registers the new control under the key "ProfilesContent" so controlState can include it
        // like the controls set up in InitializeComponent.
        controlState.SetControlKey(ProfilesContent, "ProfilesContent");
      }

      try
      {
        SuspendLayout();
        if (content != ProfilesContent)
        {
          if (content != null)
            toolStripContainer.ContentPanel.Controls.Remove(content);

          content = ProfilesContent;
          toolStripContainer.ContentPanel.Controls.Add(content);

          // Control state is refreshed only when the panel content actually changed.
          RefreshControlState();
        }
      }
      finally
      {
        ResumeLayout();
      }
    }

    /// <summary>
    /// This and the following edit handlers share one guard: without a connection, or before
    /// profilesContent exists, they do nothing; otherwise they pass sender and event arguments on
    /// unchanged.
    /// </summary>
    private void OnAddUserProfile(object sender, EventArgs e)
    {
      if (!IsConnected || profilesContent == null)
        return;
      profilesContent.OnAddUserProfile(sender, e);
    }

    private void OnEditUserProfile(object sender, EventArgs e)
    {
      if (!IsConnected || profilesContent == null)
        return;
      profilesContent.OnEditUserProfile(sender, e);
    }

    private void OnEditWatcherSettings(object sender, EventArgs e)
    {
      if (!IsConnected || profilesContent == null)
        return;
      profilesContent.OnEditWatcherSettings(sender, e);
    }

    private void OnEditResetPassword(object sender, EventArgs e)
    {
      if (!IsConnected || profilesContent == null)
        return;
      profilesContent.OnEditResetPassword(sender, e);
    }

    private void OnDeleteUserProfile(object sender, EventArgs e)
    {
      if (!IsConnected || profilesContent == null)
        return;
      profilesContent.OnDeleteUserProfiles(sender, e);
    }

    private void OnPasteUserProfiles(object sender, EventArgs e)
    {
      if (!IsConnected || profilesContent == null)
        return;
      profilesContent.OnPasteUserProfiles(sender, e);
    }

    private void OnCopyUserProfiles(object sender, EventArgs e)
    {
      if (!IsConnected || profilesContent == null)
        return;
      profilesContent.OnCopyUserProfiles(sender, e);
    }

    private void OnCutUserProfiles(object sender, EventArgs e)
    {
      if (!IsConnected || profilesContent == null)
        return;
      profilesContent.OnCutUserProfiles(sender, e);
    }

    private void OnStartTellaLin(object sender, EventArgs e)
    {
      if (!IsConnected || profilesContent == null)
        return;
      profilesContent.OnStartTellaLin(sender, e);
    }

      private void OnLockMonths(object sender, EventArgs e)
      {
          if (!IsConnected || profilesContent == null)
              return;
          profilesContent.OnLockMonths(sender, e);
      }

    /// <summary>
    /// The content is reloaded only when the options dialog closes with OK.
    /// </summary>
    private void OnExtrasOptions(object sender, EventArgs e)
    {
      try
      {
        using (var dlg = new TpProfilesOptionsDialog (Connection))
        {
          if (dlg.ShowDialog (this) == DialogResult.OK)
            RefreshContent();
        }
      }
      catch (Exception exc)
      {
        ApplicationHelper.ShowException (this, null, exc);
      }
    }

    /// <summary>
    /// Unlike Options, the content is reloaded after the license dialog closes whatever its result,
    /// since that dialog returns no result to test.
    /// </summary>
    private void OnExtrasLicenses(object sender, EventArgs e)
    {
      try
      {
        using (ApplicationLicenseDialog licDlg = new ApplicationLicenseDialog(Connection, ApplicationHelper.Principal.Value))
        {
          licDlg.ShowDialog(this);
          RefreshContent();
        }
      }
      catch (Exception exc)
      {
        ApplicationHelper.ShowException(this, null, exc);
      }
    }

    public void OnEditAddLicense(object sender, EventArgs e)
    {
      if (!IsConnected || profilesContent == null)
        return;
      profilesContent.OnAddLicense(sender, e);
    }

    public void OnEditRemoveLicense(object sender, EventArgs e)
    {
      if (!IsConnected || profilesContent == null)
        return;
      profilesContent.OnRemoveLicense(sender, e);
    }

    private void OnEditRename(object sender, EventArgs e)
    {
      if (!IsConnected || profilesContent == null)
        return;
      profilesContent.OnRenameUserProfile(sender, e);
    }

    /// <summary>
    /// components may be null, hence the check before disposing it; controls added to Controls are
    /// disposed by the base class.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
          components.Dispose();
      }

      base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out the form and gives every control a key in controlState under the Section
    /// "MainForm". Several menu items and tool bar buttons share a handler, for example fileOpen
    /// and fileOpenToolStrip both call OnFileOpen, so a change to a handler affects both entry
    /// points.
    /// </summary>
    private void InitializeComponent()
    {
      var resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
      this.statusStrip = new System.Windows.Forms.StatusStrip();
      this.menuStrip = new System.Windows.Forms.MenuStrip();
      this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
      this.fileOpen = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
      this.fileExit = new System.Windows.Forms.ToolStripMenuItem();
      this.menuEdit = new System.Windows.Forms.ToolStripMenuItem();
      this.menuEditAdd = new System.Windows.Forms.ToolStripMenuItem();
      this.menuEditRename = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.menuEditResetPassword = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
      this.menuEditEdit = new System.Windows.Forms.ToolStripMenuItem();
      this.menuEditWatcherSettings = new System.Windows.Forms.ToolStripMenuItem();
      this.menuEditLockMonths = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
      this.menuEditAddLicense = new System.Windows.Forms.ToolStripMenuItem();
      this.menuEditRemoveLicense = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
      this.menuEditCut = new System.Windows.Forms.ToolStripMenuItem();
      this.menuEditCopy = new System.Windows.Forms.ToolStripMenuItem();
      this.menuEditPaste = new System.Windows.Forms.ToolStripMenuItem();
      this.menuEditDelete = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
      this.menuEditStartTellaLin = new System.Windows.Forms.ToolStripMenuItem();
      this.menuExtras = new System.Windows.Forms.ToolStripMenuItem();
      this.menuExtrasOptions = new System.Windows.Forms.ToolStripMenuItem();
      this.menuExtrasLicenses = new System.Windows.Forms.ToolStripMenuItem();
      this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
      this.helpAbout = new System.Windows.Forms.ToolStripMenuItem();
      this.controlState = new CtrlState.ControlStateExtender();
      this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
      this.toolStrip1 = new System.Windows.Forms.ToolStrip();
      this.fileOpenToolStrip = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.editCreateNewToolStrip = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.editCutToolStrip = new System.Windows.Forms.ToolStripButton();
      this.editCopyToolStrip = new System.Windows.Forms.ToolStripButton();
      this.editPasteToolStrip = new System.Windows.Forms.ToolStripButton();
      this.editDeleteToolStrip = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
      this.editEditEntryToolStrip = new System.Windows.Forms.ToolStripButton();
      this.editWatcherSettingsToolStrip = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.editStartTellaLinToolStrip = new System.Windows.Forms.ToolStripButton();
      this.menuStrip.SuspendLayout();
      this.toolStripContainer.TopToolStripPanel.SuspendLayout();
      this.toolStripContainer.SuspendLayout();
      this.toolStrip1.SuspendLayout();
      this.SuspendLayout();
      // 
      // statusStrip
      // 
      this.controlState.SetControlKey(this.statusStrip, "statusStrip");
      this.statusStrip.Location = new System.Drawing.Point(0, 314);
      this.statusStrip.Name = "statusStrip";
      this.statusStrip.Size = new System.Drawing.Size(611, 22);
      this.statusStrip.TabIndex = 4;
      // 
      // menuStrip
      // 
      this.controlState.SetControlKey(this.menuStrip, "menuStrip");
      this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile,
            this.menuEdit,
            this.menuExtras,
            this.menuHelp});
      this.menuStrip.Location = new System.Drawing.Point(0, 0);
      this.menuStrip.Name = "menuStrip";
      this.menuStrip.Size = new System.Drawing.Size(611, 24);
      this.menuStrip.TabIndex = 3;
      // 
      // menuFile
      // 
      this.controlState.SetControlKey(this.menuFile, "menuFile");
      this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileOpen,
            this.toolStripMenuItem2,
            this.fileExit});
      this.menuFile.Name = "menuFile";
      this.menuFile.Size = new System.Drawing.Size(37, 20);
      this.menuFile.Text = "&File";
      // 
      // fileOpen
      // 
      this.controlState.SetControlKey(this.fileOpen, "fileOpen");
      this.fileOpen.Image = global::TellaLin.Profiles.Properties.Resources.openHS;
      this.fileOpen.Name = "fileOpen";
      this.fileOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
      this.fileOpen.Size = new System.Drawing.Size(161, 22);
      this.fileOpen.Text = "Open  ...";
      this.fileOpen.Click += new System.EventHandler(this.OnFileOpen);
      // 
      // toolStripMenuItem2
      // 
      this.controlState.SetControlKey(this.toolStripMenuItem2, "toolStripMenuItem2");
      this.toolStripMenuItem2.Name = "toolStripMenuItem2";
      this.toolStripMenuItem2.Size = new System.Drawing.Size(158, 6);
      // 
      // fileExit
      // 
      this.controlState.SetControlKey(this.fileExit, "fileExit");
      this.fileExit.Name = "fileExit";
      this.fileExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
      this.fileExit.Size = new System.Drawing.Size(161, 22);
      this.fileExit.Text = "&Exit";
      this.fileExit.Click += new System.EventHandler(this.OnFileExit);
      // 
      // menuEdit
      // 
      this.controlState.SetControlKey(this.menuEdit, "menuEdit");
      this.menuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuEditAdd,
            this.menuEditRename,
            this.toolStripSeparator3,
            this.menuEditResetPassword,
            this.toolStripSeparator7,
            this.menuEditEdit,
            this.menuEditWatcherSettings,
            this.menuEditLockMonths,
            this.toolStripSeparator8,
            this.menuEditAddLicense,
            this.menuEditRemoveLicense,
            this.toolStripMenuItem1,
            this.menuEditCut,
            this.menuEditCopy,
            this.menuEditPaste,
            this.menuEditDelete,
            this.toolStripSeparator5,
            this.menuEditStartTellaLin});
      this.menuEdit.Name = "menuEdit";
      this.menuEdit.Size = new System.Drawing.Size(39, 20);
      this.menuEdit.Text = "&Edit";
      // 
      // menuEditAdd
      // 
      this.controlState.SetControlKey(this.menuEditAdd, "menuEditAdd");
      this.menuEditAdd.Image = global::TellaLin.Profiles.Properties.Resources.NewCardHS;
      this.menuEditAdd.Name = "menuEditAdd";
      this.menuEditAdd.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
      this.menuEditAdd.Size = new System.Drawing.Size(262, 22);
      this.menuEditAdd.Text = "&Add ...";
      this.menuEditAdd.Click += new System.EventHandler(this.OnAddUserProfile);
      // 
      // menuEditRename
      // 
      this.controlState.SetControlKey(this.menuEditRename, "menuEditRename");
      this.menuEditRename.Name = "menuEditRename";
      this.menuEditRename.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
      this.menuEditRename.Size = new System.Drawing.Size(262, 22);
      this.menuEditRename.Text = "Rename ...";
      this.menuEditRename.Click += new System.EventHandler(this.OnEditRename);
      // 
      // toolStripSeparator3
      // 
      this.controlState.SetControlKey(this.toolStripSeparator3, "toolStripSeparator3");
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size(259, 6);
      // 
      // menuEditResetPassword
      // 
      this.controlState.SetControlKey(this.menuEditResetPassword, "menuEditResetPassword");
      this.menuEditResetPassword.Image = global::TellaLin.Profiles.Properties.Resources.keys;
      this.menuEditResetPassword.Name = "menuEditResetPassword";
      this.menuEditResetPassword.Size = new System.Drawing.Size(262, 22);
      this.menuEditResetPassword.Text = "Reset Password ...";
      this.menuEditResetPassword.Click += new System.EventHandler(this.OnEditResetPassword);
      // 
      // toolStripSeparator7
      // 
      this.controlState.SetControlKey(this.toolStripSeparator7, "toolStripSeparator7");
      this.toolStripSeparator7.Name = "toolStripSeparator7";
      this.toolStripSeparator7.Size = new System.Drawing.Size(259, 6);
      // 
      // menuEditEdit
      // 
      this.controlState.SetControlKey(this.menuEditEdit, "menuEditEdit");
      this.menuEditEdit.Image = global::TellaLin.Profiles.Properties.Resources.User;
      this.menuEditEdit.Name = "menuEditEdit";
      this.menuEditEdit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
      this.menuEditEdit.Size = new System.Drawing.Size(262, 22);
      this.menuEditEdit.Text = "&Edit ...";
      this.menuEditEdit.Click += new System.EventHandler(this.OnEditUserProfile);
      // 
      // menuEditWatcherSettings
      // 
      this.controlState.SetControlKey(this.menuEditWatcherSettings, "menuEditWatcherSettings");
      this.menuEditWatcherSettings.Image = global::TellaLin.Profiles.Properties.Resources.TellaLinWatcher;
      this.menuEditWatcherSettings.Name = "menuEditWatcherSettings";
      this.menuEditWatcherSettings.Size = new System.Drawing.Size(262, 22);
      this.menuEditWatcherSettings.Text = "Edit TellaLin Watcher Settings ...";
      this.menuEditWatcherSettings.Click += new System.EventHandler(this.OnEditWatcherSettings);
      // 
      // menuEditLockMonths
      // 
      this.controlState.SetControlKey(this.menuEditLockMonths, "menuEditLockMonths");
      this.menuEditLockMonths.Name = "menuEditLockMonths";
      this.menuEditLockMonths.Size = new System.Drawing.Size(262, 22);
      this.menuEditLockMonths.Text = "Lock Months ...";
      this.menuEditLockMonths.Click += new System.EventHandler(this.OnLockMonths);
      // 
      // toolStripSeparator8
      // 
      this.controlState.SetControlKey(this.toolStripSeparator8, "toolStripSeparator8");
      this.toolStripSeparator8.Name = "toolStripSeparator8";
      this.toolStripSeparator8.Size = new System.Drawing.Size(259, 6);
      // 
      // menuEditAddLicense
      // 
      this.controlState.SetControlKey(this.menuEditAddLicense, "menuEditAddLicense");
      this.menuEditAddLicense.Name = "menuEditAddLicense";
      this.menuEditAddLicense.Size = new System.Drawing.Size(262, 22);
      this.menuEditAddLicense.Text = "Add &License for User";
      this.menuEditAddLicense.Click += new System.EventHandler(this.OnEditAddLicense);
      // 
      // menuEditRemoveLicense
      // 
      this.controlState.SetControlKey(this.menuEditRemoveLicense, "menuEditRemoveLicense");
      this.menuEditRemoveLicense.Name = "menuEditRemoveLicense";
      this.menuEditRemoveLicense.Size = new System.Drawing.Size(262, 22);
      this.menuEditRemoveLicense.Text = "&Remove License for User";
      this.menuEditRemoveLicense.Click += new System.EventHandler(this.OnEditRemoveLicense);
      // 
      // toolStripMenuItem1
      // 
      this.controlState.SetControlKey(this.toolStripMenuItem1, "toolStripMenuItem1");
      this.toolStripMenuItem1.Name = "toolStripMenuItem1";
      this.toolStripMenuItem1.Size = new System.Drawing.Size(259, 6);
      // 
      // menuEditCut
      // 
      this.controlState.SetControlKey(this.menuEditCut, "menuEditCut");
      this.menuEditCut.Image = global::TellaLin.Profiles.Properties.Resources.CutHS;
      this.menuEditCut.Name = "menuEditCut";
      this.menuEditCut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
      this.menuEditCut.Size = new System.Drawing.Size(262, 22);
      this.menuEditCut.Text = "Cu&t";
      this.menuEditCut.Click += new System.EventHandler(this.OnCutUserProfiles);
      // 
      // menuEditCopy
      // 
      this.controlState.SetControlKey(this.menuEditCopy, "menuEditCopy");
      this.menuEditCopy.Image = global::TellaLin.Profiles.Properties.Resources.CopyHS;
      this.menuEditCopy.Name = "menuEditCopy";
      this.menuEditCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
      this.menuEditCopy.Size = new System.Drawing.Size(262, 22);
      this.menuEditCopy.Text = "&Copy";
      this.menuEditCopy.Click += new System.EventHandler(this.OnCopyUserProfiles);
      // 
      // menuEditPaste
      // 
      this.controlState.SetControlKey(this.menuEditPaste, "menuEditPaste");
      this.menuEditPaste.Image = global::TellaLin.Profiles.Properties.Resources.PasteHS;
      this.menuEditPaste.Name = "menuEditPaste";
      this.menuEditPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
      this.menuEditPaste.Size = new System.Drawing.Size(262, 22);
      this.menuEditPaste.Text = "&Paste";
      this.menuEditPaste.Click += new System.EventHandler(this.OnPasteUserProfiles);
      // 
      // menuEditDelete
      // 
      this.controlState.SetControlKey(this.menuEditDelete, "menuEditDelete");
      this.menuEditDelete.Image = global::TellaLin.Profiles.Properties.Resources.DeleteHS;
      this.menuEditDelete.Name = "menuEditDelete";
      this.menuEditDelete.ShortcutKeys = System.Windows.Forms.Keys.Delete;
      this.menuEditDelete.Size = new System.Drawing.Size(262, 22);
      this.menuEditDelete.Text = "&Delete";
      this.menuEditDelete.Click += new System.EventHandler(this.OnDeleteUserProfile);
      // 
      // toolStripSeparator5
      // 
      this.controlState.SetControlKey(this.toolStripSeparator5, "toolStripSeparator5");
      this.toolStripSeparator5.Name = "toolStripSeparator5";
      this.toolStripSeparator5.Size = new System.Drawing.Size(259, 6);
      // 
      // menuEditStartTellaLin
      // 
      this.controlState.SetControlKey(this.menuEditStartTellaLin, "menuEditStartTellaLin");
      this.menuEditStartTellaLin.Image = global::TellaLin.Profiles.Properties.Resources.TellaLin;
      this.menuEditStartTellaLin.Name = "menuEditStartTellaLin";
      this.menuEditStartTellaLin.Size = new System.Drawing.Size(262, 22);
      this.menuEditStartTellaLin.Text = "Start &TellaLin";
      this.menuEditStartTellaLin.Click += new System.EventHandler(this.OnStartTellaLin);
      // 
      // menuExtras
      // 
      this.controlState.SetControlKey(this.menuExtras, "menuExtras");
      this.menuExtras.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuExtrasOptions,
            this.menuExtrasLicenses});
      this.menuExtras.Name = "menuExtras";
      this.menuExtras.Size = new System.Drawing.Size(49, 20);
      this.menuExtras.Text = "E&xtras";
      // 
      // menuExtrasOptions
      // 
      this.controlState.SetControlKey(this.menuExtrasOptions, "menuExtrasOptions");
      this.menuExtrasOptions.Name = "menuExtrasOptions";
      this.menuExtrasOptions.Size = new System.Drawing.Size(221, 22);
      this.menuExtrasOptions.Text = "&Options ...";
      this.menuExtrasOptions.Click += new System.EventHandler(this.OnExtrasOptions);
      // 
      // menuExtrasLicenses
      // 
      this.controlState.SetControlKey(this.menuExtrasLicenses, "menuExtrasLicenses");
      this.menuExtrasLicenses.Name = "menuExtrasLicenses";
      this.menuExtrasLicenses.Size = new System.Drawing.Size(221, 22);
      this.menuExtrasLicenses.Text = "&Enter License Information ...";
      this.menuExtrasLicenses.Click += new System.EventHandler(this.OnExtrasLicenses);
      // 
      // menuHelp
      // 
      this.controlState.SetControlKey(this.menuHelp, "menuHelp");
      this.menuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpAbout});
      this.menuHelp.Name = "menuHelp";
      this.menuHelp.Size = new System.Drawing.Size(44, 20);
      this.menuHelp.Text = "Help";
      // 
      // helpAbout
      // 
      this.controlState.SetControlKey(this.helpAbout, "helpAbout");
      this.helpAbout.Name = "helpAbout";
      this.helpAbout.Size = new System.Drawing.Size(119, 22);
      this.helpAbout.Text = "&About ...";
      this.helpAbout.Click += new System.EventHandler(this.OnHelpAbout);
      // 
      // toolStripContainer
      // 
      this.controlState.Section = "MainForm";
      this.controlState.SetControlKey(this.toolStripContainer.BottomToolStripPanel, "BottomToolStripPanel");
      // 
      // toolStripContainer.ContentPanel
      // 
      this.controlState.SetControlKey(this.toolStripContainer.ContentPanel, "ContentPanel");
      this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(611, 265);
      this.controlState.SetControlKey(this.toolStripContainer, "toolStripContainer");
      this.toolStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
      this.controlState.SetControlKey(this.toolStripContainer.LeftToolStripPanel, "LeftToolStripPanel");
      this.toolStripContainer.Location = new System.Drawing.Point(0, 24);
      this.toolStripContainer.Name = "toolStripContainer";
      this.controlState.SetControlKey(this.toolStripContainer.RightToolStripPanel, "RightToolStripPanel");
      this.toolStripContainer.Size = new System.Drawing.Size(611, 290);
      this.toolStripContainer.TabIndex = 5;
      this.controlState.SetControlKey(this.toolStripContainer.TopToolStripPanel, "TopToolStripPanel");
      // 
      // toolStripContainer.TopToolStripPanel
      // 
      this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStrip1);
      // 
      // toolStrip1
      // 
      this.controlState.SetControlKey(this.toolStrip1, "toolStrip1");
      this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
      this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileOpenToolStrip,
            this.toolStripSeparator1,
            this.editCreateNewToolStrip,
            this.toolStripSeparator4,
            this.editCutToolStrip,
            this.editCopyToolStrip,
            this.editPasteToolStrip,
            this.editDeleteToolStrip,
            this.toolStripSeparator6,
            this.editEditEntryToolStrip,
            this.editWatcherSettingsToolStrip,
            this.toolStripSeparator2,
            this.editStartTellaLinToolStrip});
      this.toolStrip1.Location = new System.Drawing.Point(3, 0);
      this.toolStrip1.Name = "toolStrip1";
      this.toolStrip1.Size = new System.Drawing.Size(243, 25);
      this.toolStrip1.TabIndex = 0;
      // 
      // fileOpenToolStrip
      // 
      this.controlState.SetControlKey(this.fileOpenToolStrip, "fileOpenToolStrip");
      this.fileOpenToolStrip.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.fileOpenToolStrip.Image = global::TellaLin.Profiles.Properties.Resources.openHS;
      this.fileOpenToolStrip.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.fileOpenToolStrip.Name = "fileOpenToolStrip";
      this.fileOpenToolStrip.Size = new System.Drawing.Size(23, 22);
      this.fileOpenToolStrip.Text = "toolStripButton1";
      this.fileOpenToolStrip.Click += new System.EventHandler(this.OnFileOpen);
      // 
      // toolStripSeparator1
      // 
      this.controlState.SetControlKey(this.toolStripSeparator1, "toolStripSeparator1");
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
      // 
      // editCreateNewToolStrip
      // 
      this.controlState.SetControlKey(this.editCreateNewToolStrip, "editCreateNewToolStrip");
      this.editCreateNewToolStrip.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.editCreateNewToolStrip.Image = global::TellaLin.Profiles.Properties.Resources.NewCardHS;
      this.editCreateNewToolStrip.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.editCreateNewToolStrip.Name = "editCreateNewToolStrip";
      this.editCreateNewToolStrip.Size = new System.Drawing.Size(23, 22);
      this.editCreateNewToolStrip.Text = "Create new Entry";
      this.editCreateNewToolStrip.Click += new System.EventHandler(this.OnAddUserProfile);
      // 
      // toolStripSeparator4
      // 
      this.controlState.SetControlKey(this.toolStripSeparator4, "toolStripSeparator4");
      this.toolStripSeparator4.Name = "toolStripSeparator4";
      this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
      // 
      // editCutToolStrip
      // 
      this.controlState.SetControlKey(this.editCutToolStrip, "editCutToolStrip");
      this.editCutToolStrip.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.editCutToolStrip.Image = global::TellaLin.Profiles.Properties.Resources.CutHS;
      this.editCutToolStrip.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.editCutToolStrip.Name = "editCutToolStrip";
      this.editCutToolStrip.Size = new System.Drawing.Size(23, 22);
      this.editCutToolStrip.Text = "Cut";
      this.editCutToolStrip.Click += new System.EventHandler(this.OnCutUserProfiles);
      // 
      // editCopyToolStrip
      // 
      this.controlState.SetControlKey(this.editCopyToolStrip, "editCopyToolStrip");
      this.editCopyToolStrip.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.editCopyToolStrip.Image = global::TellaLin.Profiles.Properties.Resources.CopyHS;
      this.editCopyToolStrip.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.editCopyToolStrip.Name = "editCopyToolStrip";
      this.editCopyToolStrip.Size = new System.Drawing.Size(23, 22);
      this.editCopyToolStrip.Text = "Copy";
      this.editCopyToolStrip.Click += new System.EventHandler(this.OnCopyUserProfiles);
      // 
      // editPasteToolStrip
      // 
      this.controlState.SetControlKey(this.editPasteToolStrip, "editPasteToolStrip");
      this.editPasteToolStrip.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.editPasteToolStrip.Image = global::TellaLin.Profiles.Properties.Resources.PasteHS;
      this.editPasteToolStrip.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.editPasteToolStrip.Name = "editPasteToolStrip";
      this.editPasteToolStrip.Size = new System.Drawing.Size(23, 22);
      this.editPasteToolStrip.Text = "Paste";
      this.editPasteToolStrip.Click += new System.EventHandler(this.OnPasteUserProfiles);
      // 
      // editDeleteToolStrip
      // 
      this.controlState.SetControlKey(this.editDeleteToolStrip, "editDeleteToolStrip");
      this.editDeleteToolStrip.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.editDeleteToolStrip.Image = global::TellaLin.Profiles.Properties.Resources.DeleteHS;
      this.editDeleteToolStrip.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.editDeleteToolStrip.Name = "editDeleteToolStrip";
      this.editDeleteToolStrip.Size = new System.Drawing.Size(23, 22);
      this.editDeleteToolStrip.Text = "Delete";
      this.editDeleteToolStrip.Click += new System.EventHandler(this.OnDeleteUserProfile);
      // 
      // toolStripSeparator6
      // 
      this.controlState.SetControlKey(this.toolStripSeparator6, "toolStripSeparator6");
      this.toolStripSeparator6.Name = "toolStripSeparator6";
      this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
      // 
      // editEditEntryToolStrip
      // 
      this.controlState.SetControlKey(this.editEditEntryToolStrip, "editEditEntryToolStrip");
      this.editEditEntryToolStrip.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.editEditEntryToolStrip.Image = global::TellaLin.Profiles.Properties.Resources.User;
      this.editEditEntryToolStrip.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.editEditEntryToolStrip.Name = "editEditEntryToolStrip";
      this.editEditEntryToolStrip.Size = new System.Drawing.Size(23, 22);
      this.editEditEntryToolStrip.Text = "Edit Entry";
      this.editEditEntryToolStrip.Click += new System.EventHandler(this.OnEditUserProfile);
      // 
      // editWatcherSettingsToolStrip
      // 
      this.controlState.SetControlKey(this.editWatcherSettingsToolStrip, "editWatcherSettingsToolStrip");
      this.editWatcherSettingsToolStrip.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.editWatcherSettingsToolStrip.Image = global::TellaLin.Profiles.Properties.Resources.TellaLinWatcher;
      this.editWatcherSettingsToolStrip.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.editWatcherSettingsToolStrip.Name = "editWatcherSettingsToolStrip";
      this.editWatcherSettingsToolStrip.Size = new System.Drawing.Size(23, 22);
      this.editWatcherSettingsToolStrip.Text = "toolStripButton1";
      this.editWatcherSettingsToolStrip.Click += new System.EventHandler(this.OnEditWatcherSettings);
      // 
      // toolStripSeparator2
      // 
      this.controlState.SetControlKey(this.toolStripSeparator2, "toolStripSeparator2");
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
      // 
      // editStartTellaLinToolStrip
      // 
      this.controlState.SetControlKey(this.editStartTellaLinToolStrip, "editStartTellaLinToolStrip");
      this.editStartTellaLinToolStrip.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.editStartTellaLinToolStrip.Image = global::TellaLin.Profiles.Properties.Resources.TellaLin;
      this.editStartTellaLinToolStrip.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.editStartTellaLinToolStrip.Name = "editStartTellaLinToolStrip";
      this.editStartTellaLinToolStrip.Size = new System.Drawing.Size(23, 22);
      this.editStartTellaLinToolStrip.Text = "toolStripButton1";
      this.editStartTellaLinToolStrip.Click += new System.EventHandler(this.OnStartTellaLin);
      // 
      // MainForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(611, 336);
      this.controlState.SetControlKey(this, "TellaLinForm");
      this.Controls.Add(this.toolStripContainer);
      this.Controls.Add(this.statusStrip);
      this.Controls.Add(this.menuStrip);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "MainForm";
      this.Text = "MainForm";
      this.Load += new System.EventHandler(this.OnLoad);
      this.menuStrip.ResumeLayout(false);
      this.menuStrip.PerformLayout();
      this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
      this.toolStripContainer.TopToolStripPanel.PerformLayout();
      this.toolStripContainer.ResumeLayout(false);
      this.toolStripContainer.PerformLayout();
      this.toolStrip1.ResumeLayout(false);
      this.toolStrip1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    /// <summary>
    /// The control currently shown in the content panel; SetProfilesContent compares it with
    /// ProfilesContent so the same control is not removed and added again.
    /// </summary>
    private System.Windows.Forms.UserControl content;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.StatusStrip statusStrip;
    /// <summary>
    /// Holds the control keys registered in InitializeComponent and SetProfilesContent; Initialize
    /// must run before Refresh is used.
    /// </summary>
    private ControlStateExtender controlState;
    private System.Windows.Forms.MenuStrip menuStrip;
    private System.Windows.Forms.ToolStripMenuItem menuFile;
    private System.Windows.Forms.ToolStripMenuItem fileOpen;
    private ToolStripSeparator toolStripMenuItem2;
    private System.Windows.Forms.ToolStripMenuItem fileExit;
    private System.Windows.Forms.ToolStripMenuItem menuHelp;
    private System.Windows.Forms.ToolStripMenuItem helpAbout;
    private System.Windows.Forms.ToolStripContainer toolStripContainer;
    private ToolStripMenuItem menuEdit;
    private ToolStripMenuItem menuEditAdd;
    private ToolStripMenuItem menuEditEdit;
    private ToolStripSeparator toolStripMenuItem1;
    private ToolStripMenuItem menuEditDelete;
    private ToolStrip toolStrip1;
    private ToolStripButton fileOpenToolStrip;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripButton editCreateNewToolStrip;
    private ToolStripButton editEditEntryToolStrip;
    private ToolStripButton editDeleteToolStrip;
    private ToolStripMenuItem menuEditCut;
    private ToolStripMenuItem menuEditCopy;
    private ToolStripMenuItem menuEditPaste;
    private ToolStripSeparator toolStripSeparator2;
    private ToolStripButton editCutToolStrip;
    private ToolStripButton editCopyToolStrip;
    private ToolStripButton editPasteToolStrip;
    private ToolStripSeparator toolStripSeparator3;
    private ToolStripMenuItem menuEditWatcherSettings;
    private ToolStripSeparator toolStripSeparator4;
    private ToolStripButton editWatcherSettingsToolStrip;
    private ToolStripSeparator toolStripSeparator5;
    private ToolStripMenuItem menuEditStartTellaLin;
    private ToolStripSeparator toolStripSeparator6;
    private ToolStripButton editStartTellaLinToolStrip;
    private ToolStripMenuItem menuEditLockMonths;
    private ToolStripMenuItem menuExtras;
    private ToolStripMenuItem menuExtrasOptions;
    private ToolStripMenuItem menuEditResetPassword;
    private ToolStripSeparator toolStripSeparator7;
    private ToolStripMenuItem menuExtrasLicenses;
    private ToolStripSeparator toolStripSeparator8;
    private ToolStripMenuItem menuEditAddLicense;
    private ToolStripMenuItem menuEditRemoveLicense;
    private ToolStripMenuItem menuEditRename;

  }
}
