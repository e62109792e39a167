/*
 * Main window of the holiday editor, with a country tree on the left and the holiday list of the
 * selected district for the chosen year on the right. At start it opens the default connection,
 * requires the Full role, validates database and licence, and loads the holiday definitions,
 * falling back to the client defaults when the database has none. The tree can be saved to the
 * database, written to or read from XML, partly imported or exported, or stored as the client
 * default. The HasChanged flags of both views decide when to ask about saving, and
 * SetMenuItemEnabled recomputes menu and toolbar states after most actions.
 */
namespace TellaLin.HolidayEditor
{
  using System;
  using System.IO;
  using System.ComponentModel;
  using System.Windows.Forms;
  using System.Threading;
  using System.Collections.Generic;
  using global::PrilaVia.Model.PublicHolidays;

  using TellaLin.Utils;
  using TellaLin.Dao.Users;
  using TellaLin.Dao.Core;
  using TellaLin.Xtras;
  using TellaLin.CommonDialogs;
  using TellaLin.Interfaces.Core;
  using TellaLin.CommonDialogs.Core;
  using TellaLin.UIDataModel.Settings;

  /// <summary>
  /// Hauptfenster zum Bearbeiten der Feiertagsdefinitionen.
  /// </summary>
  public class MainForm : TellaLinForm
  { 
    #region Constructors

    /// <summary>
    /// Connection holds an empty connection until InitialLoad replaces it with the default one.
    /// </summary>
    public MainForm()
      : base()
    {
      this.Connection = Business.Factory.DatabaseProvider.CreateConnection();

      this.InitializeComponent();
      this.InitialLoad();
    }

    #endregion

    #region Dispose

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }

      base.Dispose(disposing);
    }

    #endregion

    #region Enumerations

    /// <summary>
    /// Keys of the localized texts read through Reader.GetRegisteredString; the Successfully...
    /// texts pass through SetStatusText and may use its {0} time and {1} connection name.
    /// </summary>
    private enum Resources
    {
      SetAsStandard,
      SaveBeforeOpen,
      SuccessfullyOpened,
      SuccessfullySaved,
      SuccessfullySetAsStandard,
      SuccessfullyImported,
      SuccessfullyExported,
      SaveDialog,
      OpenDialog,
      HolidayXML
    }

    #endregion

    #region Fields

    /// <summary>
    /// The year shown in the holiday list; it starts at the current year and follows cboYear, whose
    /// range OnLoad fills around today.
    /// </summary>
    private int currentYear = DateTime.Today.Year;
    private ImageList treeViewImages;
    private SaveFileDialog saveDialog;
    private StatusBar statusBar;
    private Panel panel1;
    private ImageList toolBarImages;
    private OpenFileDialog openDialog;

    private Splitter splitter1;

    private System.ComponentModel.IContainer components;
    private MenuStrip mainMenu;
    private ToolStripMenuItem menuFile;
    private ToolStripMenuItem dbOpen;
    private ToolStripSeparator menuItem2;
    private ToolStripMenuItem fileOpen;
    private ToolStripMenuItem fileSave;
    private ToolStripSeparator menuItem5;
    private ToolStripMenuItem fileExit;
    private ToolStripSeparator menuItem3;
    private ToolStripMenuItem menuEdit;
    private ToolStripMenuItem editAddNewCountry;
    private ToolStripMenuItem editAddNewHoliday;
    private ToolStripSeparator menuItem9;
    private ToolStripMenuItem editCut;
    private ToolStripMenuItem editCopy;
    private ToolStripMenuItem editPaste;
    private ToolStripMenuItem editDelete;
    private ToolStripSeparator menuItem7;
    private ToolStripMenuItem dbSave;
    private ToolStripMenuItem fileSetAsStandard;
    private ToolStripMenuItem editSelectAll;
    private ToolStripMenuItem menuHelp;
    private ToolStripMenuItem helpInfo;
    private ToolStripMenuItem menuExtras;
    private ToolStripContainer toolStripContainer;
    private HolidayView holidayView;
    private CountryTree countryTree;
    private ToolStrip toolStrip;

    #endregion

    #region Private methods

    /// <summary>
    /// InitializeContext may fail at any step, for example on a missing right or an invalid
    /// database. The window then falls back to an empty connection with its own principal and shows
    /// the error. In either case the finally block sets the title and menus.
    /// </summary>
    private void InitialLoad()
    {
      try
      {
        InitializeContext();
        this.statusBar.Text = String.Empty;
      }
      catch (Exception ex)
      {
        // Grundlegende Verbindung aktualisieren. Dies ist wichtig, wenn z. B.
        // im Verbindungs-Dialog 'Als Standard festlegen' ausgewählt wurde.
        this.Connection = Business.Factory.DatabaseProvider.CreateConnection();
        ApplicationHelper.InitTellaLinPrincipal(this.Connection, Business.Client.ClientFactory.TpClientGuiProvider.GetLogonName(this.Connection));

        ApplicationHelper.ShowException(this, null, ex);
      }
      finally
      {
        this.SetApplicationLabel();
        this.SetMenuItemEnabled();
      }
    }

    /// <summary>
    /// Wird beim Programmstart aufgerufen.<br/>
    /// 1) Die Verbindung zur Datenbank bzw. zum Web-Service wird hergestellt.<br/>
    /// 2) Der Benutzer wird initialisiert, die Lizenz geprüft und die Feiertage
    ///    aus der Datenbank geladen.
    /// </summary>
    private void InitializeContext() 
    {
      // This is the stored default connection. When IsConnected is then false, an empty connection
      // takes its place and nothing more is loaded, so the window opens empty.
      this.Connection = Business.Client.ClientFactory.TpClientGuiProvider.GetDefaultConnection();

      if (!this.IsConnected)
      {
        this.Connection = TellaLin.Business.Factory.DatabaseProvider.CreateConnection();
        return;
      }

      // A web service connection asks for its password first; the dialog result is not checked.
      if (this.Connection.TpDatabaseType == TpDatabaseType.WebService)
      {
        using (QueryWebServicePasswordDialog dlg = new QueryWebServicePasswordDialog(this.Connection))
        {
          dlg.ShowDialog(this);
        }
      }

      // Throws when the user lacks the Full role, which stops the start before the database is
      // validated or loaded.
      this.InitializePrincipal();

      // Validity and licence are checked before any data is loaded, and an exception from either
      // one lands in InitialLoad's catch.
      Business.Factory.DatabaseProvider.IsDatabaseValid(this.Connection);
      TellaLinHelper.CheckLicense(
        this,
        this.Connection,
        ApplicationHelper.Principal.Value,
        Business.Factory.GetTpClientLicensingService(TpProducts.ApplicationKey),
        TellaLin.Dao.Users.UserRights.None);

      this.LoadFromDatabase();
    }

    /// <summary>
    /// Initialisieren des Benutzers.
    /// </summary>
    private void InitializePrincipal()
    {
      ApplicationHelper.InitTellaLinPrincipal(this.Connection, Business.Client.ClientFactory.TpClientGuiProvider.GetLogonName(this.Connection));

      // Wenn ein Passwort für den Benutzer existiert, dann muss es eingegeben werden. 
      using (QueryPasswordDialog dlg = new QueryPasswordDialog(this.Connection, ApplicationHelper.Principal.Value))
      {
        // The dialog is shown only when the user has a password. Closing it without OK downgrades
        // the principal to no rights, which the Full check below turns into an exception.
        if (dlg.IsPasswordAssigned && dlg.ShowDialog(this) != DialogResult.OK)
        {
          ApplicationHelper.DowngradePrincipal(TellaLin.Dao.Users.UserRights.None);
        }
      }

      // Because this check comes last, the method returns only with a Full principal; otherwise
      // NoSufficientRightsException is thrown.
      if (!Thread.CurrentPrincipal.IsInRole("Full"))
      {
        throw new NoSufficientRightsException(NoSufficientRightsException.WhatDoDo.Edit, TellaLin.Dao.Users.UserRights.Full);
      }
    }

    private void countryTree_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
    {
      // A node with a Tag is taken as a district whose parent's Tag is its country; a node without
      // one clears the list.
      if (e.Node.Tag != null)
      {
        IDistrict selectedDistrict = (IDistrict)e.Node.Tag;
        holidayView.SetHolidayList(
          selectedDistrict,
          (ICountry)e.Node.Parent.Tag,
          currentYear);
      }
      else
        holidayView.SetHolidayList(null, null, currentYear);

      this.SetMenuItemEnabled();
    }

    private void holidayView_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      // Recomputes the menu states after every key release in the list, showing errors instead of
      // letting them leave the event.
      try
      {
        this.SetMenuItemEnabled();
      }
      catch (Exception ex)
      {
        ApplicationHelper.ShowException(this, null, ex);
      }
    }

    protected override void OnClosing(CancelEventArgs e)
    {
      // The base handlers run first. The save question follows only when connected and either view
      // reports changes, and Cancel from it keeps the window open. privateCloseDb reuses this
      // method with its own event args.
      base.OnClosing(e);

      if (!this.IsConnected || (!this.holidayView.HasChanged && !this.countryTree.HasChanged))
      {
        return;
      }

      e.Cancel = (this.AskForSaving() == DialogResult.Cancel);
    }

    private DialogResult AskForSaving()
    {
      // Without the Full role nothing can be saved, so No is returned without asking and the
      // changes are dropped.
      if (!Thread.CurrentPrincipal.IsInRole("Full"))
      {
        return DialogResult.No;
      }

      DialogResult result =
        MessageBox.Show(
          this,
          this.Reader.GetRegisteredString(this, Resources.SaveBeforeOpen),
          Application.ProductName,
          MessageBoxButtons.YesNoCancel,
          MessageBoxIcon.Question);

      if (result == DialogResult.Yes)
      {
        // privateSaveDb clears both flags only on success and shows any error itself. If the flags
        // are still set the save failed, so the result becomes Cancel and the caller does not go
        // on.
        this.privateSaveDb(this, EventArgs.Empty);
        if (this.holidayView.HasChanged || this.countryTree.HasChanged)
        {
          result = DialogResult.Cancel;
        }
      }

      return result;
    }

    private void SetMenuItemEnabled()
    {
      bool isConnected = this.IsConnected;
      bool isRightIsFull = Thread.CurrentPrincipal.IsInRole("Full");
      bool isRightIsAdmin = Thread.CurrentPrincipal.IsInRole("Admin");

      // Saving to the database needs a connection and Full, closing it needs only a connection,
      // and setting the default needs Admin.
      this.dbSave.Enabled = isConnected && isRightIsFull;
      this.dbClose.Enabled = isConnected;
      // XML save and export need only countries in the tree, not a connection or a role.
      this.fileExport.Enabled = this.fileSave.Enabled = this.countryTree.HasData;
      this.fileSaveToolStrip.Enabled = isConnected && isRightIsFull;
      this.fileSetAsStandard.Enabled = isConnected && isRightIsAdmin;

      this.editAddNewCountry.Enabled = this.countryTree.CanAddNew() && isRightIsFull;

      // True when a district node, meaning one with a Tag, is selected; adding a holiday,
      // select-all and paste depend on it.
      bool selHoliday = (this.countryTree.SelectedNode != null && this.countryTree.SelectedNode.Tag != null);

      this.editAddNewHoliday.Enabled = this.editAddNewHolidayToolStrip.Enabled = selHoliday && isRightIsFull;
      this.editSelectAll.Enabled = selHoliday;

      // Copy needs only a selection in the list, while cut, delete and paste also need Full.
      this.editCopy.Enabled = this.editCopyToolStrip.Enabled = this.holidayView.SelectedItems.Count > 0;
      this.editCut.Enabled = this.editCutToolStrip.Enabled = this.holidayView.SelectedItems.Count > 0 && isRightIsFull;
      this.editDelete.Enabled = this.holidayView.SelectedItems.Count > 0 && isRightIsFull;
      this.editPaste.Enabled = this.editPasteToolStrip.Enabled = selHoliday && this.holidayView.CanPaste && isRightIsFull;
    }

    private void LoadFromDatabase()
    {
      // Nimmt den standardmäßigen Service um Daten aus der Datenbank zu laden
      TellaLin.Interfaces.HolidayService.IHolidayService service = Business.Factory.HolidayService;
      TellaLin.ClientInterfaces.HolidayService.IClientHolidayService clientHolidayService = TellaLin.Business.Client.ClientFactory.ClientHolidayService;

      // An empty result from the database is replaced by the client's default definitions.
      List<ICountry> countries = service.GetHolidayDefinitionsFromDb(this.Connection);
      if (countries.Count == 0)
      {
        countries = clientHolidayService.GetDefaultHolidayDefinitions();
      }

      this.countryTree.SetCountries(this.Connection, countries);
      this.holidayView.SetHolidayList(null, null, currentYear);
      // Both flags are cleared after filling, so freshly loaded or default data counts as
      // unchanged and closing asks nothing.
      this.countryTree.HasChanged = this.holidayView.HasChanged = false;

      this.SetStatusText(this.Reader.GetRegisteredString(this, Resources.SuccessfullyOpened));
    }

    private void SetStatusText(string text)
    {
      // This is shown when there is no connection.
      string connectionName = "-";
      if (this.Connection != null)
      {
        connectionName = this.Connection.DisplayName;
      }

      // {0} receives the short current time and {1} the connection name. A text like "Saved at {0}
      // to {1}" becomes "Saved at 14:05 to Test" for a connection named Test.
      text = string.Format(text, DateTime.Now.ToShortTimeString(), connectionName);
      this.statusBar.Text = text;
    }

    /// <summary>
    /// Speichern Datenbank.
    /// </summary>
    private void privateSaveDb(object sender, System.EventArgs e)
    {
      // Without a connection nothing is written and the change flags stay set.
      if (!this.IsConnected)
      {
        return;
      }

      try
      {
        TellaLin.Interfaces.HolidayService.IHolidayService service = Business.Factory.HolidayService;
        // The whole tree is written. The flags are cleared only after this returns, and on an
        // exception the error is shown and the flags stay set.
        service.SetHolidayDefinitionsToDb(this.Connection, this.countryTree.GetCountries());

        this.SetStatusText(this.Reader.GetRegisteredString(this, Resources.SuccessfullySaved));
        this.holidayView.HasChanged = false;
        this.countryTree.HasChanged = false;
      }
      catch (Exception ex)
      {
        ApplicationHelper.ShowException(this, null, ex);
      }

      return;
    }

    /// <summary>
    /// Standard definieren.
    /// </summary>
    private void privateSetAsStandard(object sender, System.EventArgs e)
    {
      DialogResult result =
        MessageBox.Show(
          this,
          this.Reader.GetRegisteredString(this, Resources.SetAsStandard),
          Application.ProductName,
          MessageBoxButtons.YesNoCancel,
          MessageBoxIcon.Question);

      // Only Yes goes on; No and Cancel both leave the defaults untouched.
      if (result != DialogResult.Yes)
      {
        return;
      }

      try
      {
        List<ICountry> countries = this.countryTree.GetCountries();
        // Stores the tree as the client's default definitions, the same ones LoadFromDatabase
        // falls back to; the database is not written.
        TellaLin.Business.Client.ClientFactory.ClientHolidayService.SetDefaultHolidayDefinitions(countries);

        this.SetStatusText(this.Reader.GetRegisteredString(this, Resources.SuccessfullySetAsStandard));
      }
      catch (Exception ex)
      {
        ApplicationHelper.ShowException(this, null, ex);
      }
    }

    /// <summary>
    /// Öffnen Datenbank.
    /// </summary>
    private void privateOpenDb(object sender, System.EventArgs e)
    {
      // Kept so it can be put back on the connection if opening the new one fails.
      string databaseInitString = this.Connection.ConnectionString;

      try
      {
        // Only a connected window asks about saving, and Cancel aborts the whole open.
        if (this.IsConnected && this.AskForSaving() == DialogResult.Cancel)
        {
          return;
        }

        // Zuerst nach der Verbindung fragen
        String newConnection = this.Connection.ConnectionString;

        // Principal and data are reloaded only when the returned connection's string differs from
        // the earlier one. Ending up on the same database keeps the current tree and its unsaved
        // changes.
        this.Connection = TellaLinHelper.EstablishNewConnection(this, this.Connection);
        if (newConnection != this.Connection.ConnectionString)
        {
          this.InitializePrincipal();
          this.LoadFromDatabase();
        }
      }
      catch (Exception ex)
      {
        // The old string is set on whatever Connection now holds, which may already be the
        // connection returned above, and the principal is rebuilt for it.
        this.Connection.ConnectionString = databaseInitString;
        ApplicationHelper.InitTellaLinPrincipal(this.Connection, Business.Client.ClientFactory.TpClientGuiProvider.GetLogonName(this.Connection));

        ApplicationHelper.ShowException(this, null, ex);
      }
      finally
      {
        this.SetApplicationLabel();
        this.SetMenuItemEnabled();
      }
    }

    /// <summary>
    /// Öffnen Xml Datei.
    /// </summary>
    private void privateOpenXML(object sender, System.EventArgs e)
    {
      openDialog.Title = this.Reader.GetRegisteredString(this, Resources.OpenDialog);
      openDialog.Filter = this.Reader.GetRegisteredString(this, Resources.HolidayXML);

      // On OK, the file's countries replace those in the tree and the holiday list is cleared; the
      // database connection stays as it is.
      if (openDialog.ShowDialog(this) == DialogResult.OK)
      {
        try
        {
          TellaLin.ClientInterfaces.HolidayService.IClientHolidayService clientHolidayService = TellaLin.Business.Client.ClientFactory.ClientHolidayService;

          List<ICountry> countries = clientHolidayService.GetHolidayDefinitionsFromXml(openDialog.FileName);
          this.countryTree.SetCountries(this.Connection, countries);
          this.holidayView.SetHolidayList(null, null, currentYear);

          this.SetStatusText(this.Reader.GetRegisteredString(this, Resources.SuccessfullyImported));
          this.SetMenuItemEnabled();
        }
        catch (Exception ex)
        {
          ApplicationHelper.ShowException(this, null, ex);
        }
      }
    }

    /// <summary>
    /// Speichern Xml Datei.
    /// </summary>
    private void privateSaveXML(object sender, System.EventArgs e)
    {
      saveDialog.Title = this.Reader.GetRegisteredString(this, Resources.SaveDialog);
      saveDialog.Filter = this.Reader.GetRegisteredString(this, Resources.HolidayXML);

      if (saveDialog.ShowDialog(this) == DialogResult.OK)
      {
        try
        {
          TellaLin.ClientInterfaces.HolidayService.IClientHolidayService holidayService = TellaLin.Business.Client.ClientFactory.ClientHolidayService;

          // Writes every country in the tree, whereas privateExport writes a chosen subset.
          List<ICountry> countries = this.countryTree.GetCountries();
          holidayService.SetHolidayDefinitionsToXml(saveDialog.FileName, countries);

          this.SetStatusText(this.Reader.GetRegisteredString(this, Resources.SuccessfullyExported));
        }
        catch (Exception ex)
        {
          ApplicationHelper.ShowException(this, null, ex);
        }
      }
    }

    /// <summary>
    /// Kopieren.
    /// </summary>
    private void privateCopy(object sender, System.EventArgs e)
    {
      try
      {
        // Menu states are refreshed after copying because CanPaste, which enables paste, may have
        // changed.
        this.holidayView.CopyHoliday(sender, e);
        this.SetMenuItemEnabled();
      }
      catch (Exception ex)
      {
        ApplicationHelper.ShowException(this, null, ex);
      }
    }

    /// <summary>
    /// Ausschneiden.
    /// </summary>
    private void privateCut(object sender, System.EventArgs e)
    {
      try
      {
        this.holidayView.CutHoliday(sender, e);
        this.SetMenuItemEnabled();
      }
      catch (Exception ex)
      {
        ApplicationHelper.ShowException(this, null, ex);
      }
    }

    /// <summary>
    /// Loschen.
    /// </summary>
    private void privateDelete(object sender, System.EventArgs e)
    {
      try
      {
        this.holidayView.RemoveHoliday(sender, e);
        this.SetMenuItemEnabled();
      }
      catch (Exception ex)
      {
        ApplicationHelper.ShowException(this, null, ex);
      }
    }

    /// <summary>
    /// Einfuegen.
    /// </summary>
    private void privateInsert(object sender, System.EventArgs e)
    {
      try
      {
        this.holidayView.PasteHoliday(sender, e);
        this.SetMenuItemEnabled();
      }
      catch (Exception ex)
      {
        ApplicationHelper.ShowException(this, null, ex);
      }
    }

    /// <summary>
    /// Alles auswaehlen.
    /// </summary>
    private void privateSelectAll(object sender, System.EventArgs e)
    {
      try
      {
        // Selects each list item in turn, and the menus are recomputed once afterwards.
        foreach (ListViewItem item in this.holidayView.Items)
        {
          item.Selected = true;
        }

        this.SetMenuItemEnabled();
      }
      catch (Exception ex)
      {
        ApplicationHelper.ShowException(this, null, ex);
      }
    }

    /// <summary>
    /// Neues Land.
    /// </summary>
    private void privateNewCountry(object sender, System.EventArgs e)
    {
      try
      {
        // The new-country menu entry calls countryTree.AddDistrict.
        this.countryTree.AddDistrict(sender, e);
      }
      catch (Exception ex)
      {
        ApplicationHelper.ShowException(this, null, ex);
      }
    }

    /// <summary>
    /// Neuer Feiertag.
    /// </summary>
    private void privateNewHoliday(object sender, System.EventArgs e)
    {
      try
      {
        this.holidayView.AddHoliday(sender, e);
      }
      catch (Exception ex)
      {
        ApplicationHelper.ShowException(this, null, ex);
      }
    }

    /// <summary>
    /// Menu Language.
    /// </summary>
    private void menuLanguage_Click(object sender, System.EventArgs e)
    {
      try
      {
        using (LanguageSelection languageSelection = new LanguageSelection())
        {
          languageSelection.ShowDialog(this);
        }
      }
      catch (Exception ex)
      {
        ApplicationHelper.ShowException(this, null, ex);
      }
    }

    /// <summary>
    /// Beenden.
    /// </summary>
    private void privateClose(object sender, System.EventArgs e)
    {
      try
      {
        this.Close();
      }
      catch (Exception ex)
      {
        ApplicationHelper.ShowException(this, null, ex);
      }
    }

    /// <summary>
    /// Info.
    /// </summary>
    private void menuInfo_Click(object sender, EventArgs e)
    {
      try
      {
        using (InfoDialog infoDialog = new InfoDialog())
        {
          infoDialog.ShowDialog(this);
        }
      }
      catch (Exception ex)
      {
        ApplicationHelper.ShowException(this, null, ex);
      }
    }

    private void cboYear_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Items hold boxed ints added by OnLoad, so the cast matches; the list changes only while a
      // tree node is selected.
      this.currentYear = (int)this.cboYear.SelectedItem;
      this.RefreshContent();
    }

    private void RefreshContent()
    {
      // With no node selected, the new year stays in currentYear and is used at the next
      // selection.
      if (this.countryTree.SelectedNode == null)
      {
        return;
      }

      IDistrict selectedDistrict = (IDistrict)this.countryTree.SelectedNode.Tag;
      // The parent's Tag is read as the country only when the node holds a district; otherwise
      // both are null and the list is cleared.
      this.holidayView.SetHolidayList(selectedDistrict, selectedDistrict == null ? null : (ICountry)this.countryTree.SelectedNode.Parent.Tag, currentYear);

      this.SetMenuItemEnabled();
    }

    private void holidayView_SelectedIndexChanged(object sender, EventArgs e)
    {
      try
      {
        this.SetMenuItemEnabled();
      }
      catch (Exception ex)
      {
        ApplicationHelper.ShowException(this, null, ex);
      }
    }

    /// <summary>
    /// Import.
    /// </summary>
    private void privateImport(object sender, EventArgs e)
    {
      openDialog.Title = this.Reader.GetRegisteredString(this, Resources.OpenDialog);
      openDialog.Filter = this.Reader.GetRegisteredString(this, Resources.HolidayXML);

      if (openDialog.ShowDialog(this) == DialogResult.OK)
      {
        try
        {
          TellaLin.ClientInterfaces.HolidayService.IClientHolidayService clientHolidayService = TellaLin.Business.Client.ClientFactory.ClientHolidayService;

          // Unlike privateOpenXML, only the countries chosen in CountryListDialog are merged into
          // the existing tree.
          List<ICountry> countries = clientHolidayService.GetHolidayDefinitionsFromXml(openDialog.FileName);
          using (CountryListDialog countryListDialog = new CountryListDialog(countries))
          {
            if (countryListDialog.ShowDialog(this) == DialogResult.OK)
            {
              this.countryTree.Merge(countryListDialog.SelectedCountries);
              this.holidayView.SetHolidayList(null, null, currentYear);

              this.SetStatusText(this.Reader.GetRegisteredString(this, Resources.SuccessfullyImported));
              this.SetMenuItemEnabled();
            }
          }
        }
        catch (Exception ex)
        {
          ApplicationHelper.ShowException(this, null, ex);
        }
      }
    }

    /// <summary>
    /// Export.
    /// </summary>
    private void privateExport(object sender, EventArgs e)
    {
      // The countries are chosen before the file, and cancelling either dialog writes nothing.
      using (CountryListDialog countryListDialog = new CountryListDialog(this.countryTree.GetCountries()))
      {
        if (countryListDialog.ShowDialog(this) == DialogResult.OK)
        {
          saveDialog.Title = this.Reader.GetRegisteredString(this, Resources.SaveDialog);
          saveDialog.Filter = this.Reader.GetRegisteredString(this, Resources.HolidayXML);

          if (saveDialog.ShowDialog(this) == DialogResult.OK)
          {
            try
            {
              List<ICountry> countries = countryListDialog.SelectedCountries;

              TellaLin.ClientInterfaces.HolidayService.IClientHolidayService clientHolidayService = TellaLin.Business.Client.ClientFactory.ClientHolidayService;
              clientHolidayService.SetHolidayDefinitionsToXml(saveDialog.FileName, countries);

              this.SetStatusText(this.Reader.GetRegisteredString(this, Resources.SuccessfullyExported));
            }
            catch (System.Exception ex)
            {
              ApplicationHelper.ShowException(this, null, ex);
            }
          }
        }
      }
    }

    private void privateCloseDb(object sender, EventArgs e)
    {
      // Runs the same save question as closing the window; if that cancels, the database stays
      // open.
      CancelEventArgs args = new CancelEventArgs(false);

      this.OnClosing(args);
      if (args.Cancel)
      {
        return;
      }

      // Closing the database leaves an empty connection with its own principal and an empty tree,
      // while currentYear is kept.
      this.Connection = Business.Factory.DatabaseProvider.CreateConnection();
      ApplicationHelper.InitTellaLinPrincipal(this.Connection, Business.Client.ClientFactory.TpClientGuiProvider.GetLogonName(this.Connection));
      this.countryTree.SetCountries(this.Connection, new List<ICountry>());
      this.holidayView.SetHolidayList(null, null, currentYear);

      this.SetMenuItemEnabled();
    }

    private void OnNextYear(object sender, EventArgs e)
    {
      // Moves the combo box to the next year, for example from Y to Y+1; its SelectedIndexChanged
      // handler then updates currentYear and the list.
      this.cboYear.SelectedItem = this.currentYear + 1;
    }

    private void OnLastYear(object sender, EventArgs e)
    {
      this.cboYear.SelectedItem = this.currentYear - 1;
    }

    /// <summary>
    /// Toolbar counterparts of the menu entries that share their click handlers. SetMenuItemEnabled
    /// sets the save, cut, copy, paste and add-holiday buttons together with their menu items.
    /// </summary>
    private ToolStripButton fileOpenToolStrip;
    private ToolStripButton fileSaveToolStrip;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripButton editCutToolStrip;
    private ToolStripButton editCopyToolStrip;
    private ToolStripButton editPasteToolStrip;
    private ToolStripSeparator toolStripSeparator2;
    private ToolStripButton editAddNewHolidayToolStrip;
    private ToolStripSeparator toolStripSeparator3;
    private ToolStripComboBox cboYear;
    private ToolStripMenuItem fileImport;
    private ToolStripMenuItem fileExport;
    private ToolStripSeparator toolStripSeparator4;
    private ToolStripMenuItem dbClose;
    private ToolStripButton btnNextYear;
    private ToolStripButton btnPreviousYear;

    private void OnLoad(object sender, EventArgs e)
    {
      this.SetApplicationLabel();

      this.cboYear.Items.Clear();
      // Fills 21 years, ten before and ten after the current one; selecting currentYear afterwards
      // fires cboYear_SelectedIndexChanged.
      for (int year = DateTime.Today.Year - 10; year <= DateTime.Today.Year + 10; year++)
      {
        this.cboYear.Items.Add(year);
      }

      this.cboYear.SelectedItem = this.currentYear;
    }
    #endregion

    /// <summary>
    /// Designer layout. The file dialog filters set here are replaced by the localized HolidayXML
    /// filter before each use, and the form's Load event runs OnLoad.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.Windows.Forms.ToolStripMenuItem extrasLanguage;
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
      System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("", 0, 1);
      this.treeViewImages = new System.Windows.Forms.ImageList(this.components);
      this.saveDialog = new System.Windows.Forms.SaveFileDialog();
      this.statusBar = new System.Windows.Forms.StatusBar();
      this.panel1 = new System.Windows.Forms.Panel();
      this.splitter1 = new System.Windows.Forms.Splitter();
      this.toolBarImages = new System.Windows.Forms.ImageList(this.components);
      this.openDialog = new System.Windows.Forms.OpenFileDialog();
      this.mainMenu = new System.Windows.Forms.MenuStrip();
      this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
      this.dbOpen = new System.Windows.Forms.ToolStripMenuItem();
      this.dbSave = new System.Windows.Forms.ToolStripMenuItem();
      this.dbClose = new System.Windows.Forms.ToolStripMenuItem();
      this.menuItem2 = new System.Windows.Forms.ToolStripSeparator();
      this.fileOpen = new System.Windows.Forms.ToolStripMenuItem();
      this.fileSave = new System.Windows.Forms.ToolStripMenuItem();
      this.menuItem5 = new System.Windows.Forms.ToolStripSeparator();
      this.fileImport = new System.Windows.Forms.ToolStripMenuItem();
      this.fileExport = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.fileSetAsStandard = new System.Windows.Forms.ToolStripMenuItem();
      this.menuItem3 = new System.Windows.Forms.ToolStripSeparator();
      this.fileExit = new System.Windows.Forms.ToolStripMenuItem();
      this.menuEdit = new System.Windows.Forms.ToolStripMenuItem();
      this.editAddNewCountry = new System.Windows.Forms.ToolStripMenuItem();
      this.editAddNewHoliday = new System.Windows.Forms.ToolStripMenuItem();
      this.menuItem9 = new System.Windows.Forms.ToolStripSeparator();
      this.editCut = new System.Windows.Forms.ToolStripMenuItem();
      this.editCopy = new System.Windows.Forms.ToolStripMenuItem();
      this.editPaste = new System.Windows.Forms.ToolStripMenuItem();
      this.editDelete = new System.Windows.Forms.ToolStripMenuItem();
      this.menuItem7 = new System.Windows.Forms.ToolStripSeparator();
      this.editSelectAll = new System.Windows.Forms.ToolStripMenuItem();
      this.menuExtras = new System.Windows.Forms.ToolStripMenuItem();
      this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
      this.helpInfo = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
      this.holidayView = new TellaLin.HolidayEditor.HolidayView();
      this.countryTree = new TellaLin.HolidayEditor.CountryTree();
      this.toolStrip = new System.Windows.Forms.ToolStrip();
      this.fileOpenToolStrip = new System.Windows.Forms.ToolStripButton();
      this.fileSaveToolStrip = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.editCutToolStrip = new System.Windows.Forms.ToolStripButton();
      this.editCopyToolStrip = new System.Windows.Forms.ToolStripButton();
      this.editPasteToolStrip = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.editAddNewHolidayToolStrip = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.cboYear = new System.Windows.Forms.ToolStripComboBox();
      this.btnNextYear = new System.Windows.Forms.ToolStripButton();
      this.btnPreviousYear = new System.Windows.Forms.ToolStripButton();
      extrasLanguage = new System.Windows.Forms.ToolStripMenuItem();
      this.panel1.SuspendLayout();
      this.mainMenu.SuspendLayout();
      this.toolStripContainer.ContentPanel.SuspendLayout();
      this.toolStripContainer.TopToolStripPanel.SuspendLayout();
      this.toolStripContainer.SuspendLayout();
      this.toolStrip.SuspendLayout();
      this.SuspendLayout();
      // 
      // extrasLanguage
      // 
      extrasLanguage.Name = "extrasLanguage";
      extrasLanguage.Size = new System.Drawing.Size(180, 22);
      extrasLanguage.Text = "Spracheinstellung ...";
      extrasLanguage.Click += new System.EventHandler(this.menuLanguage_Click);
      // 
      // treeViewImages
      // 
      this.treeViewImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("treeViewImages.ImageStream")));
      this.treeViewImages.TransparentColor = System.Drawing.Color.Transparent;
      this.treeViewImages.Images.SetKeyName(0, "");
      this.treeViewImages.Images.SetKeyName(1, "");
      // 
      // saveDialog
      // 
      this.saveDialog.DefaultExt = "xml";
      this.saveDialog.Filter = "TellaLin Holiday File|*xml";
      // 
      // statusBar
      // 
      this.statusBar.Location = new System.Drawing.Point(0, 400);
      this.statusBar.Name = "statusBar";
      this.statusBar.Size = new System.Drawing.Size(672, 22);
      this.statusBar.TabIndex = 2;
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.splitter1);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel1.Location = new System.Drawing.Point(0, 24);
      this.panel1.Name = "panel1";
      this.panel1.Padding = new System.Windows.Forms.Padding(3, 48, 3, 3);
      this.panel1.Size = new System.Drawing.Size(672, 376);
      this.panel1.TabIndex = 3;
      // 
      // splitter1
      // 
      this.splitter1.Location = new System.Drawing.Point(3, 48);
      this.splitter1.Name = "splitter1";
      this.splitter1.Size = new System.Drawing.Size(3, 325);
      this.splitter1.TabIndex = 6;
      this.splitter1.TabStop = false;
      // 
      // toolBarImages
      // 
      this.toolBarImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("toolBarImages.ImageStream")));
      this.toolBarImages.TransparentColor = System.Drawing.Color.Transparent;
      this.toolBarImages.Images.SetKeyName(0, "openHS.png");
      // 
      // openDialog
      // 
      this.openDialog.DefaultExt = "xml";
      this.openDialog.Filter = "TellaLin Holiday File|*xml";
      // 
      // mainMenu
      // 
      this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile,
            this.menuEdit,
            this.menuExtras,
            this.menuHelp});
      this.mainMenu.Location = new System.Drawing.Point(0, 0);
      this.mainMenu.Name = "mainMenu";
      this.mainMenu.Size = new System.Drawing.Size(672, 24);
      this.mainMenu.TabIndex = 5;
      // 
      // menuFile
      // 
      this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dbOpen,
            this.dbSave,
            this.dbClose,
            this.menuItem2,
            this.fileOpen,
            this.fileSave,
            this.menuItem5,
            this.fileImport,
            this.fileExport,
            this.toolStripSeparator4,
            this.fileSetAsStandard,
            this.menuItem3,
            this.fileExit});
      this.menuFile.Name = "menuFile";
      this.menuFile.Size = new System.Drawing.Size(46, 20);
      this.menuFile.Text = "&Datei";
      // 
      // dbOpen
      // 
      this.dbOpen.Image = global::TellaLin.HolidayEditor.Properties.Resources.openHS;
      this.dbOpen.Name = "dbOpen";
      this.dbOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
      this.dbOpen.Size = new System.Drawing.Size(301, 22);
      this.dbOpen.Text = "TellaLin Datenbank &öffnen ...";
      this.dbOpen.Click += new System.EventHandler(this.privateOpenDb);
      // 
      // dbSave
      // 
      this.dbSave.Image = global::TellaLin.HolidayEditor.Properties.Resources.saveHS;
      this.dbSave.Name = "dbSave";
      this.dbSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
      this.dbSave.Size = new System.Drawing.Size(301, 22);
      this.dbSave.Text = "TellaLin Datenbank &speichern ...";
      this.dbSave.Click += new System.EventHandler(this.privateSaveDb);
      // 
      // dbClose
      // 
      this.dbClose.Name = "dbClose";
      this.dbClose.Size = new System.Drawing.Size(301, 22);
      this.dbClose.Text = "TellaLin Datenbank s&chliessen ...";
      this.dbClose.Click += new System.EventHandler(this.privateCloseDb);
      // 
      // menuItem2
      // 
      this.menuItem2.Name = "menuItem2";
      this.menuItem2.Size = new System.Drawing.Size(298, 6);
      // 
      // fileOpen
      // 
      this.fileOpen.Image = global::TellaLin.HolidayEditor.Properties.Resources.ImportXMLHS;
      this.fileOpen.Name = "fileOpen";
      this.fileOpen.Size = new System.Drawing.Size(301, 22);
      this.fileOpen.Text = "XML Datei öffnen ...";
      this.fileOpen.Click += new System.EventHandler(this.privateOpenXML);
      // 
      // fileSave
      // 
      this.fileSave.Name = "fileSave";
      this.fileSave.Size = new System.Drawing.Size(301, 22);
      this.fileSave.Text = "XML Datei speichern ...";
      this.fileSave.Click += new System.EventHandler(this.privateSaveXML);
      // 
      // menuItem5
      // 
      this.menuItem5.Name = "menuItem5";
      this.menuItem5.Size = new System.Drawing.Size(298, 6);
      // 
      // fileImport
      // 
      this.fileImport.Image = global::TellaLin.HolidayEditor.Properties.Resources.ImportXMLHS;
      this.fileImport.Name = "fileImport";
      this.fileImport.Size = new System.Drawing.Size(301, 22);
      this.fileImport.Text = "Import aus XML Datei ...";
      this.fileImport.Click += new System.EventHandler(this.privateImport);
      // 
      // fileExport
      // 
      this.fileExport.Name = "fileExport";
      this.fileExport.Size = new System.Drawing.Size(301, 22);
      this.fileExport.Text = "Export in XML Datei ...";
      this.fileExport.Click += new System.EventHandler(this.privateExport);
      // 
      // toolStripSeparator4
      // 
      this.toolStripSeparator4.Name = "toolStripSeparator4";
      this.toolStripSeparator4.Size = new System.Drawing.Size(298, 6);
      // 
      // fileSetAsStandard
      // 
      this.fileSetAsStandard.Name = "fileSetAsStandard";
      this.fileSetAsStandard.Size = new System.Drawing.Size(301, 22);
      this.fileSetAsStandard.Text = "Als Standard definieren ...";
      this.fileSetAsStandard.Click += new System.EventHandler(this.privateSetAsStandard);
      // 
      // menuItem3
      // 
      this.menuItem3.Name = "menuItem3";
      this.menuItem3.Size = new System.Drawing.Size(298, 6);
      // 
      // fileExit
      // 
      this.fileExit.Name = "fileExit";
      this.fileExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
      this.fileExit.Size = new System.Drawing.Size(301, 22);
      this.fileExit.Text = "&Beenden";
      this.fileExit.Click += new System.EventHandler(this.privateClose);
      // 
      // menuEdit
      // 
      this.menuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editAddNewCountry,
            this.editAddNewHoliday,
            this.menuItem9,
            this.editCut,
            this.editCopy,
            this.editPaste,
            this.editDelete,
            this.menuItem7,
            this.editSelectAll});
      this.menuEdit.Name = "menuEdit";
      this.menuEdit.Size = new System.Drawing.Size(75, 20);
      this.menuEdit.Text = "&Bearbeiten";
      // 
      // editAddNewCountry
      // 
      this.editAddNewCountry.Name = "editAddNewCountry";
      this.editAddNewCountry.Size = new System.Drawing.Size(211, 22);
      this.editAddNewCountry.Text = "&Neues Land hinzufügen ...";
      this.editAddNewCountry.Click += new System.EventHandler(this.privateNewCountry);
      // 
      // editAddNewHoliday
      // 
      this.editAddNewHoliday.Image = global::TellaLin.HolidayEditor.Properties.Resources.Calendar_scheduleHS;
      this.editAddNewHoliday.Name = "editAddNewHoliday";
      this.editAddNewHoliday.Size = new System.Drawing.Size(211, 22);
      this.editAddNewHoliday.Text = "Neuen &Feiertag anlegen ...";
      this.editAddNewHoliday.Click += new System.EventHandler(this.privateNewHoliday);
      // 
      // menuItem9
      // 
      this.menuItem9.Name = "menuItem9";
      this.menuItem9.Size = new System.Drawing.Size(208, 6);
      // 
      // editCut
      // 
      this.editCut.Image = global::TellaLin.HolidayEditor.Properties.Resources.CutHS;
      this.editCut.Name = "editCut";
      this.editCut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
      this.editCut.Size = new System.Drawing.Size(211, 22);
      this.editCut.Text = "&Ausschneiden";
      this.editCut.Click += new System.EventHandler(this.privateCut);
      // 
      // editCopy
      // 
      this.editCopy.Image = global::TellaLin.HolidayEditor.Properties.Resources.CopyHS;
      this.editCopy.Name = "editCopy";
      this.editCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
      this.editCopy.Size = new System.Drawing.Size(211, 22);
      this.editCopy.Text = "&Kopieren";
      this.editCopy.Click += new System.EventHandler(this.privateCopy);
      // 
      // editPaste
      // 
      this.editPaste.Image = global::TellaLin.HolidayEditor.Properties.Resources.PasteHS;
      this.editPaste.Name = "editPaste";
      this.editPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
      this.editPaste.Size = new System.Drawing.Size(211, 22);
      this.editPaste.Text = "&Einfügen";
      this.editPaste.Click += new System.EventHandler(this.privateInsert);
      // 
      // editDelete
      // 
      this.editDelete.Image = global::TellaLin.HolidayEditor.Properties.Resources.DeleteHS;
      this.editDelete.Name = "editDelete";
      this.editDelete.ShortcutKeys = System.Windows.Forms.Keys.Delete;
      this.editDelete.Size = new System.Drawing.Size(211, 22);
      this.editDelete.Text = "&Löschen";
      this.editDelete.Click += new System.EventHandler(this.privateDelete);
      // 
      // menuItem7
      // 
      this.menuItem7.Name = "menuItem7";
      this.menuItem7.Size = new System.Drawing.Size(208, 6);
      // 
      // editSelectAll
      // 
      this.editSelectAll.Name = "editSelectAll";
      this.editSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
      this.editSelectAll.Size = new System.Drawing.Size(211, 22);
      this.editSelectAll.Text = "Alles auswählen";
      this.editSelectAll.Click += new System.EventHandler(this.privateSelectAll);
      // 
      // menuExtras
      // 
      this.menuExtras.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            extrasLanguage});
      this.menuExtras.Name = "menuExtras";
      this.menuExtras.Size = new System.Drawing.Size(49, 20);
      this.menuExtras.Text = "E&xtras";
      // 
      // menuHelp
      // 
      this.menuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpInfo});
      this.menuHelp.Name = "menuHelp";
      this.menuHelp.Size = new System.Drawing.Size(44, 20);
      this.menuHelp.Text = "&Hilfe";
      // 
      // helpInfo
      // 
      this.helpInfo.Name = "helpInfo";
      this.helpInfo.Size = new System.Drawing.Size(107, 22);
      this.helpInfo.Text = "Info ...";
      this.helpInfo.Click += new System.EventHandler(this.menuInfo_Click);
      // 
      // toolStripContainer
      // 
      this.toolStripContainer.ContentPanel.Controls.Add(this.holidayView);
      this.toolStripContainer.ContentPanel.Controls.Add(this.countryTree);
      this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(672, 351);
      this.toolStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
      this.toolStripContainer.Location = new System.Drawing.Point(0, 24);
      this.toolStripContainer.Name = "toolStripContainer";
      this.toolStripContainer.Size = new System.Drawing.Size(672, 376);
      this.toolStripContainer.TabIndex = 6;
      // 
      // toolStripContainer.TopToolStripPanel
      // 
      this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStrip);
      // 
      // holidayView
      // 
      this.holidayView.AllowDrop = true;
      this.holidayView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.holidayView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.holidayView.FullRowSelect = true;
      this.holidayView.HideSelection = false;
      this.holidayView.Location = new System.Drawing.Point(213, 0);
      this.holidayView.Name = "holidayView";
      this.holidayView.Size = new System.Drawing.Size(459, 351);
      this.holidayView.Sorting = System.Windows.Forms.SortOrder.Ascending;
      this.holidayView.TabIndex = 4;
      this.holidayView.UseCompatibleStateImageBehavior = false;
      this.holidayView.View = System.Windows.Forms.View.Details;
      this.holidayView.SelectedIndexChanged += new System.EventHandler(this.holidayView_SelectedIndexChanged);
      this.holidayView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.holidayView_KeyUp);
      // 
      // countryTree
      // 
      this.countryTree.AllowDrop = true;
      this.countryTree.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.countryTree.Dock = System.Windows.Forms.DockStyle.Left;
      this.countryTree.HideSelection = false;
      this.countryTree.ImageIndex = 0;
      this.countryTree.ImageList = this.treeViewImages;
      this.countryTree.Location = new System.Drawing.Point(0, 0);
      this.countryTree.Name = "countryTree";
      treeNode1.ImageIndex = 0;
      treeNode1.Name = "";
      treeNode1.SelectedImageIndex = 1;
      treeNode1.Text = "";
      this.countryTree.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
      this.countryTree.SelectedImageIndex = 0;
      this.countryTree.Size = new System.Drawing.Size(213, 351);
      this.countryTree.Sorted = true;
      this.countryTree.TabIndex = 5;
      this.countryTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.countryTree_AfterSelect);
      // 
      // toolStrip
      // 
      this.toolStrip.Dock = System.Windows.Forms.DockStyle.None;
      this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileOpenToolStrip,
            this.fileSaveToolStrip,
            this.toolStripSeparator1,
            this.editCutToolStrip,
            this.editCopyToolStrip,
            this.editPasteToolStrip,
            this.toolStripSeparator2,
            this.editAddNewHolidayToolStrip,
            this.toolStripSeparator3,
            this.cboYear,
            this.btnNextYear,
            this.btnPreviousYear});
      this.toolStrip.Location = new System.Drawing.Point(3, 0);
      this.toolStrip.Name = "toolStrip";
      this.toolStrip.Size = new System.Drawing.Size(337, 25);
      this.toolStrip.TabIndex = 0;
      // 
      // fileOpenToolStrip
      // 
      this.fileOpenToolStrip.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.fileOpenToolStrip.Image = global::TellaLin.HolidayEditor.Properties.Resources.openHS;
      this.fileOpenToolStrip.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.fileOpenToolStrip.Name = "fileOpenToolStrip";
      this.fileOpenToolStrip.Size = new System.Drawing.Size(23, 22);
      this.fileOpenToolStrip.ToolTipText = "Open ...";
      this.fileOpenToolStrip.Click += new System.EventHandler(this.privateOpenDb);
      // 
      // fileSaveToolStrip
      // 
      this.fileSaveToolStrip.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.fileSaveToolStrip.Image = global::TellaLin.HolidayEditor.Properties.Resources.saveHS;
      this.fileSaveToolStrip.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.fileSaveToolStrip.Name = "fileSaveToolStrip";
      this.fileSaveToolStrip.Size = new System.Drawing.Size(23, 22);
      this.fileSaveToolStrip.ToolTipText = "Save ...";
      this.fileSaveToolStrip.Click += new System.EventHandler(this.privateSaveDb);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
      // 
      // editCutToolStrip
      // 
      this.editCutToolStrip.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.editCutToolStrip.Image = global::TellaLin.HolidayEditor.Properties.Resources.CutHS;
      this.editCutToolStrip.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.editCutToolStrip.Name = "editCutToolStrip";
      this.editCutToolStrip.Size = new System.Drawing.Size(23, 22);
      this.editCutToolStrip.ToolTipText = "Cut";
      this.editCutToolStrip.Click += new System.EventHandler(this.privateCut);
      // 
      // editCopyToolStrip
      // 
      this.editCopyToolStrip.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.editCopyToolStrip.Image = global::TellaLin.HolidayEditor.Properties.Resources.CopyHS;
      this.editCopyToolStrip.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.editCopyToolStrip.Name = "editCopyToolStrip";
      this.editCopyToolStrip.Size = new System.Drawing.Size(23, 22);
      this.editCopyToolStrip.ToolTipText = "Copy";
      this.editCopyToolStrip.Click += new System.EventHandler(this.privateCopy);
      // 
      // editPasteToolStrip
      // 
      this.editPasteToolStrip.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.editPasteToolStrip.Image = global::TellaLin.HolidayEditor.Properties.Resources.PasteHS;
      this.editPasteToolStrip.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.editPasteToolStrip.Name = "editPasteToolStrip";
      this.editPasteToolStrip.Size = new System.Drawing.Size(23, 22);
      this.editPasteToolStrip.ToolTipText = "Paste";
      this.editPasteToolStrip.Click += new System.EventHandler(this.privateInsert);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
      // 
      // editAddNewHolidayToolStrip
      // 
      this.editAddNewHolidayToolStrip.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.editAddNewHolidayToolStrip.Image = global::TellaLin.HolidayEditor.Properties.Resources.Calendar_scheduleHS;
      this.editAddNewHolidayToolStrip.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.editAddNewHolidayToolStrip.Name = "editAddNewHolidayToolStrip";
      this.editAddNewHolidayToolStrip.Size = new System.Drawing.Size(23, 22);
      this.editAddNewHolidayToolStrip.ToolTipText = "Add new Holiday ...";
      this.editAddNewHolidayToolStrip.Click += new System.EventHandler(this.privateNewHoliday);
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
      // 
      // cboYear
      // 
      this.cboYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboYear.Name = "cboYear";
      this.cboYear.Size = new System.Drawing.Size(121, 25);
      this.cboYear.SelectedIndexChanged += new System.EventHandler(this.cboYear_SelectedIndexChanged);
      // 
      // btnNextYear
      // 
      this.btnNextYear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.btnNextYear.Image = ((System.Drawing.Image)(resources.GetObject("btnNextYear.Image")));
      this.btnNextYear.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnNextYear.Name = "btnNextYear";
      this.btnNextYear.Size = new System.Drawing.Size(23, 22);
      this.btnNextYear.Text = "+";
      this.btnNextYear.Click += new System.EventHandler(this.OnNextYear);
      // 
      // btnPreviousYear
      // 
      this.btnPreviousYear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.btnPreviousYear.Image = ((System.Drawing.Image)(resources.GetObject("btnPreviousYear.Image")));
      this.btnPreviousYear.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnPreviousYear.Name = "btnPreviousYear";
      this.btnPreviousYear.Size = new System.Drawing.Size(23, 22);
      this.btnPreviousYear.Text = "-";
      this.btnPreviousYear.Click += new System.EventHandler(this.OnLastYear);
      // 
      // MainForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.ClientSize = new System.Drawing.Size(672, 422);
      this.Controls.Add(this.toolStripContainer);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.statusBar);
      this.Controls.Add(this.mainMenu);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MainMenuStrip = this.mainMenu;
      this.Name = "MainForm";
      this.Text = "Holiday Editor";
      this.Load += new System.EventHandler(this.OnLoad);
      this.panel1.ResumeLayout(false);
      this.mainMenu.ResumeLayout(false);
      this.mainMenu.PerformLayout();
      this.toolStripContainer.ContentPanel.ResumeLayout(false);
      this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
      this.toolStripContainer.TopToolStripPanel.PerformLayout();
      this.toolStripContainer.ResumeLayout(false);
      this.toolStripContainer.PerformLayout();
      this.toolStrip.ResumeLayout(false);
      this.toolStrip.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
