using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RCForb.Tests
{
    /// <summary>
    /// Drives the program's forms from a test: finds controls by their designer names, clicks
    /// them, and answers modal dialogs from a timer that runs inside their message loop.
    /// </summary>
    static class Ui
    {
        private static Exception _failure;

        /// <summary>
        /// Rethrows what failed inside a dialog's callback, once the dialog has closed.
        /// </summary>
        public static void Check()
        {
            Exception failure = _failure;
            _failure = null;
            if (failure != null)
                throw new Exception("failed inside a dialog", failure);
        }

        /// <summary>
        /// The menu item at the end of a path of menu texts.
        /// </summary>
        public static ToolStripMenuItem Menu(Form main, params string[] path)
        {
            ToolStripItemCollection items = main.MainMenuStrip.Items;
            ToolStripMenuItem item = null;
            foreach (string text in path)
            {
                item = items.OfType<ToolStripMenuItem>().First(i => i.Text == text);
                items = item.DropDownItems;
            }
            return item;
        }

        /// <summary>
        /// A TCP port on 127.0.0.1 that nothing listens on now.
        /// </summary>
        public static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true)[0];
        }

        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        private static bool MessageBoxIsOpen()
        {
            return Application.OpenForms.Cast<Form>().Any(f => f.Visible && f.GetType().Name == "MessageBoxForm");
        }

        /// <summary>
        /// Runs act once on the first visible open form that match accepts. It waits while a
        /// message box is open, since a box can only close once act has returned.
        /// </summary>
        public static void WhenShown(Func<Form, bool> match, Action<Form> act)
        {
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                if (MessageBoxIsOpen())
                    return;
                foreach (Form form in Application.OpenForms)
                {
                    if (form.Visible && match(form))
                    {
                        timer.Stop();
                        timer.Dispose();
                        try
                        {
                            act(form);
                        }
                        catch (Exception ex)
                        {
                            _failure = ex;
                            form.Close();
                        }
                        return;
                    }
                }
            };
            timer.Start();
        }

        public static void WhenShown<T>(Action<T> act) where T : Form
        {
            WhenShown(f => f is T, f => act((T)f));
        }

        /// <summary>
        /// Answers the next open or save file dialog with the given file.
        /// </summary>
        public static void AnswerFileDialog(string path)
        {
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            WhenShown(f => f.GetType().Name == "DialogForm", f =>
            {
                object dialog = f.GetType().GetField("owner", flags).GetValue(f);
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", flags).GetValue(dialog)).Text = path;
                Click((Button)typeof(FileDialog).GetField("openSaveButton", flags).GetValue(dialog));
            });
        }

        /// <summary>
        /// Lets the message loop run until condition holds, or three seconds have passed.
        /// </summary>
        public static void WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 150 && !condition(); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Answers the next message box with the given result, and gives its text to read. The
        /// answer is given again on each tick until the box has closed, since a box that has only
        /// just shown may not take it yet.
        /// </summary>
        public static void Answer(DialogResult result, Action<string> read = null)
        {
            Form answered = null;
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                if (answered != null && !answered.Visible)
                {
                    timer.Stop();
                    timer.Dispose();
                    return;
                }
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
                if (box == null)
                    return;
                if (answered == null && read != null)
                    read((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                answered = box;
                box.DialogResult = result;
            };
            timer.Start();
        }
    }

    /// <summary>
    /// Runs a test in a new working folder, with its own user folder, and removes both after.
    /// </summary>
    public class TestFolder : IDisposable
    {
        private string _previous = Directory.GetCurrentDirectory();
        public string Folder = Path.Combine(Path.GetTempPath(), "rcforb-test-" + Guid.NewGuid().ToString("N"));

        public TestFolder()
        {
            Directory.CreateDirectory(Folder);
            Directory.SetCurrentDirectory(Folder);
            // The user folder, and the desktop where Mono's file dialogs start, are kept here too.
            Directory.CreateDirectory(Path.Combine(Folder, "user"));
            File.WriteAllText(Path.Combine(Folder, "user", "user-dirs.dirs"), "XDG_DESKTOP_DIR=\"" + Folder + "\"\n");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Folder, "user"));
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(_previous);
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }
}
