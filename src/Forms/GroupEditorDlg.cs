/*
 * Lets the user name a shortcut separator. On load it applies the current theme, places itself at
 * the position saved in the main window's configuration, and fills the text box from
 * ShortcutSeparator. OK writes the text into that separator, creating one in add mode, and closes
 * with DialogResult.OK. Closing by any path saves the dialog's position back into the
 * configuration. In add mode, the new separator can be reached only through ShortcutSeparator
 * after the dialog closes. Exceptions are traced, not shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WinAppLauncher.Diagnostics;
using WinAppLauncher.Helpers;
using WinAppLauncher.Themes;

namespace WinAppLauncher.Forms
{
    public partial class GroupEditorDlg : Form
    {
        /// <summary>
        /// A non-null value puts the dialog into edit mode, and OK renames that same separator. A
        /// null value means add mode, and OK creates a new separator.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ShortcutSeparator ShortcutSeparator
        {
            get { return m_shortcutSeparator; }
            set { m_shortcutSeparator = value; }
        }
        /// <summary>
        /// Must be set before the dialog loads, since Load reads it to fill the text box.
        /// </summary>
        private ShortcutSeparator m_shortcutSeparator = null;

        public GroupEditorDlg()
        {
            InitializeComponent();
        }

        private void GroupEditorDlg_Load(object sender, EventArgs e)
        {
            try
            {
                ThemeManager.ApplyCurrentTheme(this);

                if (Program.MainForm.Configuration.GroupEditorLocation.IsEmpty)
                {
                    // With no saved location, the dialog opens just to the right of the main window.
                    Location = new Point(Program.MainForm.Location.X + Program.MainForm.Width, Program.MainForm.Location.Y);
                }
                else
                {
                    Location = Program.MainForm.Configuration.GroupEditorLocation;
                }

                // In add mode the text box keeps the empty text it was given at design time.
                if (m_shortcutSeparator != null)
                {
                    textBoxSeparatorName.Text = m_shortcutSeparator.ShortcutName;
                }
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex);
            }
        }

        /// <summary>
        /// This runs for OK, Cancel, Escape and the close box alike, so the last position is saved
        /// whether or not the edit is kept.
        /// </summary>
        private void GroupEditorDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                Program.MainForm.Configuration.GroupEditorLocation = Location;
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex);
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            try
            {
                // The text is not checked, so an empty box still gives a separator with an empty
                // name.
                if (m_shortcutSeparator == null)
                {
                    m_shortcutSeparator = new ShortcutSeparator();
                }
                m_shortcutSeparator.ShortcutName = textBoxSeparatorName.Text;

                // Setting DialogResult closes the modal dialog. If an exception occurs before this
                // line, it is traced and the dialog stays open.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex);
            }
        }
    }
}
