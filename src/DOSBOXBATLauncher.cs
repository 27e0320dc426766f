/*
 * Runs DOSBOX.BAT from the current working directory with no console window and waits for it to
 * exit; if starting it fails, it appends a timestamped line to error.log, and if the file is
 * missing, it shows a message box.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;

namespace DOSBOXBATLauncher
{
    class Program
    {
        static void Main(string[] args)
        {
            // Resolved against the working directory at launch, not the executable's folder.
            string dosboxBatPath = Path.Combine(Environment.CurrentDirectory, "DOSBOX.BAT");

            if (File.Exists(dosboxBatPath))
            {
                Process process = new Process();


                try
                {
                    process.StartInfo.FileName = dosboxBatPath;
                    // CreateNoWindow only takes effect when UseShellExecute is false.
                    process.StartInfo.UseShellExecute = false;
                    process.StartInfo.CreateNoWindow = true;
                    process.Start();
                    process.WaitForExit();
                }
                catch (System.ComponentModel.Win32Exception e)
                {
                    // Passing true opens the log in append mode, so earlier entries are kept.
                    using (StreamWriter errorFile = new StreamWriter(Path.Combine(Environment.CurrentDirectory, "error.log"), true))
                    {
                        errorFile.WriteLine("Error: " + DateTime.Now.ToString("MM/dd/yyyy, h:mm:ss tt") + " " + e.Message);
                    }
                }
            }
            else
            {
                MessageBox.Show("DOSBOX.BAT not found. Please reinstall.");
            }
        }
    }
}
