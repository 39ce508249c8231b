using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace AUTOCLUSTER.Tests
{
    public class StartTests
    {
        /// <summary>The built program beside the tests (not a shadow copy: its .config must be beside it).</summary>
        public static readonly string Exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AUTOCLUSTER.exe");

        /// <summary>Runs the program under Mono in a new working folder, as a user starts it.</summary>
        public static Process Start(string folder, string exe, string args = "")
        {
            ProcessStartInfo si = new ProcessStartInfo("mono", "\"" + exe + "\" " + args)
            {
                WorkingDirectory = folder,
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true,
            };
            // Started through a backslash path, Mono takes the wrong folder as the program's base;
            // MONO_PATH lets it find the libraries beside the program.
            si.EnvironmentVariables["MONO_PATH"] = Path.GetDirectoryName(exe);
            return Process.Start(si);
        }

        [Fact]
        public void SplashThenForm1StopsAtTheRefusedLicence()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Ui.Folder, "start")).FullName;
            Process p = Start(folder, Exe);
            Assert.True(p.WaitForExit(120000));
            string err = p.StandardError.ReadToEnd();

            Assert.Contains("Spreadsheet licence key refused", err);
            Assert.Contains("splashScreen.timer1_Tick", err);
            Assert.Contains("Form1..ctor", err);
            // dbConnect ran before the licence line and made the settings database.
            Assert.True(File.Exists(Path.Combine(folder, "config.db")));
        }
    }
}
