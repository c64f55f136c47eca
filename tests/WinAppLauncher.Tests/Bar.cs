using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using WinAppLauncher.Forms;
using WinAppLauncher.Helpers;
using Xunit;

namespace WinAppLauncher.Tests
{
    /// <summary>
    /// The launcher bar as Program starts it: its configuration in a folder of the test's own,
    /// Program.MainForm set and the form shown.
    /// </summary>
    internal sealed class Bar : IDisposable
    {
        private const BindingFlags m_eAnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public readonly string Folder = Path.Combine(Path.GetTempPath(), "WinAppLauncher.Tests", Guid.NewGuid().ToString("N"));
        public MainForm Form;

        static Bar()
        {
            Trace.Listeners.Add(new Diagnostics.CFormsTraceListener());
            Themes.ThemeManager.Initialize(Properties.Resources.ICO_WINAPP_LAUNCHER);
        }

        /// <summary>
        /// Saves the configuration (none: no file, the first run) and starts the bar on it.
        /// </summary>
        public static Bar Start(Configuration configuration, params Action<Form>[] dialogSteps)
        {
            var bar = new Bar();
            Directory.CreateDirectory(bar.Folder);
            if (configuration != null)
                Assert.True(configuration.SaveConfiguration(bar.ConfigFile));
            bar.Restart(dialogSteps);
            return bar;
        }

        /// <summary>
        /// Starts a new bar on the same configuration folder.
        /// </summary>
        public void Restart(params Action<Form>[] dialogSteps)
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Folder);
            Form = new MainForm();
            Program.MainForm = Form;
            Drive(() => Form.Show(), dialogSteps);
            Application.DoEvents();
        }

        public static Configuration NewConfiguration(int nShortcuts)
        {
            var configuration = new Configuration { ActivationCounter = 1 };
            for (int i = 0; i < nShortcuts; i++)
                configuration.Shortcuts.Add(new ShortcutItem { ShortcutName = "Item" + i, ShortcutTarget = "/bin/sh" });
            return configuration;
        }

        public string ConfigFile
        {
            get { return Path.Combine(Folder, "WinAppLauncher.config"); }
        }

        public List<ShortcutBase> Shortcuts
        {
            get { return Form.Configuration.Shortcuts; }
        }

        public ShortcutBase Hovered
        {
            get { return Get<ShortcutBase>(Form, "m_hoveredShortcut"); }
        }

        public bool IsExpanded
        {
            get { return (bool)Call("IsExpanded"); }
        }

        public object Call(string sMethod, params object[] args)
        {
            return Call(Form, sMethod, args);
        }

        public static object Call(object target, string sMethod, params object[] args)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo method = type.GetMethods(m_eAnyInstance | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == sMethod && m.GetParameters().Length == args.Length &&
                                         m.GetParameters().Select((p, i) => args[i] == null || p.ParameterType.IsInstanceOfType(args[i])).All(b => b));
                if (method != null)
                    return method.Invoke(target, args);
            }
            throw new MissingMethodException(target.GetType().Name, sMethod);
        }

        public static T Get<T>(object target, string sField)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(sField, m_eAnyInstance);
                if (field != null)
                    return (T)field.GetValue(target);
            }
            throw new MissingFieldException(target.GetType().Name, sField);
        }

        /// <summary>
        /// A key as the form receives it, through ProcessCmdKey; true when the bar handled it.
        /// </summary>
        public bool Key(Keys keyData, params Action<Form>[] dialogSteps)
        {
            bool bHandled = false;
            Drive(() =>
            {
                var msg = Message.Create(Form.Handle, 0x0100, IntPtr.Zero, IntPtr.Zero);
                object[] args = new object[] { msg, keyData };
                bHandled = (bool)typeof(MainForm).GetMethod("ProcessCmdKey", m_eAnyInstance).Invoke(Form, args);
            }, dialogSteps);
            return bHandled;
        }

        /// <summary>
        /// Expands the bar as the mouse does, and paints it so its rows take their places.
        /// </summary>
        public void Expand()
        {
            Call("OnMouseEnter", EventArgs.Empty);
            Paint();
        }

        public void Paint()
        {
            using (var bitmap = new Bitmap(Form.Width, Form.Height))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                Call("OnPaint", new PaintEventArgs(graphics, Form.ClientRectangle));
            }
        }

        /// <summary>
        /// Moves the mouse over the row of the given shortcut.
        /// </summary>
        public void Hover(ShortcutBase shortcut)
        {
            Call("OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, shortcut.X + 4, shortcut.Y + shortcut.Height / 2, 0));
            Assert.Same(shortcut, Hovered);
        }

        /// <summary>
        /// Runs the action and answers each modal dialog it opens with the next step: a step gets
        /// the topmost modal form. What is left open when the steps run out is cancelled.
        /// </summary>
        public static void Drive(Action action, params Action<Form>[] steps)
        {
            var queue = new Queue<Action<Form>>(steps);
            bool bStepPending = false;
            ExceptionDispatchInfo failure = null;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (dialog == null || bStepPending)
                    return;
                if (queue.Count == 0)
                {
                    dialog.DialogResult = DialogResult.Cancel;
                    return;
                }
                // The step runs outside the tick, so the timer still ticks in a dialog it opens.
                Action<Form> step = queue.Dequeue();
                bStepPending = true;
                dialog.BeginInvoke((Action)(() =>
                {
                    bStepPending = false;
                    try
                    {
                        step(dialog);
                    }
                    catch (Exception exc)
                    {
                        // A failed step cancels what is left, and the failure is thrown below.
                        failure = failure ?? ExceptionDispatchInfo.Capture(exc);
                        queue.Clear();
                    }
                }));
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            if (failure != null)
                failure.Throw();
            Assert.Empty(queue);
        }

        /// <summary>
        /// A step that answers the file picker with the given file.
        /// </summary>
        public static Action<Form> PickFile(string sFileName)
        {
            return dialog =>
            {
                // The file name box is the upper of the picker's two plain combo boxes.
                dialog.Controls.OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).OrderBy(c => c.Top).First().Text = sFileName;
                ((IButtonControl)dialog.AcceptButton).PerformClick();
            };
        }

        /// <summary>
        /// A step that notes a message box's text and answers it.
        /// </summary>
        public static Action<Form> Answer(List<string> messages, DialogResult eAnswer = DialogResult.OK)
        {
            return dialog =>
            {
                messages.Add(Get<string>(dialog, "msgbox_text"));
                dialog.DialogResult = eAnswer;
            };
        }

        public static void Click(Form dialog, string sButton)
        {
            Get<Button>(dialog, sButton).PerformClick();
        }

        public static void SetText(Form dialog, string sControl, string sText)
        {
            Get<Control>(dialog, sControl).Text = sText;
        }

        public void Dispose()
        {
            Get<Form>(Form, "m_dropShadowForm").Dispose();
            Form.Dispose();
            Directory.Delete(Folder, true);
        }
    }
}
