namespace WinAppLauncher.Forms
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAppendShortcut;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEditShortcut;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDeleteItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemInsertShortcut;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemInsertSeparator;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEditSeparator;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMoveUp;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMoveDown;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAbout;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOptions;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSpecialFolders;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAllUsers;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCurrentUser;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAppsFolder;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemInsertShortcut = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAppendShortcut = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemEditShortcut = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemInsertSeparator = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemEditSeparator = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemDeleteItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemMoveUp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMoveDown = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSpecialFolders = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAllUsers = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCurrentUser = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAppsFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenu
            // 
            this.contextMenu.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.toolStripMenuItemInsertShortcut,
                this.toolStripMenuItemAppendShortcut,
                this.toolStripMenuItemEditShortcut,
                this.toolStripSeparator2,
                this.toolStripMenuItemInsertSeparator,
                this.toolStripMenuItemEditSeparator,
                this.toolStripSeparator5,
                this.toolStripMenuItemDeleteItem,
                this.toolStripSeparator1,
                this.toolStripMenuItemMoveUp,
                this.toolStripMenuItemMoveDown,
                this.toolStripSeparator3,
                this.toolStripMenuItemSpecialFolders,
                this.toolStripSeparator6,
                this.toolStripMenuItemOptions,
                this.toolStripMenuItemAbout,
                this.toolStripSeparator4,
                this.toolStripMenuItemExit});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenu.Size = new System.Drawing.Size(208, 304);
            this.contextMenu.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.contextMenu_Closed);
            this.contextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu_Opening);
            // 
            // toolStripMenuItemInsertShortcut
            // 
            this.toolStripMenuItemInsertShortcut.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItemInsertShortcut.Name = "toolStripMenuItemInsertShortcut";
            this.toolStripMenuItemInsertShortcut.ShortcutKeyDisplayString = "Alt+Ins";
            this.toolStripMenuItemInsertShortcut.Size = new System.Drawing.Size(207, 22);
            this.toolStripMenuItemInsertShortcut.Text = "Insert shortcut...";
            this.toolStripMenuItemInsertShortcut.Click += new System.EventHandler(this.toolStripMenuItemInsertShortcut_Click);
            // 
            // toolStripMenuItemAppendShortcut
            // 
            this.toolStripMenuItemAppendShortcut.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItemAppendShortcut.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.toolStripMenuItemAppendShortcut.Name = "toolStripMenuItemAppendShortcut";
            this.toolStripMenuItemAppendShortcut.Size = new System.Drawing.Size(207, 22);
            this.toolStripMenuItemAppendShortcut.Text = "Append shortcut...";
            this.toolStripMenuItemAppendShortcut.Click += new System.EventHandler(this.toolStripMenuItemAppendShortcut_Click);
            // 
            // toolStripMenuItemEditShortcut
            // 
            this.toolStripMenuItemEditShortcut.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItemEditShortcut.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.toolStripMenuItemEditShortcut.Name = "toolStripMenuItemEditShortcut";
            this.toolStripMenuItemEditShortcut.ShortcutKeyDisplayString = "Alt+Enter";
            this.toolStripMenuItemEditShortcut.Size = new System.Drawing.Size(207, 22);
            this.toolStripMenuItemEditShortcut.Text = "Edit shortcut...";
            this.toolStripMenuItemEditShortcut.Click += new System.EventHandler(this.toolStripMenuItemEditShortcut_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(204, 6);
            // 
            // toolStripMenuItemInsertSeparator
            // 
            this.toolStripMenuItemInsertSeparator.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItemInsertSeparator.Name = "toolStripMenuItemInsertSeparator";
            this.toolStripMenuItemInsertSeparator.Size = new System.Drawing.Size(207, 22);
            this.toolStripMenuItemInsertSeparator.Text = "Insert separator...";
            this.toolStripMenuItemInsertSeparator.Click += new System.EventHandler(this.toolStripMenuItemInsertSeparator_Click);
            // 
            // toolStripMenuItemEditSeparator
            // 
            this.toolStripMenuItemEditSeparator.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItemEditSeparator.Name = "toolStripMenuItemEditSeparator";
            this.toolStripMenuItemEditSeparator.Size = new System.Drawing.Size(207, 22);
            this.toolStripMenuItemEditSeparator.Text = "Edit separator...";
            this.toolStripMenuItemEditSeparator.Click += new System.EventHandler(this.toolStripMenuItemEditSeparator_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(204, 6);
            // 
            // toolStripMenuItemDeleteItem
            // 
            this.toolStripMenuItemDeleteItem.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItemDeleteItem.Name = "toolStripMenuItemDeleteItem";
            this.toolStripMenuItemDeleteItem.ShortcutKeyDisplayString = "Alt+Del";
            this.toolStripMenuItemDeleteItem.Size = new System.Drawing.Size(207, 22);
            this.toolStripMenuItemDeleteItem.Text = "Delete item";
            this.toolStripMenuItemDeleteItem.Click += new System.EventHandler(this.toolStripMenuItemDeleteItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(204, 6);
            // 
            // toolStripMenuItemMoveUp
            // 
            this.toolStripMenuItemMoveUp.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItemMoveUp.Name = "toolStripMenuItemMoveUp";
            this.toolStripMenuItemMoveUp.ShortcutKeyDisplayString = "Alt+Up";
            this.toolStripMenuItemMoveUp.Size = new System.Drawing.Size(207, 22);
            this.toolStripMenuItemMoveUp.Text = "Move up";
            this.toolStripMenuItemMoveUp.Click += new System.EventHandler(this.toolStripMenuItemMoveUp_Click);
            // 
            // toolStripMenuItemMoveDown
            // 
            this.toolStripMenuItemMoveDown.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItemMoveDown.Name = "toolStripMenuItemMoveDown";
            this.toolStripMenuItemMoveDown.ShortcutKeyDisplayString = "Alt+Down";
            this.toolStripMenuItemMoveDown.Size = new System.Drawing.Size(207, 22);
            this.toolStripMenuItemMoveDown.Text = "Move down";
            this.toolStripMenuItemMoveDown.Click += new System.EventHandler(this.toolStripMenuItemMoveDown_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(204, 6);
            // 
            // toolStripMenuItemOptions
            // 
            this.toolStripMenuItemOptions.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItemOptions.Name = "toolStripMenuItemOptions";
            this.toolStripMenuItemOptions.ShortcutKeyDisplayString = "Alt+O";
            this.toolStripMenuItemOptions.Size = new System.Drawing.Size(207, 22);
            this.toolStripMenuItemOptions.Text = "Options...";
            this.toolStripMenuItemOptions.Click += new System.EventHandler(this.toolStripMenuItemOptions_Click);
            // 
            // toolStripMenuItemAbout
            // 
            this.toolStripMenuItemAbout.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItemAbout.Name = "toolStripMenuItemAbout";
            this.toolStripMenuItemAbout.Size = new System.Drawing.Size(207, 22);
            this.toolStripMenuItemAbout.Text = "About...";
            this.toolStripMenuItemAbout.Click += new System.EventHandler(this.toolStripMenuItemAbout_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(204, 6);
            // 
            // toolStripMenuItemExit
            // 
            this.toolStripMenuItemExit.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItemExit.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.toolStripMenuItemExit.Name = "toolStripMenuItemExit";
            this.toolStripMenuItemExit.ShortcutKeyDisplayString = "Alt+Q";
            this.toolStripMenuItemExit.Size = new System.Drawing.Size(207, 22);
            this.toolStripMenuItemExit.Text = "Quit";
            this.toolStripMenuItemExit.Click += new System.EventHandler(this.toolStripMenuItemExit_Click);
            // 
            // toolStripMenuItemSpecialFolders
            // 
            this.toolStripMenuItemSpecialFolders.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.toolStripMenuItemAllUsers,
                this.toolStripMenuItemCurrentUser,
                this.toolStripMenuItemAppsFolder});
            this.toolStripMenuItemSpecialFolders.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripMenuItemSpecialFolders.Name = "toolStripMenuItemSpecialFolders";
            this.toolStripMenuItemSpecialFolders.Size = new System.Drawing.Size(207, 22);
            this.toolStripMenuItemSpecialFolders.Text = "Open special folder";
            // 
            // toolStripMenuItemAllUsers
            // 
            this.toolStripMenuItemAllUsers.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.toolStripMenuItemAllUsers.ForeColor = System.Drawing.SystemColors.ControlText;
            this.toolStripMenuItemAllUsers.Name = "toolStripMenuItemAllUsers";
            this.toolStripMenuItemAllUsers.Size = new System.Drawing.Size(199, 22);
            this.toolStripMenuItemAllUsers.Text = "Programs (all users)";
            this.toolStripMenuItemAllUsers.Click += new System.EventHandler(this.toolStripMenuItemAllUsers_Click);
            // 
            // toolStripMenuItemCurrentUser
            // 
            this.toolStripMenuItemCurrentUser.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.toolStripMenuItemCurrentUser.ForeColor = System.Drawing.SystemColors.ControlText;
            this.toolStripMenuItemCurrentUser.Name = "toolStripMenuItemCurrentUser";
            this.toolStripMenuItemCurrentUser.Size = new System.Drawing.Size(199, 22);
            this.toolStripMenuItemCurrentUser.Text = "Programs (current user)";
            this.toolStripMenuItemCurrentUser.Click += new System.EventHandler(this.toolStripMenuItemCurrentUser_Click);
            // 
            // toolStripMenuItemAppsFolder
            // 
            this.toolStripMenuItemAppsFolder.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.toolStripMenuItemAppsFolder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.toolStripMenuItemAppsFolder.Name = "toolStripMenuItemAppsFolder";
            this.toolStripMenuItemAppsFolder.Size = new System.Drawing.Size(199, 22);
            this.toolStripMenuItemAppsFolder.Text = "App folder";
            this.toolStripMenuItemAppsFolder.Click += new System.EventHandler(this.toolStripMenuItemAppsFolder_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(204, 6);
            // 
            // MainForm
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ClientSize = new System.Drawing.Size(250, 645);
            this.ContextMenuStrip = this.contextMenu;
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.ShowInTaskbar = false;
            this.Text = "WinApp Launcher";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Click += new System.EventHandler(this.MainForm_Click);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.MainForm_DragOver);
            this.DoubleClick += new System.EventHandler(this.MainForm_DoubleClick);
            this.MouseEnter += new System.EventHandler(this.MainForm_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.MainForm_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseMove);
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
