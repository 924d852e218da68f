/*
 * Exports a per-user registry key to a .reg file in the working directory by running regedit, and
 * logs each step to the console and, when it can be created, to a text log beside it. Main runs
 * its steps in order: create the log, delete any earlier export, check that the key exists, then
 * launch regedit and wait for it. The StreamWriter is shared by every step and stays null if log
 * creation failed, so each log write is guarded. An exception ends the remaining steps, and the
 * program then waits for input before exiting.
 */
using System;
using System.IO;
using Microsoft.Win32;
using System.Diagnostics;

namespace UnityRegistryExporter
{
    class Program
    {
        static void Main(string[] args)
        {
            // Declared outside the try so the catch and finally blocks can reach it.
            System.IO.StreamWriter sw = null;

            try
            {

                //get the current directory
                string CurrentDirectory = Environment.CurrentDirectory;

                System.Console.WriteLine("Unity Registry Exporter");
                System.Console.WriteLine("Version  1.0");
                System.Console.WriteLine("Execution Folder: " + CurrentDirectory);
                System.Console.WriteLine("");


                System.Console.WriteLine("Attempting to create log file...");
                //attempt to write a log file
                try
                {
                    //create the log file
                    sw = new StreamWriter(File.Create(CurrentDirectory + "\\Unity Registry Exporter Log.txt"));
                    // File.Create truncates a log left by an earlier run, so the log only holds
                    // the latest execution.
                    sw.WriteLine("Unity Registry Exporter");
                    sw.WriteLine("Version  1.0");
                    sw.WriteLine("Execution Date: " + System.DateTime.Now.ToLongDateString() + " @ " + System.DateTime.Now.ToLongTimeString());
                    sw.WriteLine("Execution Folder: " + CurrentDirectory);
                    sw.WriteLine("**********************************************************");
                    sw.WriteLine("");
                    // Flushing here puts the header on disk even if a later step throws before the
                    // next flush.
                    sw.Flush();
                    System.Console.WriteLine("Log file successfully created");
                    System.Console.WriteLine("");
                }
                catch (Exception exCreateLog)
                {
                    // Catching this separately lets the export go ahead with console output only,
                    // because sw is still null.
                    System.Console.WriteLine("The log file was not created.  The error is '" + exCreateLog.Message + "'");
                }


                //check to see if an existing export file exists...if so, delete it
                if (File.Exists(CurrentDirectory + "\\UnityExport.reg"))
                {
                    System.Console.WriteLine("Deleting existing UnityExport.reg file");
                    if (sw != null)
                    {
                        sw.WriteLine("Deleting existing UnityExport.reg file");
                    }

                    // Removing the old file means no earlier export remains if regedit later
                    // writes nothing; if the delete throws, the outer catch ends the run.
                    File.Delete(CurrentDirectory + "\\UnityExport.reg");
                    System.Console.WriteLine("UnityExport.reg file successfully deleted");
                    System.Console.WriteLine("");

                    if (sw != null)
                    {
                        sw.WriteLine("UnityExport.reg file successfully deleted");
                        sw.WriteLine("");
                    }

                }


                //determine if the Unity registry key is present.  If so, export it
                RegistryKey rkUnity = Registry.CurrentUser.OpenSubKey("Software\\Kakapo\\Unity", false);

                // OpenSubKey returns null when the key is absent; the key is opened read-only and
                // serves only as an existence check.
                if (rkUnity != null)
                {

                    System.Console.WriteLine("Attempting to export registry hive...");
                    if (sw != null)
                    {
                        sw.WriteLine("Attempting to export registry hive...");
                    }

                    Process procDumpUnityHive = new Process();
                    procDumpUnityHive.StartInfo.UseShellExecute = true;
                    procDumpUnityHive.StartInfo.FileName = "regedit.exe";
                    // The /e switch exports the named key and its subkeys; both paths are quoted
                    // because the folder may contain spaces, e.g. run from C:\My Tools the file
                    // becomes "C:\My Tools\UnityExport.reg".
                    procDumpUnityHive.StartInfo.Arguments = " /e \"" + CurrentDirectory + "\\UnityExport.reg\" \"HKEY_CURRENT_USER\\Software\\Kakapo\\Unity\"";
                    procDumpUnityHive.Start();
                    // Blocking until regedit exits keeps the success message from appearing before
                    // the export has finished.
                    procDumpUnityHive.WaitForExit();
                    procDumpUnityHive.Dispose();
                    procDumpUnityHive = null;


                    System.Console.WriteLine("The registry hive was successfully exported to " + CurrentDirectory + "\\UnityExport.reg");
                    if (sw != null)
                    {
                        sw.WriteLine("The registry hive was successfully exported to " + CurrentDirectory + "\\UnityExport.reg");
                        sw.Flush();
                    }
                }
                else //no Unity hive found
                {
                    System.Console.WriteLine("The HKEY_CURRENT_USER\\Software\\Kakapo\\Unity key is not present");
                    if (sw != null)
                    {
                        sw.WriteLine("The HKEY_CURRENT_USER\\Software\\Kakapo\\Unity key is not present");
                    }
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("");
                // The console gets only a generic message, while the log below receives
                // ex.ToString(), which includes the stack trace.
                System.Console.WriteLine("An unspecified error occurred.  Please check the event log for details.");
                if (sw != null)
                {
                    sw.WriteLine("");
                    sw.WriteLine("An unspecified error occurred.  The error message is '" + ex.ToString() + "'");
                    sw.Flush();
                }
            }
            finally
            {
                // The empty catch keeps a failing flush or close from escaping the finally, so the
                // closing prompt still runs.
                try
                {
                    if (sw != null)
                    {
                        sw.Flush();
                        sw.Close();
                        sw.Dispose();
                        sw = null;
                    }
                }
                catch
                {
                }
                System.Console.WriteLine("");
                System.Console.WriteLine("Press any key to close");
                // Console.Read is line-buffered, so in practice the window stays open until Enter
                // is pressed.
                System.Console.Read();
            }

        }


    }
}
