/*
 * Drives the launcher bar through its test harness to check collapsing, expanding, launching,
 * deleting, reordering and scrolling of shortcuts. Each test starts a bar from a generated
 * configuration whose items are named Item0, Item1 and so on, and disposes it at the end of its
 * using block. Private handlers and fields are reached by their names through Call and Get, so
 * renaming those members in the form breaks these tests. After each simulated event, the test
 * reads the expansion state back through IsExpanded.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using WinAppLauncher.Helpers;
using Xunit;

namespace WinAppLauncher.Tests
{
    public class BarTests
    {
        [Fact]
        public void Start_LoadsSavedConfigurationAndCollapsesAtTopLeft()
        {
            using (Bar bar = Bar.Start(Bar.NewConfiguration(2)))
            {
                Assert.Equal(new[] { "Item0", "Item1" }, bar.Shortcuts.ConvertAll(s => s.ShortcutName));
                // A collapsed bar shrinks to a 2 by 2 pixel square at the top-left corner of the
                // primary screen's working area.
                Assert.Equal(new Size(2, 2), bar.Form.Size);
                Assert.Equal(Screen.PrimaryScreen.WorkingArea.Location, bar.Form.Location);
            }
        }

        [Fact]
        public void ExpandAndCollapse_MouseEscapeHotKey_AndTheMenuHoldsItOpen()
        {
            using (Bar bar = Bar.Start(Bar.NewConfiguration(1)))
            {
                Form shadow = Bar.Get<Form>(bar.Form, "m_dropShadowForm");
                bar.Call("OnMouseEnter", EventArgs.Empty);
                // Expanding makes the bar 250 pixels wide and as tall as the working area, without
                // capturing the mouse, and shows the drop-shadow form flush against the bar's
                // right edge at full height.
                Assert.Equal(new Size(250, Screen.PrimaryScreen.WorkingArea.Height), bar.Form.Size);
                Assert.False(bar.Form.Capture);
                Assert.True(shadow.Visible);
                Assert.Equal(new Rectangle(bar.Form.Right, bar.Form.Top, shadow.Width, bar.Form.Height), shadow.Bounds);
                bar.Call("OnMouseLeave", EventArgs.Empty);
                Assert.False(bar.IsExpanded);
                Assert.False(shadow.Visible);

                bar.Call("OnMouseEnter", EventArgs.Empty);
                // While the context menu is open, leaving the bar must not collapse it; once the
                // menu has closed, Escape collapses it.
                bar.Call("contextMenu_Opening", null, new CancelEventArgs());
                bar.Call("OnMouseLeave", EventArgs.Empty);
                Assert.True(bar.IsExpanded);
                bar.Call("contextMenu_Closed", null, null);
                bar.Key(Keys.Escape);
                Assert.False(bar.IsExpanded);

                // The message code and id 1 stand for the hot key the variable names; the first
                // delivery expands the bar and the second collapses it again.
                Message hotKey = Message.Create(bar.Form.Handle, 0x0312, new IntPtr(1), IntPtr.Zero);
                bar.Call("WndProc", hotKey);
                Assert.True(bar.IsExpanded);
                bar.Call("WndProc", hotKey);
                Assert.False(bar.IsExpanded);
            }
        }

        [Fact]
        public void Launch_ClickAndEnterRunTheTargetInItsFolderAndCollapse()
        {
            Configuration configuration = Bar.NewConfiguration(2);
            using (Bar bar = Bar.Start(configuration))
            {
                // Item 0 is launched by a plain click and item 1 by Enter, so both launch paths
                // are covered.
                for (int i = 0; i < 2; i++)
                {
                    var shortcut = (ShortcutItem)bar.Shortcuts[i];
                    // The test expects the target to run these arguments as a shell command that
                    // writes its current directory to launched0 or launched1; the assertion below
                    // then passes only if the process started in bar.Folder.
                    shortcut.ShortcutArguments = "-c \"pwd > launched" + i + "\"";
                    shortcut.ShortcutWorkingFolder = bar.Folder;
                    bar.Expand();
                    bar.Hover(shortcut);
                    // A right click on the hovered item must neither launch it nor collapse the
                    // bar.
                    bar.Call("OnClick", new MouseEventArgs(MouseButtons.Right, 1, shortcut.X + 4, shortcut.Y + 4, 0));
                    Assert.True(bar.IsExpanded);
                    if (i == 0)
                        bar.Call("OnClick", EventArgs.Empty);
                    else
                        Assert.True(bar.Key(Keys.Enter));
                    Assert.False(bar.IsExpanded);

                    string sLaunched = Path.Combine(bar.Folder, "launched" + i);
                    // The process starts asynchronously, so the loop polls for the file up to 100
                    // times at 50 ms, about five seconds in all. It then waits 100 ms more so the
                    // write is complete before the file is read.
                    for (int nWait = 0; nWait < 100 && !File.Exists(sLaunched); nWait++)
                        Thread.Sleep(50);
                    Thread.Sleep(100);
                    Assert.Equal(bar.Folder, File.ReadAllText(sLaunched).Trim());
                }
            }
        }

        [Fact]
        public void Delete_RemovesTheHoveredItemAndSelectsTheNext()
        {
            using (Bar bar = Bar.Start(Bar.NewConfiguration(3)))
            {
                ShortcutBase item1 = bar.Shortcuts[1], item2 = bar.Shortcuts[2];
                bar.Expand();
                bar.Hover(item1);
                // Alt+Delete removes the hovered Item1, and Item2, which moves up into its place,
                // becomes hovered.
                Assert.True(bar.Key(Keys.Delete | Keys.Alt));
                Assert.Equal(new[] { "Item0", "Item2" }, bar.Shortcuts.ConvertAll(s => s.ShortcutName));
                Assert.Same(item2, bar.Hovered);

                // Deleting through the menu now removes Item2; no item follows it, so nothing is
                // left hovered.
                bar.Call("toolStripMenuItemDeleteItem_Click", null, EventArgs.Empty);
                Assert.Single(bar.Shortcuts);
                Assert.Null(bar.Hovered);
            }
        }

        [Fact]
        public void ReorderAndSelect_SwapsNeighboursMovesTheSelectionAndEnablesTheMenu()
        {
            Configuration configuration = Bar.NewConfiguration(2);
            // The separator named Group is appended last, so it can move up but not down.
            configuration.Shortcuts.Add(new ShortcutSeparator { ShortcutName = "Group" });
            using (Bar bar = Bar.Start(configuration))
            {
                ShortcutBase item0 = bar.Shortcuts[0], item1 = bar.Shortcuts[1], group = bar.Shortcuts[2];
                bar.Expand();
                bar.Hover(item0);
                // Alt+Down swaps the hovered item with its neighbour below, and Alt+Up swaps it
                // back; plain Down and Up only move the hover.
                bar.Key(Keys.Down | Keys.Alt);
                Assert.Equal(new[] { item1, item0, group }, bar.Shortcuts);
                bar.Key(Keys.Up | Keys.Alt);
                Assert.Equal(new[] { item0, item1, group }, bar.Shortcuts);

                bar.Key(Keys.Down);
                Assert.Same(item1, bar.Hovered);
                bar.Key(Keys.Up);
                Assert.Same(item0, bar.Hovered);

                bar.Hover(group);
                // Opening the menu over a separator enables the separator editor instead of the
                // shortcut editor. Move Down stays disabled because the separator is the last
                // entry.
                bar.Call("contextMenu_Opening", null, new CancelEventArgs());
                Assert.False(Bar.Get<ToolStripMenuItem>(bar.Form, "toolStripMenuItemEditShortcut").Enabled);
                Assert.True(Bar.Get<ToolStripMenuItem>(bar.Form, "toolStripMenuItemEditSeparator").Enabled);
                Assert.True(Bar.Get<ToolStripMenuItem>(bar.Form, "toolStripMenuItemMoveUp").Enabled);
                Assert.False(Bar.Get<ToolStripMenuItem>(bar.Form, "toolStripMenuItemMoveDown").Enabled);
            }
        }

        [Fact]
        public void Scroll_WheelStopsOnceTheLastRowShows()
        {
            // Sixty items are more than the expanded bar shows, so the last one starts hidden.
            using (Bar bar = Bar.Start(Bar.NewConfiguration(60)))
            {
                ShortcutBase last = bar.Shortcuts[59];
                bar.Expand();
                Assert.False(last.Visible);

                // A delta of -120 is one downward wheel notch. The loop repaints after each notch
                // before checking visibility and gives up after 100 notches.
                var wheelDown = new MouseEventArgs(MouseButtons.None, 0, 10, 10, -120);
                for (int i = 0; i < 100 && !last.Visible; i++)
                {
                    bar.Call("OnMouseWheel", wheelDown);
                    bar.Paint();
                }
                // Once the last row shows, the item just before the scroll index is hidden, and a
                // further notch leaves the index unchanged.
                int nScrollIndex = Bar.Get<int>(bar.Form, "m_nScrollIndex");
                Assert.True(last.Visible);
                Assert.False(bar.Shortcuts[nScrollIndex - 1].Visible);

                bar.Call("OnMouseWheel", wheelDown);
                Assert.Equal(nScrollIndex, Bar.Get<int>(bar.Form, "m_nScrollIndex"));
            }
        }
    }
}
