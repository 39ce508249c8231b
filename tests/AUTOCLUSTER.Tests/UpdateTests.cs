using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace AUTOCLUSTER.Tests
{
    public class UpdateTests
    {
        [Fact]
        public void OnlyANewerVersionAsksToUpdate()
        {
            Type updater = typeof(Form1).Assembly.GetType("AUTOCLUSTER.updaterClass");
            // A user whose decimal separator is a comma; the served version is read the same.
            Action check = () =>
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                Ui.Call(updater, "getNewVersion");
            };
            foreach (string readme in new[] { "# no JSON here", "{\"version\": 2}", "{\"version\": \"1.5\"}" })
            {
                Ui.UpdateReadme = readme;
                Ui.Post(check);
                Assert.DoesNotContain(Ui.Run(() => Application.OpenForms.Cast<Form>().Select(Ui.Message).ToList()), m => m != "");
            }
            try
            {
                Ui.UpdateReadme = "{\"version\": 3}";
                Ui.Post(check);
                Ui.Click("Version 3 is Available", "No");
                Assert.False(File.Exists(Path.Combine(Ui.Folder, "AUTOCLUSTER-NEW.exe")));
            }
            finally
            {
                // Form1's own check, when it is shown later, must find nothing newer.
                Ui.UpdateReadme = "{\"version\": 1}";
            }
        }

        [Fact]
        public void UpdateModeReplacesTheProgramAndClearModeRemovesTheUpdater()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Ui.Folder, "update")).FullName;
            foreach (string f in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
                File.Copy(f, Path.Combine(dir, Path.GetFileName(f)), true);
            string program = Path.Combine(dir, "AUTOCLUSTER.exe"), updater = Path.Combine(dir, "AUTOCLUSTER-NEW.exe");
            File.Copy(program, updater);
            File.Delete(program);

            Func<string, bool> xdotool = args =>
            {
                Process x = Process.Start("timeout", "60 xdotool search --sync --onlyvisible --name " + args);
                x.WaitForExit();
                return x.ExitCode == 0;
            };
            string db = Path.Combine(dir, "config.db");

            // A program file that can't be written (here a link into a missing folder) is reported.
            Process.Start("ln", "-s /nonexistent/AUTOCLUSTER.exe \"" + program + "\"").WaitForExit();
            Process failed = StartTests.Start(dir, updater, "update");
            Assert.True(xdotool("^OK$ mousemove --window %1 5 5 click 1"));
            Assert.True(xdotool("\"^UPDATE FAILED$\""), "no message that the update failed");
            Assert.True(xdotool("^OK$ mousemove --window %1 5 5 click 1"));
            Assert.True(failed.WaitForExit(60000));
            File.Delete(program);
            File.WriteAllText(program, "the old version");

            // Held to the end: a collected Process closes the pipes the child writes to.
            Process update = StartTests.Start(dir, updater, "update");
            // Its first act is a MessageBox naming the file it replaces.
            Assert.True(xdotool("^OK$ mousemove --window %1 5 5 click 1"));

            Ui.WaitFor(() => !File.Exists(updater) && File.Exists(db));
            Assert.Equal(File.ReadAllBytes(StartTests.Exe), File.ReadAllBytes(program));

            // An updater file that can't be deleted (here a folder) does not stop the start.
            File.Delete(db);
            Directory.CreateDirectory(Path.Combine(updater, "locked"));
            Process clear = StartTests.Start(dir, program, "clear");
            Ui.WaitFor(() => File.Exists(db));
            GC.KeepAlive(update);
            GC.KeepAlive(clear);
        }
    }
}
