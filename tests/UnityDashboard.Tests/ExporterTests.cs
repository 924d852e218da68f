/*
 * Runs the registry exporter under Mono as a child process in a fresh temporary folder, then
 * checks the .reg file, console output and log it leaves there. The constructor and Dispose both
 * delete the test key under the current user, so each test starts with no key and leaves none
 * behind. A test that needs the key creates it itself before calling RunExporter. RunExporter puts
 * a directory from the repository's stubs folder at the front of PATH, so the exporter's regedit
 * call is found there first.
 */
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace UnityDashboard.Tests
{
    // The registry exporter started as a process, with the regedit stand-in on PATH.
    public class ExporterTests : IDisposable
    {
        const string KeyPath = "Software\\Kakapo\\Unity";
        /// <summary>
        /// Each test gets its own folder, because xUnit builds a new instance of the class for
        /// every test, so exported files are never shared between runs.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "exporter-" + Guid.NewGuid().ToString("N"));

        public ExporterTests()
        {
            Directory.CreateDirectory(folder);
            // The false argument makes the delete do nothing when the key is absent, instead of
            // throwing.
            Registry.CurrentUser.DeleteSubKeyTree(KeyPath, false);
        }

        public void Dispose()
        {
            Registry.CurrentUser.DeleteSubKeyTree(KeyPath, false);
            Directory.Delete(folder, true);
        }

        string RunExporter()
        {
            string bin = Path.GetDirectoryName(typeof(ExporterTests).Assembly.Location);
            // Climbs five levels from the test binaries' folder to the repository root, where the
            // stubs folder lives.
            string repo = Path.GetFullPath(Path.Combine(bin, "../../../../.."));
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(bin, "UnityRegistryExporter.exe") + "\"")
            {
                WorkingDirectory = folder,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardInput = true
            };
            // Uses a colon separator, so this assumes a Unix-style PATH; the stubs directory is
            // searched before the inherited entries.
            start.EnvironmentVariables["PATH"] = Path.Combine(repo, "stubs", "regedit") + ":" + Environment.GetEnvironmentVariable("PATH");
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process process = Process.Start(start))
            {
                // Closing stdin gives the exporter end-of-input at once, so any prompt that reads
                // stdin cannot block the test.
                process.StandardInput.Close();
                // All output is read before waiting, so a child that fills the pipe buffer cannot
                // deadlock; the wait then allows up to a minute.
                string output = process.StandardOutput.ReadToEnd();
                Assert.True(process.WaitForExit(60000));
                return output;
            }
        }

        string Log()
        {
            return File.ReadAllText(Path.Combine(folder, "Unity Registry Exporter Log.txt"));
        }

        [Fact]
        public void ExportsTheKeyWithItsValuesAndSubkeys()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyPath))
            {
                key.SetValue("LastLoginUser", "agent1@example.test");
                key.SetValue("OciPort", 2208, RegistryValueKind.DWord);
                using (RegistryKey window = key.CreateSubKey("Window"))
                {
                    window.SetValue("State", "Maximized");
                }
            }

            string output = RunExporter();

            string reg = File.ReadAllText(Path.Combine(folder, "UnityExport.reg"));
            Assert.StartsWith("Windows Registry Editor Version 5.00", reg);
            Assert.Contains("[HKEY_CURRENT_USER\\Software\\Kakapo\\Unity]", reg);
            Assert.Contains("\"LastLoginUser\"=\"agent1@example.test\"", reg);
            // The DWORD 2208 is written as eight hex digits: 2208 = 0x8a0.
            Assert.Contains("\"OciPort\"=dword:000008a0", reg);
            Assert.Contains("\"State\"=\"Maximized\"", reg);
            Assert.Contains("successfully exported", output);
            Assert.Contains("successfully exported", Log());
        }

        [Fact]
        public void WithoutTheKeyNothingIsExportedAndTheMessageNamesTheKey()
        {
            // Plants an old export file, to show the exporter deletes it when the key is missing.
            File.WriteAllText(Path.Combine(folder, "UnityExport.reg"), "old");

            string output = RunExporter();

            Assert.False(File.Exists(Path.Combine(folder, "UnityExport.reg")));
            Assert.Contains("HKEY_CURRENT_USER\\Software\\Kakapo\\Unity key is not present", output);
            Assert.Contains("HKEY_CURRENT_USER\\Software\\Kakapo\\Unity key is not present", Log());
            Assert.Contains("Deleting existing UnityExport.reg file", Log());
        }
    }
}
