/*
 * A modal editor for one launcher shortcut, covering its name, target, arguments, working folder
 * and run-as-administrator flag. On Load it applies the theme, restores the saved position and
 * size, builds the token table and fills the controls. The controls come either from an existing
 * ShortcutItem or from FileName, where a .lnk file is read through the Windows Script Host COM
 * object and any other path becomes the target. OK validates every field, then writes the control
 * values into ShortcutItem and closes with DialogResult.OK. Closing, whether by OK or Cancel,
 * stores the location and size back into the main form's configuration.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using WinAppLauncher.Diagnostics;
using WinAppLauncher.Helpers;
using WinAppLauncher.Properties;
using WinAppLauncher.Themes;

namespace WinAppLauncher.Forms
{
    /// <summary>
    /// ShortcutItem or FileName has to be assigned between construction and showing, because the
    /// controls are filled only in the Load handler.
    /// </summary>
    public class ShortcutEditorDlg : System.Windows.Forms.Form
    {
        /// <summary>
        /// This is both input and output. Set it before showing the dialog to edit an item; after
        /// OK it holds that same instance, changed in place, or a newly created one when it was
        /// null. Hidden keeps the designer from serializing it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ShortcutItem ShortcutItem
        {
            get
            {
                return m_shortcutItem;
            }
            set
            {
                m_shortcutItem = value;
            }
        }
        /// <summary>
        /// A null value means the dialog is adding rather than editing, and UpdateShortcut then
        /// creates the item.
        /// </summary>
        private ShortcutItem m_shortcutItem = null;

        /// <summary>
        /// Filename to use as basis for shortcut info
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string FileName
        {
            get
            {
                return m_sFileName;
            }
            set
            {
                m_sFileName = value;
            }
        }
        /// <summary>
        /// This is only used when ShortcutItem is null. A path ending in ".lnk", in any case, is
        /// read as a shortcut, and any other path becomes the target.
        /// </summary>
        private string m_sFileName = string.Empty;

        /// <summary>
        /// List of special folders we're preparing to handle
        /// </summary>
        List<KeyValuePair<string, string>> m_environmentStrings = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// Only builds the controls; their contents are loaded later, in ShortcutEditor_Load.
        /// </summary>
        public ShortcutEditorDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Any exception is traced and swallowed, so the dialog still opens, possibly with empty
        /// fields.
        /// </summary>
        private void ShortcutEditor_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Apply current theme
                ThemeManager.ApplyCurrentTheme(this);

                // Start with minimum size so it matches initial size
                this.MinimumSize = Size;

                // Determine the max width
                Screen currentScreen = Screen.FromControl(this);
                // The height is capped at the initial height, which is also the minimum, so the
                // form resizes only horizontally. The width is capped so the dialog plus the main
                // form fit the screen; for example, a 1920 working area and a 400 wide main form
                // give a maximum width of 1520.
                this.MaximumSize = new Size(currentScreen.WorkingArea.Width - Program.MainForm.Width, Height);

                // Runs after the minimum and maximum are set, so a restored size is held within
                // those limits.
                LoadSettings();

                // Must come before InitControls, since the expansion it prepares is applied while
                // filling the fields; with an empty table no tokens would be replaced.
                InitEnvironmentStrings();
                InitControls();
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex);
            }
        }

        /// <summary>
        /// Saves on every close, including Cancel and the title bar close button.
        /// </summary>
        private void ShortcutEditor_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {
                SaveSettings();
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex);
            }
        }

        /// <summary>
        /// Point.IsEmpty is true for (0,0), so a window saved exactly at the screen origin is
        /// treated as unsaved. In that case the dialog is placed flush against the main form's
        /// right edge, level with its top.
        /// </summary>
        private void LoadSettings()
        {
            if (Program.MainForm.Configuration.ShortcutEditorLocation.IsEmpty)
            {
                Location = new Point(Program.MainForm.Location.X + Program.MainForm.Width, Program.MainForm.Location.Y);
            }
            else
            {
                Location = Program.MainForm.Configuration.ShortcutEditorLocation;
            }

            // A saved size is applied only when one exists; otherwise the designer size is kept.
            if (!Program.MainForm.Configuration.ShortcutEditorSize.IsEmpty)
            {
                Size = Program.MainForm.Configuration.ShortcutEditorSize;
            }
        }

        /// <summary>
        /// Only writes into the in-memory configuration object held by the main form.
        /// </summary>
        private void SaveSettings()
        {
            Program.MainForm.Configuration.ShortcutEditorLocation = Location;
            Program.MainForm.Configuration.ShortcutEditorSize = Size;
        }

        private void buttonPickShortcutTarget_Click(object sender, EventArgs e)
        {
            try
            {
                PickShortcutTarget();
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex);
            }
        }

        private void buttonPickWorkingFolder_Click(object sender, EventArgs e)
        {
            try
            {
                PickWorkingFolder();
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex);
            }
        }

        /// <summary>
        /// DialogResult is set only when validation passes; setting it is what closes the modal
        /// form, so a failed check leaves the dialog open with the bad fields highlighted.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Check required fields...
                if (OnOk() == true)
                {
                    DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex);
            }
        }

        /// <summary>
        /// Each entry pairs a literal token with the folder path it is replaced by. Only these five
        /// tokens are ever expanded.
        /// </summary>
        private void InitEnvironmentStrings()
        {
            // List of acceptable environment tokens
            m_environmentStrings.Add(new KeyValuePair<string, string>(@"%windir%", System.Environment.GetFolderPath(System.Environment.SpecialFolder.Windows)));
            m_environmentStrings.Add(new KeyValuePair<string, string>(@"%ProgramFiles%", System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles)));
            m_environmentStrings.Add(new KeyValuePair<string, string>(@"%ProgramFiles(x86)%", System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFilesX86)));
            m_environmentStrings.Add(new KeyValuePair<string, string>(@"%HOMEDRIVE%%HOMEPATH%", System.Environment.ExpandEnvironmentVariables(@"%HOMEDRIVE%%HOMEPATH%")));
            m_environmentStrings.Add(new KeyValuePair<string, string>(@"%USERPROFILE%", System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile)));
        }

        /// <summary>
        /// Replaces each token with plain, case-sensitive string matching, so "%WINDIR%" or any
        /// other variable is left as written. For example, "%ProgramFiles%\App\app.exe" becomes the
        /// Program Files folder path followed by "\App\app.exe". "%ProgramFiles%" cannot match
        /// inside "%ProgramFiles(x86)%", because the next character there is "(" rather than "%".
        /// </summary>
        private string ExpandEnvironmentString(string sEnvironmentString)
        {
            // First make sure desired Environment variables are expanded...
            string sExpandedEnvironmentString = sEnvironmentString;
            foreach (KeyValuePair<string, string> environmentString in m_environmentStrings)
            {
                sExpandedEnvironmentString = sExpandedEnvironmentString.Replace(environmentString.Key, environmentString.Value);
            }

            return sExpandedEnvironmentString;
        }

        /// <summary>
        /// An existing item takes precedence over FileName. If neither is set, every field stays
        /// blank for manual entry.
        /// </summary>
        private void InitControls()
        {
            // Two ways this dialog can be called: Editing an existing shortcut...
            if (ShortcutItem != null)
            {
                InitControls(ShortcutItem);
                return;
            }

            // Or adding a new one...
            if (string.IsNullOrEmpty(FileName) == false)
            {
                InitControls(FileName);
                return;
            }
        }

        /// <summary>
        /// The icon is converted to a bitmap for the picture box, so the item's Icon must already
        /// be set.
        /// </summary>
        private void InitControls(ShortcutItem shortcutItem)
        {
            textBoxShortcutName.Text = shortcutItem.ShortcutName;
            textBoxShortcutTarget.Text = shortcutItem.ShortcutTarget;
            textBoxShortcutArguments.Text = shortcutItem.ShortcutArguments;
            textBoxWorkingFolder.Text = shortcutItem.ShortcutWorkingFolder;
            checkBoxRunAsAdministrator.Checked = shortcutItem.RunAsAdministrator;
            pictureBoxIcon.Image = shortcutItem.Icon.ToBitmap();
        }

        /// <summary>
        /// The extension is compared without regard to case, so ".LNK" also counts as a shortcut.
        /// </summary>
        private void InitControls(string sFileName)
        {
            // Is it a shortcut?
            if (string.Equals(Path.GetExtension(sFileName), ".lnk", StringComparison.OrdinalIgnoreCase))
            {
                // If so, examine its content to populate edit controls...
                ShortcutItem shortcutItem = GetShortcutInfo(sFileName);
                // The run-as-administrator flag is not read from the .lnk file, so the checkbox
                // stays unchecked in this path.
                if (shortcutItem != null)
                {
                    InitControls(shortcutItem);
                }
            }
            else
            {
                // For "C:\Tools\app.exe" this sets the name to "app", the target to the full path
                // and the working folder to "C:\Tools", and leaves arguments empty.
                textBoxShortcutName.Text = Path.GetFileNameWithoutExtension(sFileName);
                textBoxShortcutTarget.Text = ExpandEnvironmentString(sFileName);

                // Default Working folder to folder where file is located...
                textBoxWorkingFolder.Text = ExpandEnvironmentString(Path.GetDirectoryName(sFileName));

                // Make an effort to add icon of shortcut target
                pictureBoxIcon.Image = ShortcutItem.GetAssociatedIcon(textBoxShortcutTarget.Text).ToBitmap();
            }
        }

        /// <summary>
        /// CreateShortcut on an existing .lnk path loads its stored properties; nothing is written
        /// because Save is never called. The item returned here is used only to fill the controls
        /// and is not stored in ShortcutItem, so OK later creates a fresh item from the control
        /// values.
        /// </summary>
        private ShortcutItem GetShortcutInfo(string sShortcutPath)
        {
            // Go through the COM interface to get shortcut information...
            IWshRuntimeLibrary.WshShell objShell = new IWshRuntimeLibrary.WshShell();
            IWshRuntimeLibrary.IWshShortcut shortcut = (IWshRuntimeLibrary.IWshShortcut)objShell.CreateShortcut(sShortcutPath);
            ShortcutItem shortcutItem = new ShortcutItem
            {
                // The metrics we need to fill in...
                ShortcutTarget = ExpandEnvironmentString(shortcut.TargetPath),
                ShortcutArguments = ExpandEnvironmentString(shortcut.Arguments),
                ShortcutName = Path.GetFileNameWithoutExtension(sShortcutPath),
                ShortcutWorkingFolder = ExpandEnvironmentString(shortcut.WorkingDirectory),
            };

            // Make an effort to add icon of shortcut target
            shortcutItem.UpdateIcon();

            return shortcutItem;
        }

        /// <summary>
        /// Returns true and overwrites sFileName only when the user confirms. An existing path is
        /// split so the dialog opens in its folder with its name preselected, and CheckFileExists
        /// limits the choice to files that exist.
        /// </summary>
        private bool PickFile(ref string sFileName)
        {
            bool bOk = false;

            // Now use the common file dialog to give user chance to confirm or refine file name choice...
            OpenFileDialog openFileDialog = new OpenFileDialog();

            if (string.IsNullOrEmpty(sFileName) == false)
            {
                openFileDialog.FileName = Path.GetFileName(sFileName);
                openFileDialog.InitialDirectory = Path.GetDirectoryName(sFileName);
            }
            openFileDialog.CheckFileExists = true;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                sFileName = openFileDialog.FileName;
                bOk = true;
            }
            openFileDialog.Dispose();

            return (bOk);
        }

        /// <summary>
        /// The current text, even when empty, is passed as the starting folder; sFolderName changes
        /// only when the user confirms.
        /// </summary>
        private bool PickFolder(ref string sFolderName)
        {
            bool bOk = false;

            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();

            folderBrowserDialog.SelectedPath = sFolderName;
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                sFolderName = folderBrowserDialog.SelectedPath;
                bOk = true;
            }
            folderBrowserDialog.Dispose();

            return (bOk);
        }

        /// <summary>
        /// The icon preview is refreshed only when a new file is picked; typing a target by hand
        /// does not update it.
        /// </summary>
        private void PickShortcutTarget()
        {
            string sShortcutTarget = textBoxShortcutTarget.Text;
            if (PickFile(ref sShortcutTarget))
            {
                textBoxShortcutTarget.Text = ExpandEnvironmentString(sShortcutTarget);
                pictureBoxIcon.Image = ShortcutItem.GetAssociatedIcon(textBoxShortcutTarget.Text).ToBitmap();
            }
        }

        /// <summary>
        /// The chosen folder is stored as returned, without token expansion.
        /// </summary>
        private void PickWorkingFolder()
        {
            string sWorkingFolder = textBoxWorkingFolder.Text;
            if (PickFolder(ref sWorkingFolder))
            {
                textBoxWorkingFolder.Text = sWorkingFolder;
            }
        }

        /// <summary>
        /// UpdateShortcut runs only after every check passes, so a failed OK leaves ShortcutItem
        /// untouched.
        /// </summary>
        private bool OnOk()
        {
            bool bOk = false;

            // Make sure user filled in the required information...
            if (ValidateControls())
            {
                // Update the shortcut item so it's good to go...
                UpdateShortcut();
                bOk = true;
            }

            return bOk;
        }

        /// <summary>
        /// Uses &amp;= rather than &amp;&amp; so all three validators always run. Each clears or
        /// sets its own highlight, and one click can raise up to three message boxes.
        /// </summary>
        private bool ValidateControls()
        {
            bool bOk = true;

            bOk &= ValidateShortcutName();
            bOk &= ValidateShortcutTarget();
            bOk &= ValidateWorkingFolder();

            return bOk;
        }

        /// <summary>
        /// The highlight is reset to the form's color first, so a field that was red clears once
        /// corrected. A name made only of spaces counts as filled.
        /// </summary>
        private bool ValidateShortcutName()
        {
            bool bOk = false;

            // Default is no error highlight
            textBoxShortcutName.BackColor = BackColor;

            if (string.IsNullOrEmpty(textBoxShortcutName.Text) == false)
            {
                bOk = true;
            }
            else
            {
                // Error highlight the field in error
                textBoxShortcutName.BackColor = Color.Red;

                // And let the user know as well...
                MessageBox.Show(Resources.IDS_SHORTCUT_LABEL_MISSING, Resources.IDS_APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return bOk;
        }

        /// <summary>
        /// The text is checked exactly as typed, with no token expansion, so an unexpanded token
        /// makes the target fail. Both a file and a folder are accepted as targets.
        /// </summary>
        private bool ValidateShortcutTarget()
        {
            bool bOk = false;

            // Default is no error highlight
            textBoxShortcutTarget.BackColor = BackColor;

            if (string.IsNullOrEmpty(textBoxShortcutTarget.Text) == false)
            {
                // Make sure the target file exists first...
                if (File.Exists(textBoxShortcutTarget.Text))
                {
                    bOk = true;
                }
                else if (Directory.Exists(textBoxShortcutTarget.Text))
                {
                    bOk = true;
                }
                else 
                {
                    // Error highlight the field in error
                    textBoxShortcutTarget.BackColor = Color.Red;

                    // And let the user know as well...
                    MessageBox.Show(Resources.IDS_SHORTCUT_TARGET_NOT_FOUND, Resources.IDS_APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // Error highlight the field in error
                textBoxShortcutTarget.BackColor = Color.Red;

                // And let the user know as well...
                MessageBox.Show(Resources.IDS_SHORTCUT_TARGET_MISSING, Resources.IDS_APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return bOk;
        }

        /// <summary>
        /// An empty folder is allowed, but any text given must name an existing directory.
        /// </summary>
        private bool ValidateWorkingFolder()
        {
            bool bOk = false;

            // Default is no error highlight
            textBoxWorkingFolder.BackColor = BackColor;

            if (string.IsNullOrEmpty(textBoxWorkingFolder.Text) == false)
            {
                if (Directory.Exists(textBoxWorkingFolder.Text) == true)
                {
                    bOk = true;
                }
                else
                {
                    // Error highlight the field in error
                    textBoxWorkingFolder.BackColor = Color.Red;

                    // And let the user know as well...
                    MessageBox.Show(Resources.IDS_WORKING_FOLDER_NOT_FOUND, Resources.IDS_APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // Working folder is optional
                bOk = true;
            }

            return bOk;
        }

        /// <summary>
        /// Fields are written into the existing instance, so the caller's reference sees the edits.
        /// The icon is updated last because it depends on the target just assigned.
        /// </summary>
        private void UpdateShortcut()
        {
            // If there's no shortcut item already, make one...
            if (ShortcutItem == null)
            {
                ShortcutItem = new ShortcutItem();
            }

            // Save the attributes we have to collect ourselves...
            ShortcutItem.ShortcutName = textBoxShortcutName.Text;
            ShortcutItem.ShortcutTarget = textBoxShortcutTarget.Text;
            ShortcutItem.ShortcutArguments = textBoxShortcutArguments.Text;
            ShortcutItem.ShortcutWorkingFolder = textBoxWorkingFolder.Text;
            ShortcutItem.RunAsAdministrator = checkBoxRunAsAdministrator.Checked;

            // And last let the shortcut collect its own icon for itself...
            ShortcutItem.UpdateIcon();
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is disposed only when managed disposal is requested and it was created.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShortcutEditorDlg));
			this.labelShortcutName = new System.Windows.Forms.Label();
			this.textBoxShortcutName = new System.Windows.Forms.TextBox();
			this.textBoxShortcutTarget = new System.Windows.Forms.TextBox();
			this.labelShortcutTarget = new System.Windows.Forms.Label();
			this.textBoxWorkingFolder = new System.Windows.Forms.TextBox();
			this.labelWorkingFolder = new System.Windows.Forms.Label();
			this.pictureBoxIcon = new System.Windows.Forms.PictureBox();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonPickShortcutTarget = new System.Windows.Forms.Button();
			this.buttonPickWorkingFolder = new System.Windows.Forms.Button();
			this.textBoxShortcutArguments = new System.Windows.Forms.TextBox();
			this.labelShortcutArguments = new System.Windows.Forms.Label();
			this.checkBoxRunAsAdministrator = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).BeginInit();
			this.SuspendLayout();
			// 
			// labelShortcutName
			// 
			this.labelShortcutName.AutoSize = true;
			this.labelShortcutName.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.labelShortcutName.Location = new System.Drawing.Point(10, 57);
			this.labelShortcutName.Name = "labelShortcutName";
			this.labelShortcutName.Size = new System.Drawing.Size(75, 13);
			this.labelShortcutName.TabIndex = 0;
			this.labelShortcutName.Text = "Shortcut label:";
			// 
			// textBoxShortcutName
			// 
			this.textBoxShortcutName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxShortcutName.BackColor = System.Drawing.Color.DimGray;
			this.textBoxShortcutName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxShortcutName.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.textBoxShortcutName.Location = new System.Drawing.Point(98, 54);
			this.textBoxShortcutName.Name = "textBoxShortcutName";
			this.textBoxShortcutName.Size = new System.Drawing.Size(473, 20);
			this.textBoxShortcutName.TabIndex = 0;
			// 
			// textBoxShortcutTarget
			// 
			this.textBoxShortcutTarget.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxShortcutTarget.BackColor = System.Drawing.Color.DimGray;
			this.textBoxShortcutTarget.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxShortcutTarget.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.textBoxShortcutTarget.Location = new System.Drawing.Point(98, 80);
			this.textBoxShortcutTarget.Name = "textBoxShortcutTarget";
			this.textBoxShortcutTarget.Size = new System.Drawing.Size(473, 20);
			this.textBoxShortcutTarget.TabIndex = 1;
			// 
			// labelShortcutTarget
			// 
			this.labelShortcutTarget.AutoSize = true;
			this.labelShortcutTarget.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.labelShortcutTarget.Location = new System.Drawing.Point(10, 83);
			this.labelShortcutTarget.Name = "labelShortcutTarget";
			this.labelShortcutTarget.Size = new System.Drawing.Size(80, 13);
			this.labelShortcutTarget.TabIndex = 2;
			this.labelShortcutTarget.Text = "Shortcut target:";
			// 
			// textBoxWorkingFolder
			// 
			this.textBoxWorkingFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxWorkingFolder.BackColor = System.Drawing.Color.DimGray;
			this.textBoxWorkingFolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxWorkingFolder.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.textBoxWorkingFolder.Location = new System.Drawing.Point(98, 132);
			this.textBoxWorkingFolder.Name = "textBoxWorkingFolder";
			this.textBoxWorkingFolder.Size = new System.Drawing.Size(473, 20);
			this.textBoxWorkingFolder.TabIndex = 4;
			// 
			// labelWorkingFolder
			// 
			this.labelWorkingFolder.AutoSize = true;
			this.labelWorkingFolder.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.labelWorkingFolder.Location = new System.Drawing.Point(10, 135);
			this.labelWorkingFolder.Name = "labelWorkingFolder";
			this.labelWorkingFolder.Size = new System.Drawing.Size(79, 13);
			this.labelWorkingFolder.TabIndex = 4;
			this.labelWorkingFolder.Text = "Working folder:";
			// 
			// pictureBoxIcon
			// 
			this.pictureBoxIcon.Location = new System.Drawing.Point(98, 12);
			this.pictureBoxIcon.Name = "pictureBoxIcon";
			this.pictureBoxIcon.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxIcon.TabIndex = 6;
			this.pictureBoxIcon.TabStop = false;
			// 
			// buttonOk
			// 
			this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOk.BackColor = System.Drawing.Color.DimGray;
			this.buttonOk.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
			this.buttonOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonOk.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.buttonOk.Location = new System.Drawing.Point(415, 180);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(94, 23);
			this.buttonOk.TabIndex = 7;
			this.buttonOk.Text = "OK";
			this.buttonOk.UseVisualStyleBackColor = false;
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.BackColor = System.Drawing.Color.DimGray;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCancel.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.buttonCancel.Location = new System.Drawing.Point(515, 180);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(94, 23);
			this.buttonCancel.TabIndex = 8;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = false;
			// 
			// buttonPickShortcutTarget
			// 
			this.buttonPickShortcutTarget.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonPickShortcutTarget.BackColor = System.Drawing.Color.DimGray;
			this.buttonPickShortcutTarget.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
			this.buttonPickShortcutTarget.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonPickShortcutTarget.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.buttonPickShortcutTarget.Location = new System.Drawing.Point(577, 80);
			this.buttonPickShortcutTarget.Name = "buttonPickShortcutTarget";
			this.buttonPickShortcutTarget.Size = new System.Drawing.Size(32, 21);
			this.buttonPickShortcutTarget.TabIndex = 2;
			this.buttonPickShortcutTarget.Text = "...";
			this.buttonPickShortcutTarget.UseVisualStyleBackColor = false;
			this.buttonPickShortcutTarget.Click += new System.EventHandler(this.buttonPickShortcutTarget_Click);
			// 
			// buttonPickWorkingFolder
			// 
			this.buttonPickWorkingFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonPickWorkingFolder.BackColor = System.Drawing.Color.DimGray;
			this.buttonPickWorkingFolder.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
			this.buttonPickWorkingFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonPickWorkingFolder.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.buttonPickWorkingFolder.Location = new System.Drawing.Point(577, 132);
			this.buttonPickWorkingFolder.Name = "buttonPickWorkingFolder";
			this.buttonPickWorkingFolder.Size = new System.Drawing.Size(32, 21);
			this.buttonPickWorkingFolder.TabIndex = 5;
			this.buttonPickWorkingFolder.Text = "...";
			this.buttonPickWorkingFolder.UseVisualStyleBackColor = false;
			this.buttonPickWorkingFolder.Click += new System.EventHandler(this.buttonPickWorkingFolder_Click);
			// 
			// textBoxShortcutArguments
			// 
			this.textBoxShortcutArguments.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxShortcutArguments.BackColor = System.Drawing.Color.DimGray;
			this.textBoxShortcutArguments.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxShortcutArguments.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.textBoxShortcutArguments.Location = new System.Drawing.Point(98, 106);
			this.textBoxShortcutArguments.Name = "textBoxShortcutArguments";
			this.textBoxShortcutArguments.Size = new System.Drawing.Size(473, 20);
			this.textBoxShortcutArguments.TabIndex = 3;
			// 
			// labelShortcutArguments
			// 
			this.labelShortcutArguments.AutoSize = true;
			this.labelShortcutArguments.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.labelShortcutArguments.Location = new System.Drawing.Point(10, 109);
			this.labelShortcutArguments.Name = "labelShortcutArguments";
			this.labelShortcutArguments.Size = new System.Drawing.Size(60, 13);
			this.labelShortcutArguments.TabIndex = 8;
			this.labelShortcutArguments.Text = "Arguments:";
			// 
			// checkBoxRunAsAdministrator
			// 
			this.checkBoxRunAsAdministrator.AutoSize = true;
			this.checkBoxRunAsAdministrator.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.checkBoxRunAsAdministrator.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.checkBoxRunAsAdministrator.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.checkBoxRunAsAdministrator.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkBoxRunAsAdministrator.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.checkBoxRunAsAdministrator.Location = new System.Drawing.Point(98, 159);
			this.checkBoxRunAsAdministrator.Name = "checkBoxRunAsAdministrator";
			this.checkBoxRunAsAdministrator.Size = new System.Drawing.Size(119, 17);
			this.checkBoxRunAsAdministrator.TabIndex = 6;
			this.checkBoxRunAsAdministrator.Text = "Run as administrator";
			this.checkBoxRunAsAdministrator.UseVisualStyleBackColor = true;
			// 
			// ShortcutEditorDlg
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(623, 215);
			this.Controls.Add(this.checkBoxRunAsAdministrator);
			this.Controls.Add(this.textBoxShortcutArguments);
			this.Controls.Add(this.labelShortcutArguments);
			this.Controls.Add(this.buttonPickWorkingFolder);
			this.Controls.Add(this.buttonPickShortcutTarget);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.pictureBoxIcon);
			this.Controls.Add(this.textBoxWorkingFolder);
			this.Controls.Add(this.labelWorkingFolder);
			this.Controls.Add(this.textBoxShortcutTarget);
			this.Controls.Add(this.labelShortcutTarget);
			this.Controls.Add(this.textBoxShortcutName);
			this.Controls.Add(this.labelShortcutName);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ShortcutEditorDlg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Shortcut Editor";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ShortcutEditor_FormClosing);
			this.Load += new System.EventHandler(this.ShortcutEditor_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created by InitializeComponent. The text boxes and checkbox are read back in
        /// UpdateShortcut, and the validators switch their background between the form color and
        /// red.
        /// </summary>
        private System.Windows.Forms.Label labelShortcutName;
        private System.Windows.Forms.TextBox textBoxShortcutName;
        private System.Windows.Forms.TextBox textBoxShortcutTarget;
        private System.Windows.Forms.Label labelShortcutTarget;
        private System.Windows.Forms.TextBox textBoxWorkingFolder;
        private System.Windows.Forms.Label labelWorkingFolder;
        private System.Windows.Forms.PictureBox pictureBoxIcon;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonPickShortcutTarget;
        private System.Windows.Forms.Button buttonPickWorkingFolder;
        private System.Windows.Forms.TextBox textBoxShortcutArguments;
        private System.Windows.Forms.Label labelShortcutArguments;
        private System.Windows.Forms.CheckBox checkBoxRunAsAdministrator;
	}
}
