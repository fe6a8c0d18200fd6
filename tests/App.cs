using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WindowsApplication1;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The program as Program.Main starts it, on its own UI thread, with the reader stand-in on a
    /// pseudo-terminal and its port opened through Form1's own menu handler. Every test class
    /// shares this one window, as the protocol objects are static.
    /// </summary>
    public class App : IDisposable
    {
        public const string Port = "/dev/ttyUSB9";
        public Form1 Form;
        private Process reader;

        public App()
        {
            StartReader();
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread ui = new Thread(() =>
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Form = new Form1();
                Form.Shown += (s, e) => ready.Set();
                Application.Run(Form);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            Assert.True(ready.WaitOne(60000), "the main window did not open");
            Assert.Empty(OpenPort(Port));
        }

        public void Dispose()
        {
            StopReader();
        }

        public static string ReaderExe()
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "stubs", "Reader"))) dir = dir.Parent;
            return Directory.GetFiles(Path.Combine(dir.FullName, "stubs", "Reader", "bin"), "Reader.exe", SearchOption.AllDirectories).First();
        }

        /// <summary>Starts the stand-in on a pseudo-terminal linked at Port.</summary>
        public void StartReader()
        {
            reader = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + Port + " EXEC:\"mono " + ReaderExe() + "\"") { UseShellExecute = false });
            for (int i = 0; i < 100 && !File.Exists(Port); i++) Thread.Sleep(50);
            Assert.True(File.Exists(Port), "the stand-in's port did not appear");
        }

        /// <summary>Ends the stand-in; socat removes the port's link as it goes.</summary>
        public void StopReader()
        {
            if (reader == null) return;
            Process.Start("kill", reader.Id.ToString()).WaitForExit();
            reader.WaitForExit();
            reader = null;
            for (int i = 0; i < 100 && File.Exists(Port); i++) Thread.Sleep(50);
        }

        /// <summary>A fresh stand-in (its tags as new), with the port closed and opened again.</summary>
        public void RestartReader()
        {
            Do(() => ((ToolStripMenuItem)Field(Form, "cLOSEPORTToolStripMenuItem")).PerformClick());
            StopReader();
            StartReader();
            Assert.Empty(OpenPort(Port));
        }

        public T Do<T>(Func<T> f) { return (T)Form.Invoke(f); }
        public void Do(Action a) { Form.Invoke(a); }

        public static Control Find(Control root, string name)
        {
            return root.Controls.Find(name, true).First();
        }
        public Control Find(string name) { return Do(() => Find(Form, name)); }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, args);
        }
        public static object Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);
        }

        /// <summary>
        /// Runs the action on the UI thread and closes every modal window it opens: a message box
        /// gives its text, any other dialog its name and the texts of its controls.
        /// </summary>
        public List<string> Modal(Action action)
        {
            List<string> seen = new List<string>();
            Do(() =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
                timer.Interval = 50;
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        if (f.GetType().Name == "MessageBoxForm")
                            seen.Add((string)Field(f, "msgbox_text"));
                        else
                            seen.Add(f.Name + ": " + string.Join("|", Controls(f).Select(c => c.Text)));
                        f.Close();
                    }
                };
                timer.Start();
                try { action(); }
                finally { timer.Dispose(); }
            });
            return seen;
        }

        private static IEnumerable<Control> Controls(Control root)
        {
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (Control d in Controls(c)) yield return d;
            }
        }

        /// <summary>Opens a port through the OPEN PORT menu; returns the message boxes shown.</summary>
        public List<string> OpenPort(string name)
        {
            return Modal(() =>
            {
                ToolStripMenuItem menu = (ToolStripMenuItem)Field(Form, "oPENPORTToolStripMenuItem");
                menu.PerformClick();
                ToolStripItem item = menu.DropDownItems.Cast<ToolStripItem>().FirstOrDefault(i => i.Text == name) ?? new ToolStripMenuItem(name);
                Call(Form, "oPENPORTToolStripMenuItem_DropDownItemClicked", menu, new ToolStripItemClickedEventArgs(item));
            });
        }

        public string Log { get { return Do(() => Find(Form, "richTextBox_CommLog").Text); } }
        public void ClearLog() { Do(() => Find(Form, "richTextBox_CommLog").Text = ""); }
        /// <summary>Clicks a button, bringing its tab to the front first: buttons on a hidden tab do not click.</summary>
        public void Click(string name) { Do(() => { Control b = Find(Form, name); ShowTab(b); ((Button)b).PerformClick(); }); }

        public static void ShowTab(Control c)
        {
            for (Control p = c; p != null; p = p.Parent)
                if (p is TabPage) ((TabControl)p.Parent).SelectedTab = (TabPage)p;
        }
        public void Set(string name, string text) { Do(() => Find(Form, name).Text = text); }
    }

    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<App> { }
}
