using System;
using System.Windows.Forms;

using TellaLin.CommonDialogs.Core;
using TellaLin.Profiles.Properties;

namespace TellaLin.Profiles.Content
{
	partial class ProfilesContent
	{
		#region Designer Code

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Root1");
			this.splitContainer = new System.Windows.Forms.SplitContainer();
			this.roleTree = new System.Windows.Forms.TreeView();
			this.userView = new TellaLinListView();
			this.userContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuEditAdd = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.menuEditResetPassword = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.menuEditEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.menuEditWatcherSettings = new System.Windows.Forms.ToolStripMenuItem();
			this.menuEditLockMonths = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.menuEditAddLicense = new System.Windows.Forms.ToolStripMenuItem();
			this.menuEditRemoveLicense = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.menuEditCut = new System.Windows.Forms.ToolStripMenuItem();
			this.menuEditCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.menuEditPaste = new System.Windows.Forms.ToolStripMenuItem();
			this.menuEditDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.menuEditStartTellaLin = new System.Windows.Forms.ToolStripMenuItem();
			this.controlState = new CtrlState.ControlStateExtender();
			this.menuEditRename = new System.Windows.Forms.ToolStripMenuItem();
			this.splitContainer.Panel1.SuspendLayout();
			this.splitContainer.Panel2.SuspendLayout();
			this.splitContainer.SuspendLayout();
			this.userContextMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer
			// 
			this.controlState.SetControlKey(this.splitContainer, "splitContainer");
			this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer.Location = new System.Drawing.Point(0, 0);
			this.splitContainer.Name = "splitContainer";
			// 
			// splitContainer.Panel1
			// 
			this.controlState.SetControlKey(this.splitContainer.Panel1, "Panel1");
			this.splitContainer.Panel1.Controls.Add(this.roleTree);
			// 
			// splitContainer.Panel2
			// 
			this.controlState.SetControlKey(this.splitContainer.Panel2, "Panel2");
			this.splitContainer.Panel2.Controls.Add(this.userView);
			this.splitContainer.Size = new System.Drawing.Size(595, 335);
			this.splitContainer.SplitterDistance = 150;
			this.splitContainer.TabIndex = 0;
			// 
			// roleTree
			// 
			this.roleTree.AllowDrop = true;
			this.controlState.SetControlKey(this.roleTree, "roleTree");
			this.roleTree.Dock = System.Windows.Forms.DockStyle.Fill;
			this.roleTree.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.roleTree.FullRowSelect = true;
			this.roleTree.HotTracking = true;
			this.roleTree.Location = new System.Drawing.Point(0, 0);
			this.roleTree.Name = "roleTree";
			treeNode1.Name = "Node0";
			treeNode1.Text = "Root1";
			this.roleTree.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
			this.roleTree.ShowRootLines = false;
			this.roleTree.Size = new System.Drawing.Size(150, 335);
			this.roleTree.TabIndex = 0;
			this.roleTree.DragDrop += new System.Windows.Forms.DragEventHandler(OnDragDrop);
			this.roleTree.DragEnter += new System.Windows.Forms.DragEventHandler(OnDragEnter);
			this.roleTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.OnAfterSelectTreeNode);
			// 
			// userView
			// 
			this.userView.AllowDrop = true;
			this.controlState.SetControlKey(this.userView, "userView");
			this.userView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.userView.FullRowSelect = true;
			this.userView.GridLines = true;
			this.userView.Location = new System.Drawing.Point(0, 0);
			this.userView.Name = "userView";
			this.userView.Size = new System.Drawing.Size(441, 335);
			this.userView.TabIndex = 0;
			this.userView.UseCompatibleStateImageBehavior = false;
			this.userView.View = System.Windows.Forms.View.Details;
			this.userView.DragEnter += new System.Windows.Forms.DragEventHandler(OnDragEnter);
			this.userView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseDoubleClick);
			this.userView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
			this.userView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
			this.userView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.OnSort);
			// 
			// userContextMenu
			// 
			this.controlState.SetControlKey(this.userContextMenu, "userContextMenu");
			this.userContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuEditAdd,
            this.menuEditRename,
            this.toolStripSeparator3,
            this.menuEditResetPassword,
            this.toolStripSeparator1,
            this.menuEditEdit,
            this.menuEditWatcherSettings,
            this.menuEditLockMonths,
            this.toolStripMenuItem1,
            this.menuEditAddLicense,
            this.menuEditRemoveLicense,
            this.toolStripSeparator2,
            this.menuEditCut,
            this.menuEditCopy,
            this.menuEditPaste,
            this.menuEditDelete,
            this.toolStripSeparator5,
            this.menuEditStartTellaLin});
			this.userContextMenu.Name = "userContextMenu";
			this.userContextMenu.Size = new System.Drawing.Size(263, 342);
			// 
			// menuEditAdd
			// 
			this.controlState.SetControlKey(this.menuEditAdd, "menuEditAdd");
			this.menuEditAdd.Name = "menuEditAdd";
			this.menuEditAdd.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
			this.menuEditAdd.Size = new System.Drawing.Size(262, 22);
			this.menuEditAdd.Text = "&Add ...";
			this.menuEditAdd.Click += new System.EventHandler(this.OnAddUserProfile);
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
			// toolStripSeparator1
			// 
			this.controlState.SetControlKey(this.toolStripSeparator1, "toolStripSeparator1");
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(259, 6);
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
			// toolStripMenuItem1
			// 
			this.controlState.SetControlKey(this.toolStripMenuItem1, "toolStripMenuItem1");
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(259, 6);
			// 
			// menuEditAddLicense
			// 
			this.controlState.SetControlKey(this.menuEditAddLicense, "menuEditAddLicense");
			this.menuEditAddLicense.Name = "menuEditAddLicense";
			this.menuEditAddLicense.Size = new System.Drawing.Size(262, 22);
			this.menuEditAddLicense.Text = "Add &License for User";
			this.menuEditAddLicense.Click += new System.EventHandler(this.OnAddLicense);
			// 
			// menuEditRemoveLicense
			// 
			this.controlState.SetControlKey(this.menuEditRemoveLicense, "menuEditRemoveLicense");
			this.menuEditRemoveLicense.Name = "menuEditRemoveLicense";
			this.menuEditRemoveLicense.Size = new System.Drawing.Size(262, 22);
			this.menuEditRemoveLicense.Text = "&Remove License for User";
			this.menuEditRemoveLicense.Click += new System.EventHandler(this.OnRemoveLicense);
			// 
			// toolStripSeparator2
			// 
			this.controlState.SetControlKey(this.toolStripSeparator2, "toolStripSeparator2");
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(259, 6);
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
			this.menuEditDelete.Click += new System.EventHandler(this.OnDeleteUserProfiles);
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
			// controlState
			// 
			this.controlState.Section = "ProfilesContent";
			// 
			// menuEditRename
			// 
			this.controlState.SetControlKey(this.menuEditRename, "menuEditRename");
			this.menuEditRename.Name = "menuEditRename";
			this.menuEditRename.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
			this.menuEditRename.Size = new System.Drawing.Size(262, 22);
			this.menuEditRename.Text = "Rename ...";
			this.menuEditRename.Click += new System.EventHandler(this.OnRenameUserProfile);
			// 
			// ProfilesContent
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.controlState.SetControlKey(this, "LocalizedControl");
			this.Controls.Add(this.splitContainer);
			this.Name = "ProfilesContent";
			this.Size = new System.Drawing.Size(595, 335);
			this.Load += new System.EventHandler(this.OnLoad);
			this.splitContainer.Panel1.ResumeLayout(false);
			this.splitContainer.Panel2.ResumeLayout(false);
			this.splitContainer.ResumeLayout(false);
			this.userContextMenu.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private SplitContainer splitContainer;
		private TreeView roleTree;
		private TellaLinListView userView;
		private ContextMenuStrip userContextMenu;
		private ToolStripMenuItem menuEditAdd;
		private ToolStripMenuItem menuEditEdit;
		private ToolStripSeparator toolStripMenuItem1;
		private ToolStripMenuItem menuEditDelete;
		private CtrlState.ControlStateExtender controlState;
		private ToolStripMenuItem menuEditCopy;
		private ToolStripMenuItem menuEditCut;
		private ToolStripMenuItem menuEditPaste;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem menuEditWatcherSettings;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripMenuItem menuEditStartTellaLin;
		private ToolStripMenuItem menuEditLockMonths;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem menuEditResetPassword;
		private ToolStripMenuItem menuEditAddLicense;
		private ToolStripMenuItem menuEditRemoveLicense;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem menuEditRename;
		#endregion
	}
}
