/*
 * Runs a borderless, top-most launcher bar that sits on a screen edge or corner, shrinks to a thin
 * strip or small square when idle, and widens to full working-area height when the mouse enters, a
 * file is dragged over it, or the registered global hotkey fires. The shortcut list lives in a
 * Configuration object that is loaded from the user's application-data folder at startup and saved
 * when the form closes. OnPaint draws the list itself and marks each entry's Visible flag, which
 * hit testing, keyboard selection and scrolling then rely on. Mouse movement and the arrow keys
 * set m_hoveredShortcut, and every click, key and context-menu action targets that entry.
 * m_bDoNotCollapse is raised while dialogs or the context menu are open so that leaving the form
 * or pressing the hotkey does not collapse the bar.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WinAppLauncher.Diagnostics;
using WinAppLauncher.Helpers;
using WinAppLauncher.Properties;
using WinAppLauncher.Themes;
using Microsoft.Win32;
using System.ComponentModel;
using System.Linq;

namespace WinAppLauncher.Forms
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Expanded width. MainForm_Load overwrites it with the form's width, and IsExpanded
        /// compares the current width against it, so it must always differ from m_nCollapsedWidth.
        /// </summary>
        private int m_nExpandedWidth = 220;
        /// <summary>
        /// Collapsed thickness in pixels. It is the strip width for left and right placements and
        /// both sides of the square for corner placements.
        /// </summary>
        private int m_nCollapsedWidth = 2;

        /// <summary>
        /// True while a dialog or the context menu is open. MouseLeave and the hotkey handler skip
        /// collapsing while it is set.
        /// </summary>
        private bool m_bDoNotCollapse = false;
        /// <summary>
        /// Recomputed at the end of every expanded paint. It is true only when some trailing entry
        /// did not fit, which stops the wheel from scrolling down past the end of the list.
        /// </summary>
        private bool m_bEnableScrolling = true;
        /// <summary>
        /// Index of the first entry drawn. OnPaint marks entries before it invisible, and it is
        /// reset to 0 on every expand and after the options dialog is accepted.
        /// </summary>
        private int m_nScrollIndex = 0;
        /// <summary>
        /// Remembers whether the cursor was inside m_logoRectangle, so HitTest repaints only when
        /// the cursor crosses the logo's border.
        /// </summary>
        private bool m_bLogoHovered = false;

        /// <summary>
        /// Bounds of the bottom logo image, recomputed in OnPaint while expanded. It is set to
        /// Empty when licensed, so the Contains checks in HitTest and MainForm_Click never match.
        /// </summary>
        private Rectangle m_logoRectangle = Rectangle.Empty;

        private Configuration m_configuration = null;
        /// <summary>
        /// Entry under the mouse or reached with the arrow keys, or null for none. It is drawn
        /// highlighted and is the target of launching, editing, deleting, moving and inserting
        /// before.
        /// </summary>
        private ShortcutBase m_hoveredShortcut = null;
        /// <summary>
        /// X is the horizontal margin applied on both sides of each entry. Y is the top offset
        /// where drawing starts and above which HitTest ignores the mouse.
        /// </summary>
        private Point m_shortcutsLocation = new Point(12, 4);

        /// <summary>
        /// Id given to RegisterHotKey and UnregisterHotKey, and matched against the message's
        /// wParam in WndProc.
        /// </summary>
        private const int m_nExpandHotKeyId = 1;
        /// <summary>
        /// Opened by MainForm_Click when an unlicensed logo is clicked and the buy button is turned
        /// off.
        /// </summary>
        internal const string m_sVendorWebSite = "http://www.allador.ch";
        /// <summary>
        /// Companion form that draws the shadow. It is created in MainForm_Load, so expand,
        /// collapse and placement must not run before load.
        /// </summary>
        private DropShadowForm m_dropShadowForm = null;

        /// <summary>
        /// Exposes the live configuration. This file itself reads it back through Program.MainForm.
        /// Setting it does not repaint the form or re-register the hotkey.
        /// </summary>
        public Configuration Configuration
        {
            get { return m_configuration; }
            set { m_configuration = value; }
        }

        public MainForm()
        {
            this.InitializeComponent();

            // MouseWheel is subscribed in code because the designer file does not wire it.
            this.MouseWheel += new MouseEventHandler(MainForm_MouseWheel);
        }

        /// <summary>
        /// The order matters. The width is captured before anything compares widths, and the shadow
        /// and configuration must exist before RegisterHotKey and CollapseLaunchbar use them.
        /// Exceptions are only traced, so a failure part-way leaves the bar in whatever state it
        /// reached.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            try
            {
                m_nExpandedWidth = this.Width;

                m_dropShadowForm = new DropShadowForm(this);

                this.LoadConfiguration();

                this.RegisterHotKey();
                ThemeManager.ApplyCurrentTheme(this);

                // A zero ActivationCounter opens the options dialog before the first collapse. The
                // counter is only read here.
                if (this.Configuration.ActivationCounter == 0)
                {
                    // show options the first time you run this program
                    this.HandleOptions();
                }

                // Start collapsed; the bar expands later on mouse enter, drag enter or the hotkey.
                this.CollapseLaunchbar();
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex);
            }
        }

        /// <summary>
        /// A failed save lets the user choose Cancel, which keeps the application open with the
        /// unsaved list. The hotkey is released only when closing actually proceeds, so a cancelled
        /// close keeps it working. Application.Exit also raises this event, so quitting from the
        /// menu or with Alt+Q saves too.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.SaveConfiguration())
            {
                if (MessageBox.Show(Resources.IDS_CONFIG_FILE_SAVE_FAILED, Resources.IDS_APP_NAME, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                    e.Cancel = true;
            }

            if (!e.Cancel)
                UnregisterHotKey();
        }

        private void MainForm_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // Focus is taken only on the collapsed-to-expanded transition, so keys then reach
                // ProcessCmdKey.
                if (!this.IsExpanded())
                {
                    this.ExpandLaunchbar();

                    this.Focus();
                }
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex);
            }
        }

        private void MainForm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Repaints only when the hovered entry changes, not on every pixel of movement.
                ShortcutBase shortcut = this.HitTest(e.Location);
                if (shortcut != m_hoveredShortcut)
                {
                    m_hoveredShortcut = shortcut;
                    this.Invalidate();
                }
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex);
            }
        }

        private void MainForm_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // Collapse on leave unless a dialog or the menu holds the bar open. Capture is
                // released in both cases, undoing the capture set by the hotkey path in WndProc.
                if (this.IsExpanded() && !m_bDoNotCollapse)
                {
                    // if mouse has left the form, collapse it
                    CollapseLaunchbar();
                }

                // release mouse
                this.Capture = false;
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex);
            }
        }

        private void MainForm_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                // Each wheel event moves exactly one entry, whatever the magnitude of Delta.
                // Downward scrolling is allowed only while the last paint hid trailing entries,
                // and upward scrolling stops at 0. For example, if ten entries exist and only 0 to
                // 6 fit, a notch down sets the index to 1 and the next paint starts at entry 1.
                if (e.Delta < 0 && m_bEnableScrolling)
                {
                    m_nScrollIndex++;
                    Invalidate();
                }
                else if (e.Delta > 0 && (m_nScrollIndex > 0))
                {
                    m_nScrollIndex--;
                    Invalidate();
                }
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex);
            }
        }

        private void contextMenu_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // show context menu, but prevent the form from collapsing
                m_bDoNotCollapse = true;

                // Items that need a target are disabled when nothing is hovered. Append, insert
                // separator, special folders, options, about and quit always stay enabled.
                toolStripMenuItemInsertShortcut.Enabled = m_hoveredShortcut != null;
                toolStripMenuItemEditShortcut.Enabled = ((m_hoveredShortcut != null) && (m_hoveredShortcut is ShortcutItem));
                this.toolStripMenuItemDeleteItem.Enabled = m_hoveredShortcut != null;

                // Shortcut edit and separator edit are enabled by the hovered entry's type, so at
                // most one of them is active.
                this.toolStripMenuItemEditSeparator.Enabled = ((m_hoveredShortcut != null) && (m_hoveredShortcut is ShortcutSeparator));

                toolStripMenuItemMoveUp.Enabled = false;
                toolStripMenuItemMoveDown.Enabled = false;
                if (m_hoveredShortcut != null)
                {
                    // IndexOf returns -1 if the hovered entry is not in the list, which leaves
                    // both move items disabled. For example, with three entries and index 2
                    // hovered, Move up is enabled and Move down is not.
                    int nIndex = m_configuration.Shortcuts.IndexOf(m_hoveredShortcut);
                    if (nIndex > 0)
                        toolStripMenuItemMoveUp.Enabled = true;

                    if ((nIndex > -1) && (nIndex < m_configuration.Shortcuts.Count - 1))
                        toolStripMenuItemMoveDown.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex);
            }
        }

        private void contextMenu_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            m_bDoNotCollapse = false;
        }

        private void toolStripMenuItemAppendShortcut_Click(object sender, EventArgs e)
        {
            try
            {
                this.AddShortcut(false);
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex);
            }
        }

        private void toolStripMenuItemInsertShortcut_Click(object sender, EventArgs e)
        {
            try
            {
                this.AddShortcut(true);
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex);
            }
        }

        private void toolStripMenuItemEditShortcut_Click(object sender, EventArgs e)
        {
            try
            {
                // Mouse capture is released before the modal dialog opens, so that the dialog
                // receives the mouse input.
                this.Capture = false;
                this.EditShortcutItem();
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex);
            }
        }

        private void toolStripMenuItemDeleteItem_Click(object sender, EventArgs e)
        {
            try
            {
                // A null check is needed because the Alt+Del key path calls DeleteItem without
                // this guard.
                if (m_hoveredShortcut != null)
                {
                    DeleteItem();
                }
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex);
            }
        }

        private void toolStripMenuItemInsertSeparator_Click(object sender, EventArgs e)
        {
            try
            {
                this.Capture = false;
                // Passes insert = true; AddShortcutSeparator appends instead when nothing is
                // hovered.
                this.AddShortcutSeparator(true);
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex);
            }
        }

        private void toolStripMenuItemEditSeparator_Click(object sender, EventArgs e)
        {
            try
            {
                this.Capture = false;
                this.EditShortcutSeparator();
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex);
            }
        }

        private void toolStripMenuItemMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                this.MoveUp();
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex);
            }
        }

        private void toolStripMenuItemMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                this.MoveDown();
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex);
            }
        }

        private void toolStripMenuItemOptions_Click(object sender, EventArgs e)
        {
            try
            {
                this.HandleOptions();
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex);
            }
        }

        private void toolStripMenuItemAbout_Click(object sender, EventArgs e)
        {
            try
            {
                AboutDlg aboutDlg = new AboutDlg();
                aboutDlg.ShowDialog();
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex);
            }
        }

        private void toolStripMenuItemExit_Click(object sender, EventArgs e)
        {
            // Application.Exit raises FormClosing, so the configuration save and hotkey release
            // happen there.
            this.Capture = false;
            Application.Exit();
        }

        private void MainForm_Click(object sender, EventArgs e)
        {
            try
            {
                // A right click opens the context menu and launches nothing.
                if ((e is MouseEventArgs) && (((MouseEventArgs)e).Button == MouseButtons.Right))
                    return;

                // Alt+click edits the hovered entry, whether it is a shortcut or a separator,
                // instead of launching it.
                if ((ModifierKeys & Keys.Alt) == Keys.Alt)
                {
                    if (m_hoveredShortcut != null)
                        this.EditShortcut();
                }
                else
                {
                    if ((m_hoveredShortcut != null) && (m_hoveredShortcut is ShortcutItem))
                    {
                        // The bar collapses only when Execute returns a non-null result. Otherwise
                        // it stays open.
                        if (((ShortcutItem)m_hoveredShortcut).Execute() != null)
                        {
                            CollapseLaunchbar();
                        }
                    }
                    else
                    {
                        // This branch covers clicks on a separator or on empty space. It tests the
                        // cursor's current position against the logo bounds from the last paint,
                        // not the event's coordinates.
                        if (!Program.MainForm.Configuration.IsLicensed &&
                            m_logoRectangle.Contains(this.PointToClient(Cursor.Position)))
                        {
                            if (m_configuration.ShowBuyButton)
                            {
                                this.HandleBuyProcess();
                            }
                            else
                            {
                                System.Diagnostics.Process.Start(m_sVendorWebSite);
                                this.CollapseLaunchbar();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex);
            }

        }

        private void MainForm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // WinForms raises Click for the first press before DoubleClick, so MainForm_Click
                // has already handled that press when this runs.
                if (m_hoveredShortcut != null)
                    this.EditShortcut();
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex);
            }

        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool bHandled = false;

            try
            {
                // This check stands outside the else-if chain. Because keyData can equal only one
                // combination, it never overlaps with the branches below. It is consumed only when
                // something is hovered; otherwise the key goes unhandled.
                if (keyData == (Keys.Insert | Keys.Alt) && m_hoveredShortcut != null)
                {
                    this.AddShortcut(true);
                    bHandled = true;
                }

                if (keyData == (Keys.A | Keys.Alt))
                {
                    this.AddShortcut(false);
                    bHandled = true;
                }
                else if (keyData == (Keys.Enter | Keys.Alt) || keyData == (Keys.Return | Keys.Alt))
                {
                    if (m_hoveredShortcut != null)
                    {
                        this.EditShortcut();
                        bHandled = true;
                    }
                }
                else if (keyData == Keys.Enter || keyData == Keys.Return)
                {
                    // Plain Enter is consumed only when a launchable item is hovered. On a
                    // separator or with no hover it is left unhandled.
                    if ((m_hoveredShortcut != null) && (m_hoveredShortcut is ShortcutItem))
                    {
                        if (((ShortcutItem)m_hoveredShortcut).Execute() != null)
                        {
                            CollapseLaunchbar();
                        }
                        bHandled = true;
                    }
                }
                else if (keyData == (Keys.Delete | Keys.Alt))
                {
                    // Consumed even when nothing is hovered; DeleteItem then does nothing.
                    this.DeleteItem();
                    bHandled = true;
                }
                else if (keyData == (Keys.Up | Keys.Alt))
                {
                    MoveUp();
                    bHandled = true;
                }
                else if (keyData == (Keys.Down | Keys.Alt))
                {
                    MoveDown();
                    bHandled = true;
                }
                else if (keyData == Keys.Up)
                {
                    // The plain arrow keys move the highlight and never reorder the list, unlike
                    // Alt+Up and Alt+Down.
                    MoveSelectionUp();
                    bHandled = true;
                }
                else if (keyData == Keys.Down)
                {
                    MoveSelectionDown();
                    bHandled = true;
                }
                else if (keyData == (Keys.O | Keys.Alt))
                {
                    this.HandleOptions();
                    bHandled = true;
                }
                else if (keyData == Keys.Escape)
                {
                    // Escape collapses the bar but bHandled stays false, so the key is reported as
                    // not consumed.
                    if (this.IsExpanded())
                        CollapseLaunchbar();
                }
                else if (keyData == (Keys.Q | Keys.Alt))
                {
                    this.Capture = false;
                    Application.Exit();
                    bHandled = true;
                }
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex);
            }

            // True tells WinForms the key was consumed. This override does not call
            // base.ProcessCmdKey.
            return bHandled;
        }

        protected override void WndProc(ref Message m)
        {
            // check for hotkey
            if (m.Msg == 0x0312)
            {
                // For WM_HOTKEY the wParam carries the id passed at registration, so only this
                // form's expand hotkey is acted on.
                if (m.WParam.ToInt32() == m_nExpandHotKeyId)
                {
                    if (!this.IsExpanded())
                    {
                        // The hotkey toggles the bar: it expands when collapsed and collapses when
                        // expanded, unless a dialog or the menu holds it open.
                        this.ExpandLaunchbar();

                        // set focus to form to be able to deactivate it on escape
                        this.Focus();

                        // capture the mouse to be able to follow its movement when it is dragged outside the form
                        this.Capture = true;
                    }
                    else
                    {
                        // if mouse has left the form, collapse it
                        if (!m_bDoNotCollapse)
                            CollapseLaunchbar();
                    }
                }
            }

            // Every message, including the hotkey message, still goes to the base handler.
            base.WndProc(ref m);
        }

        private void MainForm_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // check whether file is enabled for dropping
                if (e.Data.GetDataPresent(DataFormats.FileDrop, false) == true)
                {
                    // if file drop is enabled, indicate that there are shortcuts can be copied
                    e.Effect = DragDropEffects.Copy;
                }

                // The bar expands on any drag, even when the data is not a file drop and Effect
                // therefore stays at its default.
                this.ExpandLaunchbar();
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex);
            }
        }

        private void MainForm_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                // Drag coordinates arrive in screen space and are converted before hit testing, so
                // that the drop target is highlighted.
                Point clientPoint = this.PointToClient(new Point(e.X, e.Y));

                ShortcutBase shortcut = this.HitTest(clientPoint);
                if (shortcut != m_hoveredShortcut)
                {
                    m_hoveredShortcut = shortcut;
                    this.Invalidate();
                }
            }

            catch (Exception ex)
            {
                CTrace.TraceException(ex);
            }
        }

        private void MainForm_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                string[] FileList = (string[])e.Data.GetData(DataFormats.FileDrop);
                if (FileList != null)
                {
                    // Only a single dropped file is accepted; multiple files are ignored. The new
                    // entry goes before the hovered entry when there is one, otherwise it is
                    // appended, and the editor dialog always opens.
                    if (FileList.Length == 1)
                    {
                        // handle shortcut to insert
                        this.AddShortcut(FileList[0], (m_hoveredShortcut != null), true);
                    }
                }
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex);
            }
        }

        private void toolStripMenuItemAllUsers_Click(object sender, EventArgs e)
        {
            // Process.Start hands the folder path to the shell, which opens it in Explorer.
            Process.Start(Environment.GetFolderPath(Environment.SpecialFolder.CommonPrograms));
        }

        private void toolStripMenuItemCurrentUser_Click(object sender, EventArgs e)
        {
            Process.Start(Environment.GetFolderPath(Environment.SpecialFolder.Programs));
        }

        private void toolStripMenuItemAppsFolder_Click(object sender, EventArgs e)
        {
            Process.Start("shell:AppsFolder");
        }

        private void LoadConfiguration()
        {
            // load configuration
            string sFileName = this.GetConfigFileName();
            // The form falls back to a default Configuration when the file is missing or when
            // LoadConfiguration returns null, so m_configuration is never null after this method.
            if (File.Exists(sFileName))
            {
                m_configuration = Configuration.LoadConfiguration(sFileName, Screen.PrimaryScreen);
            }

            if (m_configuration == null)
            {
                // load default configuration
                m_configuration = new Configuration();
            }
        }

        /// <summary>
        /// The result drives the warning and Cancel choice in MainForm_FormClosing.
        /// </summary>
        private bool SaveConfiguration()
        {
            // save configuration
            return m_configuration.SaveConfiguration(this.GetConfigFileName());
        }

        private string GetConfigFileName()
        {
            // Load and save use the same file in the roaming application-data folder.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "WinAppLauncher.config");
        }

        private bool IsExpanded()
        {
            // The state is inferred purely from the width, so anything else that resizes the form
            // changes what this method reports.
            return this.Width == m_nExpandedWidth;
        }

        private void ExpandLaunchbar()
        {
            Screen screen = Screen.FromControl(this);

            // Height comes from the screen the form is currently on. SetWindowPlacement may then
            // move the form to the configured display.
            this.Size = new Size(m_nExpandedWidth, screen.WorkingArea.Height);
            // Placement must follow the resize, because right-aligned positions use the new Width
            // and the bottom corners test IsExpanded.
            this.SetWindowPlacement();
            this.Opacity = 1.0;
            this.BringToFront();
            this.Invalidate();

            // show drop shadow
            m_dropShadowForm.ShowDropShadow();

            // Each expand starts scrolled back to the first entry.
            m_nScrollIndex = 0;
        }

        private void CollapseLaunchbar()
        {
            // Left and right placements collapse to a full-height strip; every other placement
            // collapses to an m_nCollapsedWidth square.
            if (m_configuration.PlacementInfo.ScreenHotSpotLocation == PlacementInfo.eHotSpotLocation.eLeft ||
                m_configuration.PlacementInfo.ScreenHotSpotLocation == PlacementInfo.eHotSpotLocation.eRight)
            {
                // collapse current form
                Screen screen = Screen.FromControl(this);
                this.Size = new Size(m_nCollapsedWidth, screen.WorkingArea.Height);
            }
            else
            {
                // collapse to a 2x2 square
                this.Size = new Size(m_nCollapsedWidth, m_nCollapsedWidth);
            }

            this.Capture = false;
            // The collapsed bar is made nearly transparent instead of hidden, and placement runs
            // after the resize. For example, on a right edge whose working area ends at x = 1920
            // and a collapsed width of 2, the strip lands at x = 1918.
            this.Opacity = 0.1;
            this.SetWindowPlacement();

            // hide drop shadow
            m_dropShadowForm.HideDropShadow();
        }

        private void SetWindowPlacement()
        {
            Rectangle workingArea = Rectangle.Empty;

            Display display = null;
            // The configured display is looked up by device name. If it is not found, the working
            // area of the screen currently holding the form is used.
            if ((m_configuration.PlacementInfo != null) && (!string.IsNullOrEmpty(m_configuration.PlacementInfo.ScreenDeviceName)))
            {
                display = DisplayHelper.GetDisplay(m_configuration.PlacementInfo.ScreenDeviceName);
            }

            if (display != null)
            {
                workingArea = display.WorkingArea;
            }
            else
            {
                workingArea = Screen.FromControl(this).WorkingArea;
            }

            // update position
            if ((m_configuration.PlacementInfo.ScreenHotSpotLocation == PlacementInfo.eHotSpotLocation.eTopLeft) ||
                (m_configuration.PlacementInfo.ScreenHotSpotLocation == PlacementInfo.eHotSpotLocation.eLeft))
            {
                this.Location = new Point(workingArea.X, workingArea.Y);
                m_dropShadowForm.ShadowPosition = DropShadowForm.eShadowPosition.eShadowRightOfParent;
            }
            else if (m_configuration.PlacementInfo.ScreenHotSpotLocation == PlacementInfo.eHotSpotLocation.eTopRight ||
                     m_configuration.PlacementInfo.ScreenHotSpotLocation == PlacementInfo.eHotSpotLocation.eRight)
            {
                // Right-aligned by subtracting the current width, so the same code places both the
                // wide bar and the thin strip flush with the edge.
                this.Location = new Point(workingArea.Right - this.Width, workingArea.Y);
                m_dropShadowForm.ShadowPosition = DropShadowForm.eShadowPosition.eShadowLeftOfParent;
            }
            else if (m_configuration.PlacementInfo.ScreenHotSpotLocation == PlacementInfo.eHotSpotLocation.eBottomLeft)
            {
                // Bottom-left expands downward from the top of the working area but collapses to
                // the bottom-left corner. For example, with a bottom of 1040 and a collapsed size
                // of 2, y = 1038.
                if (this.IsExpanded())
                    this.Location = new Point(workingArea.X, workingArea.Y);
                else
                    this.Location = new Point(workingArea.X, workingArea.Bottom - m_nCollapsedWidth);

                m_dropShadowForm.ShadowPosition = DropShadowForm.eShadowPosition.eShadowRightOfParent;
            }
            else if (m_configuration.PlacementInfo.ScreenHotSpotLocation == PlacementInfo.eHotSpotLocation.eBottomRight)
            {
                // Bottom-right is the same pattern, right-aligned. Collapsed, it uses Height,
                // which equals m_nCollapsedWidth for the square. Any other placement value leaves
                // Location unchanged.
                if (this.IsExpanded())
                    this.Location = new Point(workingArea.Right - this.Width, workingArea.Y);
                else
                    this.Location = new Point(workingArea.Right - this.Width, workingArea.Bottom - this.Height);

                m_dropShadowForm.ShadowPosition = DropShadowForm.eShadowPosition.eShadowLeftOfParent;
            }
        }

        private void AddShortcut(bool bInsert)
        {
            // Holds the bar open while the file picker and editor are up. A cancelled picker
            // leaves the list unchanged.
            m_bDoNotCollapse = true;

            this.Capture = false;

            string sShortcutPath = String.Empty;
            if (this.PickFile(ref sShortcutPath))
            {
                this.AddShortcut(sShortcutPath, bInsert, true);
            }

            m_bDoNotCollapse = false;
        }

        void AddShortcut(string sFileName, Boolean bInsert, Boolean bOpenShortcutEditor)
        {
            ShortcutItem shortcut = null;
            // With the editor, the dialog builds the item and returning null on cancel adds
            // nothing. Without it, the item is derived from the path: for example,
            // C:\Tools\app.exe becomes the name "app" with the working folder C:\Tools.
            if (bOpenShortcutEditor)
            {
                ShortcutEditorDlg shortcutDlg = new ShortcutEditorDlg();
                shortcutDlg.FileName = sFileName;
                if (shortcutDlg.ShowDialog() == DialogResult.OK)
                {
                    shortcut = shortcutDlg.ShortcutItem;

                    // return focus to form
                    this.Focus();
                }
            }
            else
            {
                shortcut = new ShortcutItem();
                shortcut.ShortcutTarget = sFileName;
                shortcut.ShortcutName = Path.GetFileNameWithoutExtension(sFileName);
                shortcut.ShortcutWorkingFolder = Path.GetDirectoryName(sFileName);
                shortcut.UpdateIcon();
            }

            if (shortcut != null)
            {
                // Insert at the hovered index places the new entry before the hovered one and
                // pushes it down. Either way, the new entry becomes the hovered one.
                if (bInsert && (m_hoveredShortcut != null))
                {
                    int nIndex = m_configuration.Shortcuts.IndexOf(m_hoveredShortcut);
                    m_configuration.Shortcuts.Insert(nIndex, shortcut);
                }
                else
                {
                    m_configuration.Shortcuts.Add(shortcut);
                }

                m_hoveredShortcut = shortcut;

                this.Invalidate();
            }
        }

        private void EditShortcut()
        {
            // Dispatches on the hovered entry's type. m_bDoNotCollapse is held during the dialog
            // so the bar stays expanded behind it.
            if (m_hoveredShortcut != null && m_hoveredShortcut is ShortcutItem)
            {
                this.Capture = false;

                m_bDoNotCollapse = true;
                this.EditShortcutItem();
                m_bDoNotCollapse = false;
            }
            else if (m_hoveredShortcut != null && m_hoveredShortcut is ShortcutSeparator)
            {
                this.Capture = false;

                m_bDoNotCollapse = true;
                this.EditShortcutSeparator();
                m_bDoNotCollapse = false;
            }
        }

        void EditShortcutItem()
        {
            ShortcutEditorDlg shortcutDlg = new ShortcutEditorDlg();
            shortcutDlg.ShortcutItem = m_hoveredShortcut as ShortcutItem;
            // Nothing is written back to the list here. On OK the form only repaints the entry
            // object it handed to the dialog.
            if (shortcutDlg.ShowDialog() == DialogResult.OK)
            {
                this.Invalidate();
            }
            // Disposed explicitly because ShowDialog does not dispose the dialog.
            shortcutDlg.Dispose();
        }

        void AddShortcutSeparator(bool bInsert)
        {
            GroupEditorDlg shortcutGroupDlg = new GroupEditorDlg();
           
            // The separator is added only on OK. It goes before the hovered entry, or is appended
            // when nothing is hovered.
            if (shortcutGroupDlg.ShowDialog() == DialogResult.OK)
            {
                if (bInsert && (m_hoveredShortcut != null))
                {
                    int nIndex = m_configuration.Shortcuts.IndexOf(m_hoveredShortcut);
                    m_configuration.Shortcuts.Insert(nIndex, shortcutGroupDlg.ShortcutSeparator);
                }
                else
                {
                    m_configuration.Shortcuts.Add(shortcutGroupDlg.ShortcutSeparator);
                }

                this.Invalidate();
            }
        }

        void EditShortcutSeparator()
        {
            GroupEditorDlg shortcutGroupDlg = new GroupEditorDlg();
            shortcutGroupDlg.ShortcutSeparator = m_hoveredShortcut as ShortcutSeparator;
            // As with shortcut items, accepting the dialog only triggers a repaint; the list
            // itself is not touched.
            if (shortcutGroupDlg.ShowDialog() == DialogResult.OK)
            {
                this.Invalidate();
            }
        }

        private void DeleteItem()
        {
            if (m_hoveredShortcut != null)
            {
                // The index is taken before removal, so afterwards it points at the entry that
                // slid up. For example, in A,B,C deleting B highlights C, while deleting C (index
                // 2, count then 2) clears the highlight.
                int nIndex = m_configuration.Shortcuts.IndexOf(m_hoveredShortcut);
                m_configuration.Shortcuts.Remove(m_hoveredShortcut);
                if (nIndex >= 0 && nIndex < m_configuration.Shortcuts.Count)
                    m_hoveredShortcut = m_configuration.Shortcuts[nIndex];
                else
                    m_hoveredShortcut = null;

                this.Invalidate();
            }
        }

        private void MoveUp()
        {
            if (m_hoveredShortcut != null)
            {
                int nIndex = m_configuration.Shortcuts.IndexOf(m_hoveredShortcut);
                if (nIndex > 0)
                {
                    // The hovered reference stays on the same object, so the highlight follows the
                    // moved entry to its new position.
                    m_configuration.SwapItems(nIndex - 1, nIndex);
                    this.Invalidate();
                }
            }
        }

        private void MoveDown()
        {
            if (m_hoveredShortcut != null)
            {
                int nIndex = m_configuration.Shortcuts.IndexOf(m_hoveredShortcut);
                // Stops at the last entry; an entry not found in the list (index -1) is also left
                // alone.
                if ((nIndex >= 0) && (nIndex < m_configuration.Shortcuts.Count - 1))
                {
                    m_configuration.SwapItems(nIndex, nIndex + 1);
                    this.Invalidate();
                }
            }
        }

        private void MoveSelectionUp()
        {
            if (m_hoveredShortcut != null)
            {
                int nIndex = m_configuration.Shortcuts.IndexOf(m_hoveredShortcut);
                if (nIndex > 0)
                {
                    // Selection moves only to a neighbour the last paint marked visible, so the
                    // arrow keys cannot reach entries scrolled off the top or hidden at the
                    // bottom.
                    if (m_configuration.Shortcuts[nIndex - 1].Visible)
                    {
                        m_hoveredShortcut = m_configuration.Shortcuts[nIndex - 1];
                        this.Invalidate();
                    }
                }
            }
        }

        private void MoveSelectionDown()
        {
            if (m_hoveredShortcut != null)
            {
                int nIndex = m_configuration.Shortcuts.IndexOf(m_hoveredShortcut);
                // The same bounds as MoveDown, plus the visibility rule, so the highlight stops at
                // the last drawn entry.
                if ((nIndex >= 0) && (nIndex < m_configuration.Shortcuts.Count - 1))
                {
                    if (m_configuration.Shortcuts[nIndex + 1].Visible)
                    {
                        m_hoveredShortcut = m_configuration.Shortcuts[nIndex + 1];
                        this.Invalidate();
                    }
                }
            }
        }

        private bool PickFile(ref string sShortcutPath)
        {
            bool bResult = false;

            OpenFileDialog fileDialog = new OpenFileDialog();
            // Returns false on cancel and leaves sShortcutPath unchanged.
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                sShortcutPath = fileDialog.FileName;
                bResult = true;
            }

            return bResult;
        }

        private ShortcutBase HitTest(Point mouseLocation)
        {
            ShortcutBase hoveredShortcut = null;

            // Points on the outer edges or above the list's top offset hit nothing. Otherwise the
            // first visible entry that claims the point wins, so entries hidden by scrolling or by
            // lack of space are never hit.
            if (mouseLocation.X > 0 && mouseLocation.X < this.Width &&
                mouseLocation.Y > m_shortcutsLocation.Y && mouseLocation.Y < this.Height)
            {
                foreach (ShortcutBase shortcut in m_configuration.Shortcuts)
                {
                    if (shortcut.Visible && shortcut.HitTest(mouseLocation))
                    {
                        hoveredShortcut = shortcut;
                        break;
                    }
                }

                // As a side effect, the logo hover state is tracked from the real cursor position
                // rather than mouseLocation, and a repaint is requested only when the cursor
                // crosses the logo border.
                if (!Program.MainForm.Configuration.IsLicensed)
                {
                    Point cursorLocation = this.PointToClient(Cursor.Position);

                    if (!m_bLogoHovered && m_logoRectangle.Contains(cursorLocation))
                    {
                        // cursor HAS entered logo area -> invalidate to redraw with frame around logo area
                        m_bLogoHovered = true; 
                        Invalidate();
                    }

                    if (m_bLogoHovered && !m_logoRectangle.Contains(cursorLocation))
                    {
                        // cursor has left logo area -> invalidate to redraw without frame around logo area
                        m_bLogoHovered = false; 
                        Invalidate();
                    }
                }
            }

            return hoveredShortcut;
        }

        private void HandleBuyProcess()
        {
            this.Capture = false;

            // Holds the bar open while the modal buy dialog is shown, then releases it.
            m_bDoNotCollapse = true;
            BuyDlg buyDlg = new BuyDlg();
            buyDlg.ShowDialog();
            m_bDoNotCollapse = false;
        }

        private void HandleOptions()
        {
            m_bDoNotCollapse = true;
            this.Capture = false;

            OptionsDlg optionsDlg = new OptionsDlg();
            optionsDlg.Configuration = m_configuration;
            // The dialog receives the live configuration object. After OK, the new settings are
            // applied to the running form.
            if (optionsDlg.ShowDialog() == DialogResult.OK)
            {
                m_nScrollIndex = 0;

                // hotkey may have been changed, so re-register...
                this.UnregisterHotKey();
                this.RegisterHotKey();

                // The image size is copied into a static on ShortcutItem that OnPaint's layout
                // also reads.
                ShortcutItem.ShortcutImageSize = m_configuration.ShortcutImageSize;

                ThemeManager.ApplyCurrentTheme(this);

                this.Invalidate();
            }
            optionsDlg.Dispose();
            m_bDoNotCollapse = false;
        }

        private void RegisterHotKey()
        {
            // A HotKey of 0 means no hotkey is registered. A failed registration only shows a
            // warning, and the bar still works by mouse.
            if (m_configuration.HotKey != 0)
            {
                if (!Win32.RegisterHotKey(this.Handle, m_nExpandHotKeyId, (int)(m_configuration.HotKeyModifier), (int)(m_configuration.HotKey)))
                    MessageBox.Show(Resources.IDS_HOTKEY_REGISTRATION_FAILED, Resources.IDS_APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void UnregisterHotKey()
        {
            // Called even when nothing was registered; the result is ignored.
            Win32.UnregisterHotKey(this.Handle, m_nExpandHotKeyId);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            int height = m_shortcutsLocation.Y;

            // clear area
            e.Graphics.Clear(this.BackColor);

            // A collapsed bar paints only its background.
            if (this.IsExpanded())
            {
                if (!Program.MainForm.Configuration.IsLicensed)
                {
                    m_logoRectangle.X = (this.Width - Resources.IMG_LOGO180.Width) / 2;
                    // The logo is centred horizontally and sits 12 px above the bottom. Its bounds
                    // always come from the logo image, even when the buy image is drawn instead.
                    m_logoRectangle.Y = this.Height - 12 - Resources.IMG_LOGO180.Height;
                    m_logoRectangle.Width = Resources.IMG_LOGO180.Width;
                    m_logoRectangle.Height = Resources.IMG_LOGO180.Height;

                    if (m_bLogoHovered)
                    {
                        Rectangle rcHover = m_logoRectangle;
                        // The hover frame is drawn 6 px outside the logo bounds on every side.
                        rcHover.Inflate(6, 6);
                        using (Pen hoverPen = new Pen(ThemeManager.ActiveTheme.WindowBorderColor))
                            e.Graphics.DrawRectangle(hoverPen, rcHover);
                    }
                    if (m_configuration.ShowBuyButton)
                    {
                        e.Graphics.DrawImage(Resources.IMG_BUY180,
                            (this.Width - Resources.IMG_BUY180.Width) / 2,
                            this.Height - 12 - Resources.IMG_BUY180.Height);
                    }
                    else
                    {
                        e.Graphics.DrawImage(Resources.IMG_LOGO180,
                            (this.Width - Resources.IMG_LOGO180.Width) / 2,
                            this.Height - 12 - Resources.IMG_LOGO180.Height);

                    }
                }
                else
                {
                    m_logoRectangle = Rectangle.Empty;
                }

                // draw all shortcuts
                bool bIsVisible = true;

                if (m_configuration.Shortcuts != null)
                {
                    for (int i = 0; i < m_configuration.Shortcuts.Count; i++)
                    {
                        ShortcutBase shortcut = m_configuration.Shortcuts[i];
                        // Entries before the scroll index are marked invisible and take up no
                        // height.
                        if (i < m_nScrollIndex)
                        {
                            // do not draw this shortcut if index is smaller than scroll index
                            shortcut.Visible = false;
                        }
                        else
                        {
                            if (bIsVisible)
                            {
                                shortcut.Paint(e.Graphics, this.Font, this.ForeColor,
                                    new Point(m_shortcutsLocation.X, height), m_nExpandedWidth - (2 * m_shortcutsLocation.X),
                                    shortcut == m_hoveredShortcut);
                            }
                            // Every later entry still gets its Visible flag set, which is what
                            // HitTest and the keyboard selection read.
                            shortcut.Visible = bIsVisible;

                            height += shortcut.Height;

                            // After each drawn entry except the last, drawing stops if another
                            // image row plus four selection margins and the logo area (its height
                            // + 12) would not fit. For example, with Height 1000, a 60 px logo,
                            // ShortcutImageSize 32 and a margin of 2, the limit is reached once
                            // height is 888 or more.
                            if (i < m_configuration.Shortcuts.Count - 1 && height + ShortcutItem.ShortcutImageSize + (4 * ShortcutBase.ShortcutSelectionMargin) + ((m_logoRectangle.Height > 0) ? m_logoRectangle.Height + 12 : 0) >= this.Height)
                                bIsVisible = false;
                        }
                    }
                }

                // Scrolling down is enabled exactly when some trailing entry was hidden in this
                // paint.
                m_bEnableScrolling = !bIsVisible;
            }
        }
    }
}
