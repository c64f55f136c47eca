/*
 * Checks inserting and renaming group separators through the separator name dialog. Insert places
 * the new separator above the hovered item, or at the end when nothing is hovered, and Cancel adds
 * nothing. Editing renames the hovered separator in place and stores the position the user moved
 * the editor to in GroupEditorLocation, which the next editor reuses.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WinAppLauncher.Helpers;
using Xunit;

namespace WinAppLauncher.Tests
{
    public class SeparatorTests
    {
        /// <summary>
        /// Builds a dialog step that types the given label into the separator name box and clicks
        /// OK.
        /// </summary>
        private static Action<Form> Name(string sLabel)
        {
            return dialog =>
            {
                Bar.SetText(dialog, "textBoxSeparatorName", sLabel);
                Bar.Click(dialog, "buttonOk");
            };
        }

        [Fact]
        public void Insert_AboveTheHoveredItemOrAtTheEnd_AndCancelAddsNothing()
        {
            using (Bar bar = Bar.Start(Bar.NewConfiguration(2)))
            {
                Action insert = () => bar.Call("toolStripMenuItemInsertSeparator_Click", null, EventArgs.Empty);
                // Nothing is hovered before the bar expands, so End is appended after Item1.
                Bar.Drive(insert, Name("End"));
                bar.Expand();
                bar.Hover(bar.Shortcuts[1]);
                // With Item1 hovered, Middle lands at index 1 and pushes Item1 down; the cancelled
                // third insert leaves four entries.
                Bar.Drive(insert, Name("Middle"));
                Bar.Drive(insert, dialog => Bar.Click(dialog, "buttonCancel"));

                Assert.Equal(new[] { "Item0", "Middle", "Item1", "End" }, bar.Shortcuts.ConvertAll(s => s.ShortcutName));
                Assert.IsType<ShortcutSeparator>(bar.Shortcuts[1]);
                Assert.IsType<ShortcutSeparator>(bar.Shortcuts[3]);
            }
        }

        [Fact]
        public void Edit_RenamesTheHoveredSeparator_AndTheEditorKeepsItsPlace()
        {
            Configuration configuration = Bar.NewConfiguration(1);
            configuration.Shortcuts.Insert(0, new ShortcutSeparator { ShortcutName = "Group" });
            using (Bar bar = Bar.Start(configuration))
            {
                ShortcutBase group = bar.Shortcuts[0];
                bar.Expand();
                bar.Hover(group);
                // Alt+Enter on a separator opens the separator editor, placed first at the bar's
                // top-right corner.
                bar.Key(Keys.Enter | Keys.Alt, dialog =>
                {
                    Assert.Equal("Group", Bar.Get<TextBox>(dialog, "textBoxSeparatorName").Text);
                    Assert.Equal(new Point(bar.Form.Right, bar.Form.Top), dialog.Location);
                    // The dialog is moved before OK, so that position is stored and used again the
                    // next time the editor opens, even if that edit is cancelled.
                    dialog.Location = new Point(320, 240);
                    Name("Tools")(dialog);
                });
                // Renaming keeps the same object at the same index.
                Assert.Same(group, bar.Shortcuts[0]);
                Assert.Equal("Tools", group.ShortcutName);
                Assert.Equal(new Point(320, 240), bar.Form.Configuration.GroupEditorLocation);

                Bar.Drive(() => bar.Call("toolStripMenuItemEditSeparator_Click", null, EventArgs.Empty), dialog =>
                {
                    Assert.Equal(new Point(320, 240), dialog.Location);
                    Bar.SetText(dialog, "textBoxSeparatorName", "Cancelled");
                    Bar.Click(dialog, "buttonCancel");
                });
                Assert.Equal("Tools", group.ShortcutName);
            }
        }
    }
}
