using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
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
            foreach (string readme in new[] { "# no JSON here", "{\"version\": 2}" })
            {
                Ui.UpdateReadme = readme;
                Ui.Post(() => Ui.Call(updater, "getNewVersion"));
                Assert.DoesNotContain(Ui.Run(() => Application.OpenForms.Cast<Form>().Select(Ui.Message).ToList()), m => m != "");
            }
            try
            {
                Ui.UpdateReadme = "{\"version\": 3}";
                Ui.Post(() => Ui.Call(updater, "getNewVersion"));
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
            File.WriteAllText(program, "the old version");

            // Held to the end: a collected Process closes the pipes the child writes to.
            Process update = StartTests.Start(dir, updater, "update");
            // Its first act is a MessageBox naming the file it replaces.
            Process.Start("timeout", "60 xdotool search --sync --onlyvisible --name ^OK$ mousemove --window %1 5 5 click 1").WaitForExit();

            Ui.WaitFor(() => !File.Exists(updater) && File.Exists(Path.Combine(dir, "config.db")));
            Assert.Equal(File.ReadAllBytes(StartTests.Exe), File.ReadAllBytes(program));
            GC.KeepAlive(update);
        }
    }
}
