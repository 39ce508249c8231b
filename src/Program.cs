/*
 * Picks a start-up path from the first command-line argument. "update" waits for every AUTOCLUSTER
 * process to exit, copies the running executable over AUTOCLUSTER.exe in the same folder, starts
 * that file with "clear" and ends itself. "clear" deletes AUTOCLUSTER-NEW.exe and then opens the
 * splash screen. Any other argument, or none, opens the splash screen directly. An update
 * therefore always hands over to the clear path in a new process.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace AUTOCLUSTER
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Index 0 holds the executable path, so the first user argument is index 1; the
            // Count() > 1 test keeps a bare start from indexing past the end.
            string[] arguments = Environment.GetCommandLineArgs();

            if (arguments.Count() > 1 && (arguments[1] == "update" || arguments[1] == "clear"))
            {
                if(arguments[1] == "update")
                {
                    try
                    {
                        MessageBox.Show("Update :"+Path.GetDirectoryName(Application.ExecutablePath)+"\\AUTOCLUSTER.exe");
                        Process[] procs = Process.GetProcessesByName("AUTOCLUSTER");
                        foreach (Process proc in procs)
                        {
                            // Waits for each running AUTOCLUSTER process to exit, so that the
                            // target file is not locked when it is overwritten.
                            proc.WaitForExit();
                        }
                        // The overwrite flag set to true lets the copy replace an AUTOCLUSTER.exe
                        // that already exists.
                        File.Copy(Application.ExecutablePath, Path.GetDirectoryName(Application.ExecutablePath) + "\\AUTOCLUSTER.exe" , true);
                        Process.Start(Path.GetDirectoryName(Application.ExecutablePath) + "\\AUTOCLUSTER.exe", "clear");
                        // Kill ends this process at once, so the update branch never reaches the
                        // splash screen; the started process carries on.
                        Process.GetCurrentProcess().Kill();
                    }
                    catch(Exception ex)
                    {
                        // After a failed update Main returns without opening any form, so the
                        // program closes.
                        MessageBox.Show(ex.Message, "UPDATE FAILED", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if(arguments[1] == "clear")
                {
                    try
                    {
                        Process[] procs = Process.GetProcessesByName("AUTOCLUSTER-NEW");
                        if (procs.Count() > 0)
                        {
                            // Only the first matching process is waited on; when none is running,
                            // the delete goes ahead at once.
                            procs[0].WaitForExit();
                        }
                        File.Delete(Path.GetDirectoryName(Application.ExecutablePath) + "\\AUTOCLUSTER-NEW.exe");
                    }
                    catch(Exception)
                    {
                        // An updater file that can't be deleted is left for the next update to
                        // overwrite; the program starts all the same.
                    }
                    // The clear path ends in the same start as a plain launch, whether or not the
                    // delete succeeded.
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new splashScreen());
                }

            }
            else
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new splashScreen());
            }
        }
    }
}
