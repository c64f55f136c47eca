/*
 * Tests the shortcut editor dialog from each entry point. Alt+A appends and Alt+Insert inserts a
 * shortcut picked from a file, dropping a .lnk file fills the editor from the link, and Alt+Enter
 * and double-click edit the hovered shortcut. OK validates the fields before anything is stored.
 * WriteLink builds a minimal Shell Link file byte by byte for the drop test. The steps passed to
 * Key or Drive handle, in order, the file picker, the editor and any message boxes that validation
 * raises.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using WinAppLauncher.Forms;
using WinAppLauncher.Helpers;
using WinAppLauncher.Properties;
using Xunit;

namespace WinAppLauncher.Tests
{
    public class ShortcutEditorTests
    {
        /// <summary>
        /// Reads the Text of any named control in the dialog.
        /// </summary>
        private static string Text(Form dialog, string sControl)
        {
            return Bar.Get<Control>(dialog, sControl).Text;
        }

        [Fact]
        public void Add_FillsTheEditorFromTheFile_OkAppendsOrInserts_CancelAddsNothing()
        {
            using (Bar bar = Bar.Start(Bar.NewConfiguration(1)))
            {
                string sFile = Path.Combine(bar.Folder, "notes.txt");
                File.WriteAllText(sFile, "notes");
                var fields = new List<string>();
                // Records the name, target and working folder the editor shows, then accepts them.
                Action<Form> ok = dialog =>
                {
                    Assert.IsType<ShortcutEditorDlg>(dialog);
                    fields.AddRange(new[] { Text(dialog, "textBoxShortcutName"), Text(dialog, "textBoxShortcutTarget"), Text(dialog, "textBoxWorkingFolder") });
                    Bar.Click(dialog, "buttonOk");
                };
                bar.Expand();
                ShortcutBase item0 = bar.Shortcuts[0];

                // Alt+A first shows the file picker, answered with notes.txt, and then the editor.
                // The editor's name is the file name without its extension, the target is the full
                // path and the working folder is the file's folder.
                Assert.True(bar.Key(Keys.A | Keys.Alt, Bar.PickFile(sFile), ok));
                Assert.Equal(new[] { "notes", sFile, bar.Folder }, fields);
                Assert.Equal(new[] { "Item0", "notes" }, bar.Shortcuts.ConvertAll(s => s.ShortcutName));
                Assert.Equal(sFile, ((ShortcutItem)bar.Shortcuts[1]).ShortcutTarget);

                bar.Hover(item0);
                // Alt+Insert with Item0 hovered puts the new shortcut before it.
                bar.Key(Keys.Insert | Keys.Alt, Bar.PickFile(sFile), ok);
                Assert.Equal(new[] { "notes", "Item0", "notes" }, bar.Shortcuts.ConvertAll(s => s.ShortcutName));

                // Cancel in the editor after the file is picked leaves three entries.
                bar.Key(Keys.A | Keys.Alt, Bar.PickFile(sFile), dialog => Bar.Click(dialog, "buttonCancel"));
                Assert.Equal(3, bar.Shortcuts.Count);
            }
        }

        /// <summary>
        /// A Shell Link file with an empty item ID list, LinkInfo's local base path, a working directory
        /// and arguments.
        /// </summary>
        private static void WriteLink(string sLinkFile, string sTarget, string sWorkingDirectory, string sArguments)
        {
            using (var writer = new BinaryWriter(File.Create(sLinkFile)))
            {
                // The header starts with its own size, 76 bytes, followed by the 16-byte class
                // identifier.
                writer.Write(0x4C);
                writer.Write(new Guid("00021401-0000-0000-C000-000000000046").ToByteArray());
                // The flag word must agree with the sections written below and with the UTF-16
                // strings at the end. The rest of the 76-byte header after the 24 bytes written so
                // far is zero.
                writer.Write(0x01 | 0x02 | 0x10 | 0x20 | 0x80);
                writer.Write(new byte[76 - 24]);
                // The item ID list has a size of 2 and holds only its zero terminator, which makes
                // it empty.
                writer.Write((ushort)2);
                writer.Write((ushort)0);

                // Two NULs end the path: the first ends the base path, and the second is the empty
                // common path suffix that the last offset points at.
                byte[] path = Encoding.ASCII.GetBytes(sTarget + "\0\0");
                // LinkInfo is a 0x1C-byte header, a 17-byte volume ID, then the path. For /bin/sh
                // the path takes 9 bytes, so the size is 28 + 17 + 9 = 54 and the suffix offset is
                // 53.
                int nVolumeIdSize = 0x11;
                writer.Write(0x1C + nVolumeIdSize + path.Length);
                writer.Write(0x1C);
                // The offsets after flag 1 point at the volume ID (0x1C, right after the header)
                // and at the base path (after the volume ID). The next is 0, and the last points
                // at the final path byte.
                writer.Write(1);
                writer.Write(0x1C);
                writer.Write(0x1C + nVolumeIdSize);
                writer.Write(0);
                writer.Write(0x1C + nVolumeIdSize + path.Length - 1);
                // The volume ID holds only its size field and 13 zero bytes.
                writer.Write(nVolumeIdSize);
                writer.Write(new byte[nVolumeIdSize - 4]);
                writer.Write(path);

                // The working directory and then the arguments are written, each as a character
                // count followed by UTF-16 text without a terminator.
                foreach (string sText in new[] { sWorkingDirectory, sArguments })
                {
                    writer.Write((ushort)sText.Length);
                    writer.Write(Encoding.Unicode.GetBytes(sText));
                }
            }
        }

        [Fact]
        public void DropLink_FillsTheEditorFromTheLink()
        {
            using (Bar bar = Bar.Start(Bar.NewConfiguration(1)))
            {
                string sLink = Path.Combine(bar.Folder, "Shell.lnk");
                // The target, arguments and working folder come from the link contents, and the
                // editor's name comes from the link file name without its extension.
                WriteLink(sLink, "/bin/sh", bar.Folder, "-c true");
                // The drop data uses the file-drop format and carries the link path.
                var drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { sLink }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);

                Bar.Drive(() => bar.Call("OnDragDrop", drop), dialog =>
                {
                    Assert.Equal("Shell", Text(dialog, "textBoxShortcutName"));
                    Assert.Equal("/bin/sh", Text(dialog, "textBoxShortcutTarget"));
                    Assert.Equal("-c true", Text(dialog, "textBoxShortcutArguments"));
                    Assert.Equal(bar.Folder, Text(dialog, "textBoxWorkingFolder"));
                    Bar.Click(dialog, "buttonOk");
                });

                var added = (ShortcutItem)bar.Shortcuts[1];
                Assert.Equal(new[] { "Shell", "/bin/sh", "-c true", bar.Folder },
                             new[] { added.ShortcutName, added.ShortcutTarget, added.ShortcutArguments, added.ShortcutWorkingFolder });
            }
        }

        [Fact]
        public void Edit_OkChangesTheHoveredShortcutInPlace_AndKeepsTheEditorsPlace()
        {
            using (Bar bar = Bar.Start(Bar.NewConfiguration(1)))
            {
                var item0 = (ShortcutItem)bar.Shortcuts[0];
                bar.Expand();
                bar.Hover(item0);
                Point location = Point.Empty;
                Size size = Size.Empty;
                // Alt+Enter opens the editor on the hovered shortcut. Moving and widening the
                // dialog before OK makes the bar store its location and size.
                bar.Key(Keys.Enter | Keys.Alt, dialog =>
                {
                    Assert.Equal("Item0", Text(dialog, "textBoxShortcutName"));
                    dialog.Location = new Point(300, 200);
                    // The dialog is widened 40 pixels past its minimum, so the check below uses a
                    // size the test chose.
                    dialog.Size = dialog.MinimumSize + new Size(40, 0);
                    location = dialog.Location;
                    size = dialog.Size;
                    Bar.SetText(dialog, "textBoxShortcutName", "Shell");
                    Bar.SetText(dialog, "textBoxShortcutArguments", "-c true");
                    Bar.Click(dialog, "buttonOk");
                });
                // OK edits the same object in place.
                Assert.Same(item0, bar.Shortcuts[0]);
                Assert.Equal("Shell", item0.ShortcutName);
                Assert.Equal("-c true", item0.ShortcutArguments);
                Assert.Equal(location, bar.Form.Configuration.ShortcutEditorLocation);
                Assert.Equal(size, bar.Form.Configuration.ShortcutEditorSize);

                // Double-clicking reopens the editor with the stored location and size, and Cancel
                // keeps the earlier edits.
                Bar.Drive(() => bar.Call("OnDoubleClick", EventArgs.Empty), dialog =>
                {
                    Assert.Equal(location, dialog.Location);
                    Assert.Equal(size, dialog.Size);
                    Bar.Click(dialog, "buttonCancel");
                });
                Assert.Equal("Shell", item0.ShortcutName);
            }
        }

        [Fact]
        public void Editor_RefusesMissingOrAbsentFields_WithTheFieldRed_AndStaysOpen()
        {
            using (Bar bar = Bar.Start(Bar.NewConfiguration(1)))
            {
                var messages = new List<string>();
                var red = new List<string>();
                // Collects which of the three fields are painted red when the dialog returns after
                // a refusal.
                Action<Form> noteRedFields = dialog =>
                {
                    foreach (string sField in new[] { "textBoxShortcutName", "textBoxShortcutTarget", "textBoxWorkingFolder" })
                        if (Bar.Get<Control>(dialog, sField).BackColor == Color.Red)
                            red.Add(sField);
                };
                bar.Expand();
                bar.Hover(bar.Shortcuts[0]);
                // After the first OK, three message boxes are answered in turn, so all three
                // problems are reported before the editor comes back.
                Bar.Drive(() => bar.Call("toolStripMenuItemEditShortcut_Click", null, EventArgs.Empty), dialog =>
                {
                    Bar.SetText(dialog, "textBoxShortcutName", "");
                    Bar.SetText(dialog, "textBoxShortcutTarget", "");
                    Bar.SetText(dialog, "textBoxWorkingFolder", "/absent");
                    Bar.Click(dialog, "buttonOk");
                }, Bar.Answer(messages), Bar.Answer(messages), Bar.Answer(messages), dialog =>
                {
                    noteRedFields(dialog);
                    // On the second try the name and target are filled and the folder is empty;
                    // only the absent target is refused.
                    Bar.SetText(dialog, "textBoxShortcutName", "Absent");
                    Bar.SetText(dialog, "textBoxShortcutTarget", "/absent/program");
                    Bar.SetText(dialog, "textBoxWorkingFolder", "");
                    Bar.Click(dialog, "buttonOk");
                }, Bar.Answer(messages), dialog =>
                {
                    noteRedFields(dialog);
                    Bar.Click(dialog, "buttonCancel");
                });

                // The first pass reports the missing name, the missing target and the absent
                // folder; the second reports only the absent target.
                Assert.Equal(new[] { Resources.IDS_SHORTCUT_LABEL_MISSING, Resources.IDS_SHORTCUT_TARGET_MISSING, Resources.IDS_WORKING_FOLDER_NOT_FOUND, Resources.IDS_SHORTCUT_TARGET_NOT_FOUND }, messages);
                // The fields left red match each reported problem, in the same order.
                Assert.Equal(new[] { "textBoxShortcutName", "textBoxShortcutTarget", "textBoxWorkingFolder", "textBoxShortcutTarget" }, red);
                // Cancel after the refusals leaves Item0 unchanged.
                Assert.Equal("Item0", bar.Shortcuts[0].ShortcutName);
            }
        }
    }
}
