using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using AUTOCLUSTER;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AUTOCLUSTER.Tests
{
    /// <summary>
    /// One UI thread for the whole run, a working folder with its own config.db, a local update
    /// server, and Form1 reached behind the two licence lines of its constructor.
    /// </summary>
    public static class Ui
    {
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "autocluster-tests-" + Guid.NewGuid().ToString("N"));
        /// <summary>The README.md that the update server gives out.</summary>
        public static string UpdateReadme
        {
            set { File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(Folder, "www")).FullName, "README.md"), value); }
        }
        private static Control marshal;
        private static Form1 form1;

        private static readonly object gate = new object();

        /// <summary>Starts all of it on first use (not in a type initializer: the UI thread reads these fields).</summary>
        private static void Start()
        {
            lock (gate)
            {
                if (marshal != null) return;
                Directory.CreateDirectory(Folder);
                Directory.SetCurrentDirectory(Folder);
                // The update check reads README.md from this machine, served by the update
                // server's stand-in, which ends itself after ten minutes.
                if (!File.Exists(Path.Combine(Folder, "www", "README.md"))) UpdateReadme = "{\"version\": 1}";
                int port = new Random().Next(20000, 60000);
                Process.Start(new ProcessStartInfo("sh", "-c 'exec timeout 600 python3 -m http.server " + port
                    + " --bind 127.0.0.1 --directory www >/dev/null 2>&1'") { UseShellExecute = false });
                for (int i = 0; i < 100 && !Listening(port); i++) Thread.Sleep(100);
                Settings["updateURL"] = "http://127.0.0.1:" + port + "/";

                ManualResetEvent ready = new ManualResetEvent(false);
                Thread ui = new Thread(() =>
                {
                    marshal = new Control();
                    marshal.CreateControl();
                    ready.Set();
                    Application.Run();
                }) { IsBackground = true };
                ui.SetApartmentState(ApartmentState.STA);
                ui.Start();
                ready.WaitOne();
            }
            Run(() => sqliteClass.dbConnect());
        }

        private static bool Listening(int port)
        {
            try { new System.Net.Sockets.TcpClient("127.0.0.1", port).Close(); return true; }
            catch (System.Net.Sockets.SocketException) { return false; }
        }

        public static System.Configuration.ApplicationSettingsBase Settings
        {
            get { return (System.Configuration.ApplicationSettingsBase)typeof(Form1).Assembly.GetType("AUTOCLUSTER.Properties.Settings").GetProperty("Default").GetValue(null); }
        }

        public static void Run(Action action) { Run<object>(() => { action(); return null; }); }

        /// <summary>Runs on the UI thread; a call that does not return within a minute fails the test.</summary>
        public static T Run<T>(Func<T> func)
        {
            Start();
            IAsyncResult call = marshal.BeginInvoke(func);
            Assert.True(call.AsyncWaitHandle.WaitOne(60000), "the UI thread did not answer");
            return (T)marshal.EndInvoke(call);
        }

        /// <summary>Empties the settings tables of config.db (call on the UI thread).</summary>
        public static void ClearSettings()
        {
            foreach (string t in new[] { "CLUSTERS", "NODE_NAMES", "LINEMANS", "color_range" })
                new System.Data.SQLite.SQLiteCommand("delete from " + t, sqliteClass.cnn).ExecuteNonQuery();
        }

        /// <summary>Starts an action that opens a modal dialog, without waiting for it.</summary>
        public static void Post(Action action) { Start(); marshal.BeginInvoke(action); }

        public static void WaitFor(Func<bool> condition, int seconds = 60)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!Run(condition))
            {
                Assert.True(DateTime.Now < end, "timed out waiting");
                Thread.Sleep(100);
            }
        }

        public static Form OpenForm(string text)
        {
            Form found = null;
            WaitFor(() => (found = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && (f.Text + Message(f)).Contains(text))) != null);
            return found;
        }

        /// <summary>The text of a MessageBox window (Mono draws it from this field).</summary>
        public static string Message(Form form)
        {
            FieldInfo f = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return f == null ? "" : (string)f.GetValue(form);
        }

        /// <summary>Clicks a button of the open window whose title or message holds the text.</summary>
        public static void Click(string windowText, string button)
        {
            Form form = OpenForm(windowText);
            Run(() => All(form).OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick());
        }

        /// <summary>Answers an open or save file dialog with a path.</summary>
        public static void PickFile(FileDialog dialog, string path)
        {
            OpenForm(dialog.Title);
            Run(() =>
            {
                Get<ComboBox>(dialog, "fileNameComboBox").Text = path;
                Get<Button>(dialog, "openSaveButton").PerformClick();
            });
        }

        public static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c)) yield return d;
            }
        }

        public static T Get<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static void Set(object o, string name, object value)
        {
            o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(o, value);
        }

        public static object Call(object o, string name, params object[] args)
        {
            Type t = o as Type ?? o.GetType();
            return t.GetMethod(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(o is Type ? null : o, args);
        }

        /// <summary>Clicks a private button of a form, on the UI thread, without waiting.</summary>
        public static void PostClick(Form form, string button)
        {
            Post(() => Get<Button>(form, button).PerformClick());
        }

        /// <summary>
        /// Form1 as its constructor builds it, less the two licence lines (which refuse here): the
        /// Form constructor, the field initializers, InitializeComponent, dbConnect and the event
        /// hookups; then shown, which starts its sorting and display threads. One for the run.
        /// </summary>
        public static Form1 Form1
        {
            get
            {
                if (form1 != null) return form1;
                Run(() =>
                {
                    Form1 f = (Form1)FormatterServices.GetUninitializedObject(typeof(Form1));
                    typeof(DevComponents.DotNetBar.Office2007Form).GetConstructor(Type.EmptyTypes).Invoke(f, null);
                    foreach (string q in new[] { "fillQueue", "sortingQueue", "storageDT" })
                        Set(f, q, Activator.CreateInstance(typeof(Form1).GetField(q, BindingFlags.Instance | BindingFlags.NonPublic).FieldType));
                    Set(f, "ci", new CultureInfo("en-US"));
                    Set(f, "apmsFname", "");
                    Set(f, "billcareFname", "");
                    Set(f, "lastval", "");
                    Set(f, "countBreak", 1);
                    Call(f, "InitializeComponent");
                    sqliteClass.dbConnect();
                    f.Shown += (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), f, "Form1_Shown");
                    f.FormClosing += (FormClosingEventHandler)Delegate.CreateDelegate(typeof(FormClosingEventHandler), f, "Form1_FormClosing");
                    f.Resize += (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), f, "Form1_Resize");
                    Get<Control>(f, "loadBtn").MouseHover += (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), f, "LoadBtn_MouseHover");
                    Get<Control>(f, "exportBtn").MouseHover += (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), f, "ExportBtn_MouseHover");
                    f.Show();
                    form1 = f;
                });
                return form1;
            }
        }
    }
}
