/*
 * Appends timestamped entries to a set of per-topic text logs and comma-separated event files
 * inside a folder the caller supplies, and rotates each file once it grows past a size limit.
 * Every writer follows the same path. It checks the current file's size, and at or over the limit
 * it scans the folder tree for earlier numbered copies, renames the current file to the highest
 * number found plus one, and then appends to a new file under the original name. Text logs rotate
 * at 4,000,000 bytes, while the three CSV event writers rotate at 10,000,000 bytes and write a
 * header row into each file they create. Failures in the writers other than WriteSubscriptionLog
 * go to WriteExceptionLog, which discards any error of its own. The class holds no state beyond
 * its file-name fields, so calls need no particular order.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text;


namespace UnityDashboard
{
    /// <summary>
    /// Static helpers only. Each call opens, writes and closes its own file, so no handle stays
    /// open between calls and callers have nothing to dispose. No lock is taken, so overlapping
    /// calls rely on the FileShare flags and the file system.
    /// </summary>
    public class DashboardLog
    {
        /// <summary>
        /// Each name starts with a backslash because the writers join it straight onto the folder
        /// path: a folder F gives F\CTILog.txt. The folder path is therefore passed without a
        /// trailing separator. Splitting the name on '.' and keeping the first part gives \CTILog,
        /// the base that rotated copies add a number to.
        /// </summary>
        private static string CTI = "\\CTILog.txt";
        private static string OCI = "\\OCILog.txt";
        private static string Branding = "\\BrandingLog.txt";
        private static string License = "\\LicenseLog.txt";
        private static string Language = "\\LanguageLog.txt";
        private static string Agents = "\\AgentsLog.txt";
        private static string Subscription = "\\SubscriptionLog.txt";
        /// <summary>
        /// The file name here is IMConnectionLog.txt, so WriteIMLog's rotation scan matches on
        /// IMConnection and cuts 15 characters to fit that name rather than the field name.
        /// </summary>
        private static string IM = "\\IMConnectionLog.txt";
        private static string Portal = "\\PortalLog.txt";
        private static string ContactCenter = "\\ContactCenterLog.txt";
        /// <summary>
        /// Connection also appears inside IMConnectionLog.txt, which is why WriteConnectionLog
        /// finds its rotated files with StartsWith rather than Contains.
        /// </summary>
        private static string Connection = "\\ConnectionLog.txt";
        private static string GroupConversations = "\\GroupConversationsLog.txt";
        private static string Application = "\\ApplicationLog.txt";
        /// <summary>
        /// Target of WriteExceptionLog, which the other writers, except WriteSubscriptionLog, call
        /// from their catch blocks.
        /// </summary>
        private static string Exception = "\\ExceptionLog.txt";


        /// <summary>
        /// Appends logInfo to CTILog.txt in the given folder, rotating the file first if it has
        /// reached 4,000,000 bytes. Any exception, including one raised while reading a rotated
        /// file's number, is written to the exception log instead of reaching the caller, and the
        /// entry itself is then not written.
        /// </summary>
        public static void WriteCTILog(string AppDataLogFolderPath, string logInfo)
        {
            // Highest rotation number seen so far. It stays 0 when no numbered copy exists, so the
            // first rotation produces CTILog1.txt.
            int i = 0;
            try
            {
                // A missing file skips rotation and takes the else branch, where FileMode.Append
                // creates it.
                FileInfo filelength = new FileInfo(AppDataLogFolderPath + CTI);
                if (filelength.Exists)
                {
                    // The size is checked before writing, so the entry that triggers rotation
                    // becomes the first line of the new, empty file.
                    if (filelength.Length >= 4000000)
                    {
                        // Searches the folder and all its subfolders but keeps only bare file
                        // names. A numbered copy sitting in a subfolder still raises the next
                        // number, even though the rename below targets the top folder.
                        IEnumerable<string> folder = Directory.GetFiles(AppDataLogFolderPath, "*.txt", SearchOption.AllDirectories).Select(Path.GetFileName);
                        foreach (string filename in folder)
                        {
                            // Contains matches CTI anywhere in a .txt name, and the match is
                            // case-sensitive, so lowercase letters in other log names do not
                            // count.
                            if (filename.Contains("CTI"))
                            {
                                // 6 is the length of CTILog. Trace: CTILog.txt leaves .txt, whose
                                // part before the dot is empty and is skipped, while CTILog7.txt
                                // leaves 7.txt and then 7. If a matching name leaves a non-numeric
                                // part, Convert.ToInt32 throws and control goes to the catch.
                                string suffix = filename.Substring(6);
                                string rotationNumber = suffix.Split('.')[0];
                                if (rotationNumber != "")
                                {
                                    // Keeps the maximum, so gaps are harmless: copies 1 and 5 give
                                    // i = 5.
                                    if (Convert.ToInt32(rotationNumber) > i)
                                    {
                                        i = Convert.ToInt32(rotationNumber);
                                    }
                                }
                            }
                        }
                        // With copies 1 to 3 present, i becomes 4 and the full file is renamed to
                        // CTILog4.txt. File.Move throws if a file of that name already exists in
                        // the top folder.
                        File.Move(AppDataLogFolderPath + CTI, AppDataLogFolderPath + (CTI.Split('.')[0]) + (++i).ToString() + ".txt");
                    }
                    string path = AppDataLogFolderPath + CTI;
                    // FileShare.ReadWrite lets other handles read or write the file while this one
                    // appends. The using block flushes and closes the stream before the method
                    // returns.
                    using (StreamWriter sw = new StreamWriter(new FileStream(path, FileMode.Append, FileAccess.Write, FileShare.ReadWrite)))
                    {
                        // Entry layout: DateTime.Now in the current culture's format, a colon, the
                        // millisecond from a second read of the clock, a space, logInfo, then one
                        // trailing space. logInfo carries its own NewLine and WriteLine adds
                        // another, so entries are separated by a line holding that space. A null
                        // logInfo yields an entry with only the timestamp.
                        sw.WriteLine(string.Format("{0} {1} ", DateTime.Now.ToString() + ":" + DateTime.Now.Millisecond, logInfo + Environment.NewLine));
                    }
                }
                else
                {
                    // No file yet, so FileMode.Append creates it. The folder itself must already
                    // exist, or the FileStream constructor throws into the catch.
                    using (StreamWriter sw = new StreamWriter(new FileStream(AppDataLogFolderPath + CTI, FileMode.Append, FileAccess.Write, FileShare.ReadWrite)))
                    {
                        sw.WriteLine(string.Format("{0} {1} ", DateTime.Now.ToString() + ":" + DateTime.Now.Millisecond, logInfo + Environment.NewLine));
                    }
                }
            }
            catch (Exception ex)
            {
                // The error message argument is empty; the exception's own text carries the
                // detail.
                WriteExceptionLog(AppDataLogFolderPath, "DashboardLog.cs", "WriteCTILog", "", ex);
            }
        }

        /// <summary>
        /// Same rotation and append steps as WriteCTILog, applied to BrandingLog.txt.
        /// </summary>
        public static void WriteBraandingLog(string AppDataLogFolderPath, string logInfo)
        {
            int i = 0;
            try
            {
                FileInfo filelength = new FileInfo(AppDataLogFolderPath + Branding);
                if (filelength.Exists)
                {
                    if (filelength.Length >= 4000000)
                    {
                        // Every .txt under the folder tree is listed again on each rotation, so
                        // the cost grows with the number of log files kept.
                        IEnumerable<string> folder = Directory.GetFiles(AppDataLogFolderPath, "*.txt", SearchOption.AllDirectories).Select(Path.GetFileName);
                        foreach (string filename in folder)
                        {
                            // Matches any .txt name containing Branding, case-sensitively, in any
                            // subfolder.
                            if (filename.Contains("Branding"))
                            {
                                // 11 is the length of BrandingLog, so BrandingLog2.txt yields 2
                                // and BrandingLog.txt yields an empty number that is skipped.
                                string suffix = filename.Substring(11);
                                string rotationNumber = suffix.Split('.')[0];
                                if (rotationNumber != "")
                                {
                                    if (Convert.ToInt32(rotationNumber) > i)
                                    {
                                        i = Convert.ToInt32(rotationNumber);
                                    }
                                }
                            }
                        }
                        // With BrandingLog1.txt present, the full file becomes BrandingLog2.txt.
                        File.Move(AppDataLogFolderPath + Branding, AppDataLogFolderPath + (Branding.Split('.')[0]) + (++i).ToString() + ".txt");
                    }
                    string path = AppDataLogFolderPath + Branding;
                    using (StreamWriter sw = new StreamWriter(new FileStream(path, FileMode.Append, FileAccess.Write, FileShare.ReadWrite)))
                    {
                        // The two trailing spaces in the format come after logInfo's own line
                        // break, so they land on the blank separator line.
                        sw.WriteLine(string.Format("{0} {1}  ", DateTime.Now.ToString() + ":" + DateTime.Now.Millisecond, logInfo + Environment.NewLine));
                    }
                }
                else
                {
                    using (StreamWriter sw = new StreamWriter(new FileStream(AppDataLogFolderPath + Branding, FileMode.Append, FileAccess.Write, FileShare.ReadWrite)))
                    {
                        sw.WriteLine(string.Format("{0} {1}  ", DateTime.Now.ToString() + ":" + DateTime.Now.Millisecond, logInfo + Environment.NewLine));
                    }
                }
            }
            catch (Exception ex)
            {
                WriteExceptionLog(AppDataLogFolderPath, "DashboardLog.cs", "WriteBraandingLog", "", ex);
            }
        }


        /// <summary>
        /// Same rotation and append steps for OCILog.txt.
        /// </summary>
        public static void WriteOCILog(string AppDataLogFolderPath, string logInfo)
        {
            int i = 0;
            try
            {
                FileInfo filelength = new FileInfo(AppDataLogFolderPath + OCI);
                if (filelength.Exists)
                {
                    if (filelength.Length >= 4000000)
                    {
                        IEnumerable<string> folder = Directory.GetFiles(AppDataLogFolderPath, "*.txt", SearchOption.AllDirectories).Select(Path.GetFileName);
                        foreach (string filename in folder)
                        {
                            // Case-sensitive match on OCI. None of the other fixed log names
                            // contain those capitals.
                            if (filename.Contains("OCI"))
                            {
                                // 6 is the length of OCILog, so OCILog3.txt yields 3.
                                string suffix = filename.Substring(6);
                                string rotationNumber = suffix.Split('.')[0];
                                if (rotationNumber != "")
                                {
                                    if (Convert.ToInt32(rotationNumber) > i)
                                    {
                                        i = Convert.ToInt32(rotationNumber);
                                    }
                                }
                            }
                        }
                        // With no numbered copies, i goes from 0 to 1 and the file becomes
                        // OCILog1.txt.
                        File.Move(AppDataLogFolderPath + OCI, AppDataLogFolderPath + (OCI.Split('.')[0]) + (++i).ToString() + ".txt");
                    }
                    string path = AppDataLogFolderPath + OCI;
                    using (StreamWriter sw = new StreamWriter(new FileStream(path, FileMode.Append, FileAccess.Write, FileShare.ReadWrite)))
                    {
                        // Same layout as the Branding log, with two spaces on the separator line.
                        sw.WriteLine(string.Format("{0} {1}  ", DateTime.Now.ToString() + ":" + DateTime.Now.Millisecond, logInfo + Environment.NewLine));
                    }
                }
                else
                {
                    using (StreamWriter sw = new StreamWriter(new FileStream(AppDataLogFolderPath + OCI, FileMode.Append, FileAccess.Write, FileShare.ReadWrite)))
                    {
                        sw.WriteLine(string.Format("{0} {1}  ", DateTime.Now.ToString() + ":" + DateTime.Now.Millisecond, logInfo + Environment.NewLine));
                    }
                }
            }
            catch (Exception ex)
            {
                WriteExceptionLog(AppDataLogFolderPath, "DashboardLog.cs", "WriteOCILog", "", ex);
            }
        }

        /// <summary>
        /// Unlike the other text writers, this one takes a methodName and writes it between the
        /// timestamp and logInfo.
        /// </summary>
        public static void WriteLicenseLog(string AppDataLogFolderPath, string methodName, string logInfo)
        {
            int i = 0;
            try
            {
                FileInfo filelength = new FileInfo(AppDataLogFolderPath + License);
                if (filelength.Exists)
                {
                    if (filelength.Length >= 4000000)
                    {
                        IEnumerable<string> folder = Directory.GetFiles(AppDataLogFolderPath, "*.txt", SearchOption.AllDirectories).Select(Path.GetFileName);
                        foreach (string filename in folder)
                        {
                            // Matches any .txt containing License in the folder tree.
                            if (filename.Contains("License"))
                            {
                                // 10 is the length of LicenseLog, so LicenseLog12.txt yields 12.
                                string suffix = filename.Substring(10);
                                string rotationNumber = suffix.Split('.')[0];
                                if (rotationNumber != "")
                                {
                                    if (Convert.ToInt32(rotationNumber) > i)
                                    {
                                        i = Convert.ToInt32(rotationNumber);
                                    }
                                }
                            }
                        }
                        // With LicenseLog12.txt as the highest copy, the full file becomes
                        // LicenseLog13.txt.
                        File.Move(AppDataLogFolderPath + License, AppDataLogFolderPath + (License.Split('.')[0]) + (++i).ToString() + ".txt");
                    }
                    string path = AppDataLogFolderPath + License;
                    using (StreamWriter sw = new StreamWriter(new FileStream(path, FileMode.Append, FileAccess.Write, FileShare.ReadWrite)))
                    {
                        // Example: methodName Check and logInfo ok give the timestamp, a space,
                        // Check, two spaces, ok, then a blank line. A null methodName leaves the
                        // gap between the spaces empty.
                        sw.WriteLine(string.Format("{0} {1}  {2}", DateTime.Now.ToString() + ":" + DateTime.Now.Millisecond, methodName, logInfo + Environment.NewLine));
                    }
                }
                else
                {

                    // Creates the file in an existing folder, with the same three-part layout as
                    // the branch above.
                    using (StreamWriter sw = new StreamWriter(new FileStream(AppDataLogFolderPath + License, FileMode.Append, FileAccess.Write, FileShare.ReadWrite)))
                    {
                        sw.WriteLine(string.Format("{0} {1}  {2}", DateTime.Now.ToString() + ":" + DateTime.Now.Millisecond, methodName, logInfo + Environment.NewLine));
                    }
                }
            }
            catch (Exception ex)
            {
                WriteExceptionLog(AppDataLogFolderPath, "DashboardLog.cs", "WriteLicenseLog", "", ex);
            }
        }

        /// <summary>
        /// Same rotation and append steps for LanguageLog.txt.
        /// </summary>
        public static void WriteLanguageLog(string AppDataLogFolderPath, string logInfo)
        {
            int i = 0;
            try
            {
                FileInfo filelength = new FileInfo(AppDataLogFolderPath + Language);
                if (filelength.Exists)
                {
                    if (filelength.Length >= 4000000)
                    {
                        IEnumerable<string> folder = Directory.GetFiles(AppDataLogFolderPath, "*.txt", SearchOption.AllDirectories).Select(Path.GetFileName);
                        foreach (string filename in folder)
                        {
                            // Matches any .txt containing Language in the folder tree.
                            if (filename.Contains("Language"))
                            {
                                // 11 is the length of LanguageLog, so LanguageLog5.txt yields 5.
                                string suffix = filename.Substring(11);
                                string rotationNumber = suffix.Split('.')[0];
                                if (rotationNumber != "")
                                {
                                    if (Convert.ToInt32(rotationNumber) > i)
                                    {
                                        i = Convert.ToInt32(rotationNumber);
                                    }
                                }
                            }
                        }
                        // The rotated name is \LanguageLog followed by the next number and .txt.
                        File.Move(AppDataLogFolderPath + Language, AppDataLogFolderPath + (Language.Split('.')[0]) + (++i).ToString() + ".txt");
                    }
                    string path = AppDataLogFolderPath + Language;
                    using (StreamWriter sw = new StreamWriter(new FileStream(path, FileMode.Append, FileAccess.Write, FileShare.ReadWrite)))
                    {
                        // This format has no trailing spaces, so the separator after each entry is
                        // an empty line.
                        sw.WriteLine(string.Format("{0} {1}", DateTime.Now.ToString() + ":" + DateTime.Now.Millisecond, logInfo + Environment.NewLine));
                    }
                }
                else
                {
                    using (StreamWriter sw = new StreamWriter(new FileStream(AppDataLogFolderPath + Language, FileMode.Append, FileAccess.Write, FileShare.ReadWrite)))
                    {
                        sw.WriteLine(string.Format("{0} {1}", DateTime.Now.ToString() + ":" + DateTime.Now.Millisecond, logInfo + Environment.NewLine));
                    }
                }
            }
            catch (Exception ex)
            {
                WriteExceptionLog(AppDataLogFolderPath, "DashboardLog.cs", "WriteLanguageLog", "", ex);
            }
        }

        /// <summary>
        /// Same rotation and append steps for AgentsLog.txt.
        /// </summary>
        public static void WriteAgentsLog(string AppDataLogFolderPath, string logInfo)
        {
            int i = 0;
            try
            {
                FileInfo filelength = new FileInfo(AppDataLogFolderPath + Agents);
                if (filelength.Exists)
                {
                    if (filelength.Length >= 4000000)
                    {
                        IEnumerable<string> folder = Directory.GetFiles(AppDataLogFolderPath, "*.txt", SearchOption.AllDirectories).Select(Path.GetFileName);
                        foreach (string filename in folder)
                        {
                            // Matches any .txt containing Agents in the folder tree.
                            if (filename.Contains("Agents"))
                            {
                                // 9 is the length of AgentsLog, so AgentsLog4.txt yields 4.
                                string suffix = filename.Substring(9);
                                string rotationNumber = suffix.Split('.')[0];
                                if (rotationNumber != "")
                                {
                                    if (Convert.ToInt32(rotationNumber) > i)
                                    {
                                        i = Convert.ToInt32(rotationNumber);
                                    }
                                }
                            }
                        }
                        // With AgentsLog4.txt as the highest copy, the full file becomes
                        // AgentsLog5.txt.
                        File.Move(AppDataLogFolderPath + Agents, AppDataLogFolderPath + (Agents.Split('.')[0]) + (++i).ToString() + ".txt");
                    }
                    string path = AppDataLogFolderPath + Agents;
                    using (StreamWriter sw = new StreamWriter(new FileStream(path, FileMode.Append, FileAccess.Write, FileShare.ReadWrite)))
                    {
                        sw.WriteLine(string.Format("{0} {1}", DateTime.Now.ToString() + ":" + DateTime.Now.Millisecond, logInfo + Environment.NewLine));
                    }
                }
                else
                {
                    using (StreamWriter sw = new StreamWriter(new FileStream(AppDataLogFolderPath + Agents, FileMode.Append, FileAccess.Write, FileShare.ReadWrite)))
                    {
                        sw.WriteLine(string.Format("{0} {1}", DateTime.Now.ToString() + ":" + DateTime.Now.Millisecond, logInfo + Environment.NewLine));
                    }
                }
            }
            catch (Exception ex)
            {
                WriteExceptionLog(AppDataLogFolderPath, "DashboardLog.cs", "WriteAgentsLog", "", ex);
            }
        }

        /// <summary>
        /// Same steps for SubscriptionLog.txt, but without a try/catch. A failed size check, number
        /// parse, rename or write throws to the caller, and nothing reaches the exception log.
        /// </summary>
        public static void WriteSubscriptionLog(string AppDataLogFolderPath, string logInfo)
        {
            int i = 0;

            FileInfo filelength = new FileInfo(AppDataLogFolderPath + Subscription);
            if (filelength.Exists)
            {
                if (filelength.Length >= 4000000)
                {
                    IEnumerable<string> folder = Directory.GetFiles(AppDataLogFolderPath, "*.txt", SearchOption.AllDirectories).Select(Path.GetFileName);
                    foreach (string filename in folder)
                    {
                        // Matches any .txt containing Subscription in the folder tree.
                        if (filename.Contains("Subscription"))
                        {
                            // 15 is the length of SubscriptionLog, so SubscriptionLog2.txt yields
                            // 2.
                            string suffix = filename.Substring(15);
                            string rotationNumber = suffix.Split('.')[0];
                            if (rotationNumber != "")
                            {
                                // A non-numeric part after the prefix throws a FormatException
                                // straight to the caller here.
                                if (Convert.ToInt32(rotationNumber) > i)
                                {
                                    i = Convert.ToInt32(rotationNumber);
                                }
                            }
                        }
                    }
                    // A File.Move failure, for example when the target name exists, also
                    // propagates to the caller.
                    File.Move(AppDataLogFolderPath + Subscription, AppDataLogFolderPath + (Subscription.Split('.')[0]) + (++i).ToString() + ".txt");
                }
                string path = AppDataLogFolderPath + Subscription;
                using (StreamWriter sw = new StreamWriter(new FileStream(path, FileMode.Append, FileAccess.Write, FileShare.ReadWrite)))
                {
                    sw.WriteLine(string.Format("{0} {1}", DateTime.Now.ToString() + ":" + DateTime.Now.Millisecond, logInfo + Environment.NewLine));
                }
            }
            else
            {
                // A missing folder makes the FileStream constructor throw out of this method.
                using (StreamWriter sw = new StreamWriter(new FileStream(AppDataLogFolderPath + Subscription, FileMode.Append, FileAccess.Write, FileShare.ReadWrite)))
                {
                    sw.WriteLine(string.Format("{0} {1}", DateTime.Now.ToString() + ":" + DateTime.Now.Millisecond, logInfo + Environment.NewLine));
                }
            }
        }

        /// <summary>
        /// Same rotation and append steps for IMConnectionLog.txt. The match text and the cut of 15
        /// characters follow that file name.
        /// </summary>
        public static void WriteIMLog(string AppDataLogFolderPath, string logInfo)
        {
            int i = 0;
            try
            {
                FileInfo filelength = new FileInfo(AppDataLogFolderPath + IM);
                if (filelength.Exists)
                {
                    if (filelength.Length >= 4000000)
                    {
                        IEnumerable<string> folder = Directory.GetFiles(AppDataLogFolderPath, "*.txt", SearchOption.AllDirectories).Select(Path.GetFileName);
                        foreach (string filename in folder)
                        {
                            // Also excludes ConnectionLog files, because those names lack the IM
                            // prefix.
                            if (filename.Contains("IMConnection"))
                            {
                                // 15 is the length of IMConnectionLog, so IMConnectionLog6.txt
                                // yields 6.
                                string suffix = filename.Substring(15);
                                string rotationNumber = suffix.Split('.')[0];
                                if (rotationNumber != "")
                                {
                                    if (Convert.ToInt32(rotationNumber) > i)
                                    {
                                        i = Convert.ToInt32(rotationNumber);
                                    }
                                }
                            }
                        }
                        // The rotated name is \IMConnectionLog followed by the next number, not
                        // \IMLog.
                        File.Move(AppDataLogFolderPath + IM, AppDataLogFolderPath + (IM.Split('.')[0]) + (++i).ToString() + ".txt");
                    }
                    string path = AppDataLogFolderPath + IM;
                    using (StreamWriter sw = new StreamWriter(new FileStream(path, FileMode.Append, FileAccess.Write, FileShare.ReadWrite)))
                    {
                        sw.WriteLine(string.Format("{0} {1}", DateTime.Now.ToString() + ":" + DateTime.Now.Millisecond, logInfo + Environment.NewLine));
                    }
                }
                else
                {
                    using (StreamWriter sw = new StreamWriter(new FileStream(AppDataLogFolderPath + IM, FileMode.Append, FileAccess.Write, FileShare.ReadWrite)))
                    {
                        sw.WriteLine(string.Format("{0} {1}", DateTime.Now.ToString() + ":" + DateTime.Now.Millisecond, logInfo + Environment.NewLine));
                    }
                }
            }
            catch (Exception ex)
            {
                WriteExceptionLog(AppDataLogFolderPath, "DashboardLog.cs", "WriteIMLog", "", ex);
            }
        }

        /// <summary>
        /// Same rotation and append steps for PortalLog.txt.
        /// </summary>
        public static void WritePortalLog(string AppDataLogFolderPath, string logInfo)
        {
            int i = 0;
            try
            {
                FileInfo filelength = new FileInfo(AppDataLogFolderPath + Portal);
                if (filelength.Exists)
                {
                    if (filelength.Length >= 4000000)
                    {
                        IEnumerable<string> folder = Directory.GetFiles(AppDataLogFolderPath, "*.txt", SearchOption.AllDirectories).Select(Path.GetFileName);
                        foreach (string filename in folder)
                        {
                            // Matches any .txt containing Portal in the folder tree.
                            if (filename.Contains("Portal"))
                            {
                                // 9 is the length of PortalLog, so PortalLog8.txt yields 8.
                                string suffix = filename.Substring(9);
                                string rotationNumber = suffix.Split('.')[0];
                                if (rotationNumber != "")
                                {
                                    if (Convert.ToInt32(rotationNumber) > i)
                                    {
                                        i = Convert.ToInt32(rotationNumber);
                                    }
                                }
                            }
                        }
                        // With PortalLog8.txt as the highest copy, the full file becomes
                        // PortalLog9.txt.
                        File.Move(AppDataLogFolderPath + Portal, AppDataLogFolderPath + (Portal.Split('.')[0]) + (++i).ToString() + ".txt");
                    }
                    string path = AppDataLogFolderPath + Portal;
                    using (StreamWriter sw = new StreamWriter(new FileStream(path, FileMode.Append, FileAccess.Write, FileShare.ReadWrite)))
                    {
                        sw.WriteLine(string.Format("{0} {1}", DateTime.Now.ToString() + ":" + DateTime.Now.Millisecond, logInfo + Environment.NewLine));
                    }
                }
                else
                {
                    using (StreamWriter sw = new StreamWriter(new FileStream(AppDataLogFolderPath + Portal, FileMode.Append, FileAccess.Write, FileShare.ReadWrite)))
                    {
                        sw.WriteLine(string.Format("{0} {1}", DateTime.Now.ToString() + ":" + DateTime.Now.Millisecond, logInfo + Environment.NewLine));
                    }
                }
            }
            catch (Exception ex)
            {
                WriteExceptionLog(AppDataLogFolderPath, "DashboardLog.cs", "WritePortalLog", "", ex);
            }
        }

        /// <summary>
        /// Same rotation and append steps for ContactCenterLog.txt.
        /// </summary>
        public static void WriteContactCenterLog(string AppDataLogFolderPath, string logInfo)
        {
            int i = 0;
            try
            {
                FileInfo filelength = new FileInfo(AppDataLogFolderPath + ContactCenter);
                if (filelength.Exists)
                {
                    if (filelength.Length >= 4000000)
                    {
                        IEnumerable<string> folder = Directory.GetFiles(AppDataLogFolderPath, "*.txt", SearchOption.AllDirectories).Select(Path.GetFileName);
                        foreach (string filename in folder)
                        {
                            // Matches any .txt containing ContactCenter in the folder tree.
                            if (filename.Contains("ContactCenter"))
                            {
                                // 16 is the length of ContactCenterLog, so ContactCenterLog3.txt
                                // yields 3.
                                string suffix = filename.Substring(16);
                                string rotationNumber = suffix.Split('.')[0];
                                if (rotationNumber != "")
                                {
                                    if (Convert.ToInt32(rotationNumber) > i)
                                    {
                                        i = Convert.ToInt32(rotationNumber);
                                    }
                                }
                            }
                        }
                        // The rotated name is \ContactCenterLog plus the next number and .txt.
                        File.Move(AppDataLogFolderPath + ContactCenter, AppDataLogFolderPath + (ContactCenter.Split('.')[0]) + (++i).ToString() + ".txt");
                    }
                    string path = AppDataLogFolderPath + ContactCenter;
                    using (StreamWriter sw = new StreamWriter(new FileStream(path, FileMode.Append, FileAccess.Write, FileShare.ReadWrite)))
                    {
                        sw.WriteLine(string.Format("{0} {1}", DateTime.Now.ToString() + ":" + DateTime.Now.Millisecond, logInfo + Environment.NewLine));
                    }
                }
                else
                {
                    using (StreamWriter sw = new StreamWriter(new FileStream(AppDataLogFolderPath + ContactCenter, FileMode.Append, FileAccess.Write, FileShare.ReadWrite)))
                    {
                        sw.WriteLine(string.Format("{0} {1}", DateTime.Now.ToString() + ":" + DateTime.Now.Millisecond, logInfo + Environment.NewLine));
                    }
                }
            }
            catch (Exception ex)
            {
                WriteExceptionLog(AppDataLogFolderPath, "DashboardLog.cs", "WriteContactCenterLog", "", ex);
            }
        }

        /// <summary>
        /// Same rotation and append steps for ConnectionLog.txt.
        /// </summary>
        public static void WriteConnectionLog(string AppDataLogFolderPath, string logInfo)
        {
            int i = 0;
            try
            {
                FileInfo filelength = new FileInfo(AppDataLogFolderPath + Connection);
                if (filelength.Exists)
                {
                    if (filelength.Length >= 4000000)
                    {
                        IEnumerable<string> folder = Directory.GetFiles(AppDataLogFolderPath, "*.txt", SearchOption.AllDirectories).Select(Path.GetFileName);
                        foreach (string filename in folder)
                        {
                            // StartsWith keeps IM files out of this scan. With Contains,
                            // IMConnectionLog.txt would be cut at 13 characters to og.txt, whose
                            // og fails in Convert.ToInt32, so the entry would be lost whenever an
                            // IM log shares the folder tree.
                            if (filename.StartsWith("Connection"))
                            {
                                // 13 is the length of ConnectionLog, so ConnectionLog2.txt yields
                                // 2.
                                string suffix = filename.Substring(13);
                                string rotationNumber = suffix.Split('.')[0];
                                if (rotationNumber != "")
                                {
                                    if (Convert.ToInt32(rotationNumber) > i)
                                    {
                                        i = Convert.ToInt32(rotationNumber);
                                    }
                                }
                            }
                        }
                        // With ConnectionLog2.txt as the highest copy, the full file becomes
                        // ConnectionLog3.txt.
                        File.Move(AppDataLogFolderPath + Connection, AppDataLogFolderPath + (Connection.Split('.')[0]) + (++i).ToString() + ".txt");
                    }
                    string path = AppDataLogFolderPath + Connection;
                    using (StreamWriter sw = new StreamWriter(new FileStream(path, FileMode.Append, FileAccess.Write, FileShare.ReadWrite)))
                    {
                        sw.WriteLine(string.Format("{0} {1}", DateTime.Now.ToString() + ":" + DateTime.Now.Millisecond, logInfo + Environment.NewLine));
                    }
                }
                else
                {
                    using (StreamWriter sw = new StreamWriter(new FileStream(AppDataLogFolderPath + Connection, FileMode.Append, FileAccess.Write, FileShare.ReadWrite)))
                    {
                        sw.WriteLine(string.Format("{0} {1}", DateTime.Now.ToString() + ":" + DateTime.Now.Millisecond, logInfo + Environment.NewLine));
                    }
                }
            }
            catch (Exception ex)
            {
                WriteExceptionLog(AppDataLogFolderPath, "DashboardLog.cs", "WriteConnectionLog", "", ex);
            }
        }

        /// <summary>
        /// Same rotation and append steps for GroupConversationsLog.txt.
        /// </summary>
        public static void WriteGroupConversationsLog(string AppDataLogFolderPath, string logInfo)
        {
            int i = 0;
            try
            {
                FileInfo filelength = new FileInfo(AppDataLogFolderPath + GroupConversations);
                if (filelength.Exists)
                {
                    if (filelength.Length >= 4000000)
                    {
                        IEnumerable<string> folder = Directory.GetFiles(AppDataLogFolderPath, "*.txt", SearchOption.AllDirectories).Select(Path.GetFileName);
                        foreach (string filename in folder)
                        {
                            // Matches any .txt containing GroupConversations in the folder tree.
                            if (filename.Contains("GroupConversations"))
                            {
                                // 21 is the length of GroupConversationsLog, so
                                // GroupConversationsLog1.txt yields 1.
                                string suffix = filename.Substring(21);
                                string rotationNumber = suffix.Split('.')[0];
                                if (rotationNumber != "")
                                {
                                    if (Convert.ToInt32(rotationNumber) > i)
                                    {
                                        i = Convert.ToInt32(rotationNumber);
                                    }
                                }
                            }
                        }
                        // The rotated name is \GroupConversationsLog plus the next number and
                        // .txt.
                        File.Move(AppDataLogFolderPath + GroupConversations, AppDataLogFolderPath + (GroupConversations.Split('.')[0]) + (++i).ToString() + ".txt");
                    }
                    string path = AppDataLogFolderPath + GroupConversations;
                    using (StreamWriter sw = new StreamWriter(new FileStream(path, FileMode.Append, FileAccess.Write, FileShare.ReadWrite)))
                    {
                        sw.WriteLine(string.Format("{0} {1}", DateTime.Now.ToString() + ":" + DateTime.Now.Millisecond, logInfo + Environment.NewLine));
                    }
                }
                else
                {
                    using (StreamWriter sw = new StreamWriter(new FileStream(AppDataLogFolderPath + GroupConversations, FileMode.Append, FileAccess.Write, FileShare.ReadWrite)))
                    {
                        sw.WriteLine(string.Format("{0} {1}", DateTime.Now.ToString() + ":" + DateTime.Now.Millisecond, logInfo + Environment.NewLine));
                    }
                }
            }
            catch (Exception ex)
            {
                WriteExceptionLog(AppDataLogFolderPath, "DashboardLog.cs", "WriteGroupConversationsLog", "", ex);
            }
        }

        /// <summary>
        /// Appends one row to ACDEvents.csv in filePath, creating the file with a header row when
        /// it is missing and rotating it at 10,000,000 bytes. No timestamp is added here: the row
        /// is EventDetails exactly as given, and its fields are not checked against the header's
        /// columns.
        /// </summary>
        public static void WriteACDEvents(string filePath, string EventDetails)
        {
            // Holds just the one row; AppendLine adds the line break that ends it.
            StringBuilder strContent = new StringBuilder();
            try
            {
                // string.Format with {0} turns a null EventDetails into an empty string, so a null
                // produces a blank row rather than an exception.
                var content = string.Format("{0}", EventDetails);
                strContent.AppendLine(content);
                // Ends in a line break so the first data row starts on its own line. It is written
                // only when this method creates the file, here or after rotation.
                string headerContent = "LocalDateTime,xsi:targetId,xsi:acdNumber,Event type,overflowReason,xsi:callId,xsi:extTrackingId,Remoteparty-xsi:address,xsi:addTime,xsi:answeringUserId,xsi:answeringCallId,InboundTotalCalls,InboundCallsPercentage,InboundAnsweredCalls,AnsweredCallsPercentage,InboundQueuedCalls,InboundLongestWaitTime,InboundAverageWaitTime,AverageHandleTime,AverageSpeedofAnswer,InboundAbandonedCalls,AbandonedCallsPercentage,InboundMissedCalls,MissedCallsPercentage,InboundBouncedCalls,BouncedCallsPercentage,InboundEscapedCalls,EscapedCallsPercentage,InboundTransferredCalls,TransferredCallsPercentage,InboundOverflowedCalls,OverflowedCallsPercentage,InboundOverflowedCallsTime,InboundOverflowedCallsSize,QueueStaffedRatio,InboundTotalCallDuration,InboundAverageCallDuration,OutboundTotalCalls,OutboundCallsPercentage,OutboundTotalCallDuration,OutboundInternalCallDuration,OutboundExternalCallDuration,InboundandOutboundTotalCalls,InboundandOutboundTotalCallDuration,InboundandOutboundAverageCallDuration,InboundStrandedCalls,AgentsAvailable,AverageAbandonedTime,Status,AgentsAwaitingCall,ActiveACDInboundCalls,ServiceLevel1-CallsAnsweredServiceLevel,ServiceLevel1-PercentServiceLevel,CumilativeServiceLevel1-PercentServiceLevel,ServiceLevel2-CallsAnsweredServiceLevel,ServiceLevel2-PercentServiceLevel,CumilativeServiceLevel2-PercentServiceLevel,ServiceLevel3-CallsAnsweredServiceLevel,ServiceLevel3-PercentServiceLevel,CumilativeServiceLevel3-PercentServiceLevel,ServiceLevel4-CallsAnsweredServiceLevel,ServiceLevel4-PercentServiceLevel,CumilativeServiceLevel4-PercentServiceLevel,ServiceLevel5-CallsAnsweredServiceLevel,ServiceLevel5-PercentServiceLevel,CumilativeServiceLevel5-PercentServiceLevel" + Environment.NewLine;

                // A new file gets the header first, then the row through the shared append at the
                // end of the try block.
                if (!File.Exists(filePath + "\\ACDEvents.csv"))
                {
                    File.WriteAllText(filePath + "\\ACDEvents.csv", headerContent);
                }
                else
                {
                    // Counter for the highest numbered ACDEvents copy, starting at 0 so the first
                    // rotation gives ACDEvents1.csv.
                    int i = 0;
                    FileInfo fileInfo = new FileInfo(filePath + "\\ACDEvents.csv");
                    // Only an existing file reaches this check; below the limit, nothing is done
                    // before the append.
                    if (fileInfo.Length >= 10000000)
                    {
                        // Lists *.csv names across all subfolders, so numbered copies there also
                        // raise the next number.
                        IEnumerable<string> folder = Directory.GetFiles(filePath, "*.csv", SearchOption.AllDirectories).Select(Path.GetFileName);
                        foreach (string filename in folder)
                        {
                            if (filename.Contains("ACDEvents"))
                            {
                                // 9 is the length of ACDEvents, so ACDEvents.csv leaves an empty
                                // number that is skipped, and ACDEvents12.csv yields 12.
                                string suffix = filename.Substring(9);
                                string rotationNumber = suffix.Split('.')[0];
                                if (rotationNumber != "")
                                {
                                    if (Convert.ToInt32(rotationNumber) > i)
                                    {
                                        i = Convert.ToInt32(rotationNumber);
                                    }
                                }
                            }
                        }
                        // With ACDEvents1.csv and ACDEvents2.csv present, the full file becomes
                        // ACDEvents3.csv.
                        File.Move(filePath + "\\ACDEvents.csv", filePath + "\\ACDEvents" + (++i).ToString() + ".csv");
                        // Recreates the file right after the rename, so the new file also starts
                        // with the header before the row is appended.
                        File.WriteAllText(filePath + "\\ACDEvents.csv", headerContent);
                    }
                }
                // Runs on every path: after creation, after rotation, or on an existing file under
                // the limit. File.AppendAllText opens and closes the file on each call.
                File.AppendAllText(filePath + "\\ACDEvents.csv", Convert.ToString(strContent));


            }
            catch (Exception ex)
            {
                // The exception entry goes to ExceptionLog.txt inside filePath, the same folder as
                // the CSV.
                WriteExceptionLog(filePath, "DashboardLog.cs", "WriteACDEvents", "", ex);
            }
        }
        /// <summary>
        /// Same create, rotate and append steps as WriteACDEvents, for CCSEvents.csv with its own
        /// header.
        /// </summary>
        public static void WriteCCSEvents(string filePath, string EventDetails)
        {
            StringBuilder strContent = new StringBuilder();
            try
            {
                var content = string.Format("{0}", EventDetails);
                strContent.AppendLine(content);
                // Written only when this method creates CCSEvents.csv; an existing file's first
                // line is left as it is.
                string headerContent = "LocalDateTime,Event Name,QueueId,Queue Name,MediaStreamId,MediaStreamName,KempConversationId,StaffedRatio,TotalConversationsQueued,WebChatsQueued,WebChatsLiveNow,WebChatLongestWaitTime,WebChatsReceived,WebChatsAnswered,WebChatsMissed,WebChatsUnstaffed,WebChatsTotalAnswerDurationInSeconds,WebChatAverageAnswer,WebChatsTotalAbandonedDurationInSeconds,WebChatAverageMissed,CallbacksQueued,CallbacksLiveNow,CallbackLongestWaitTime,CallbacksReceived,CallbacksAnswered,CallbackUnAnswered,CallbackClosedBySupervisor,CallbackTotalAnswerDurationInSeconds,CallbackAverageAnswer,EmailsQueued,EmailsRouting,EmailsLiveNow,EmailLongestWaitTime,EmailsReceived,EmailsAnswered,EmailsUnanswered,EmailsClosedBySupervisor,EmailTotalAnswerDurationInSeconds,EmailsAverageAnswer,TweetsQueued,TweetsRouting,TweetsLiveNow,TwitterLongestWaitTime,TweetsReceived,TweetsAnswered,TweetsUnanswered,TweetsClosedBySupervisor,TweetsTotalAnswerDurationInSeconds,TwitterAverageAnswer,SMSQueued,SMSRouting,SMSLiveNow,SMSLongestWaitTime,SMSReceived,SMSAnswered,SMSUnAnswered,SMSClosedBySupervisor,SMSTotalAnswerDurationInSeconds,SMSAverageAnswer" + Environment.NewLine;

                if (!File.Exists(filePath + "\\CCSEvents.csv"))
                {
                    File.WriteAllText(filePath + "\\CCSEvents.csv", headerContent);
                }
                else
                {
                    int i = 0;
                    FileInfo fileInfo = new FileInfo(filePath + "\\CCSEvents.csv");
                    // Rotation limit of 10,000,000 bytes, the same as the other CSV writers.
                    if (fileInfo.Length >= 10000000)
                    {
                        IEnumerable<string> folder = Directory.GetFiles(filePath, "*.csv", SearchOption.AllDirectories).Select(Path.GetFileName);
                        foreach (string filename in folder)
                        {
                            // CCSAgentEvents names do not contain CCSEvents, because Agent sits
                            // between CCS and Events, so agent files stay out of this scan.
                            if (filename.Contains("CCSEvents"))
                            {
                                // 9 is the length of CCSEvents, so CCSEvents4.csv yields 4.
                                string suffix = filename.Substring(9);
                                string rotationNumber = suffix.Split('.')[0];
                                if (rotationNumber != "")
                                {
                                    if (Convert.ToInt32(rotationNumber) > i)
                                    {
                                        i = Convert.ToInt32(rotationNumber);
                                    }
                                }
                            }
                        }
                        // Rename, then recreate with the header, before the shared append below.
                        File.Move(filePath + "\\CCSEvents.csv", filePath + "\\CCSEvents" + (++i).ToString() + ".csv");
                        File.WriteAllText(filePath + "\\CCSEvents.csv", headerContent);
                    }
                }
                File.AppendAllText(filePath + "\\CCSEvents.csv", Convert.ToString(strContent));

            }
            catch (Exception ex)
            {
                WriteExceptionLog(filePath, "DashboardLog.cs", "WriteCCSEvents", "", ex);
            }
        }
        /// <summary>
        /// Same create, rotate and append steps for CCSAgentEvents.csv with its own header.
        /// </summary>
        public static void WriteCCSAgentEvents(string filePath, string EventDetails)
        {
            StringBuilder strContent = new StringBuilder();
            try
            {
                var content = string.Format("{0}", EventDetails);
                strContent.AppendLine(content);
                // Written only when this method creates the file, either on first use or after
                // rotation.
                string headerContent = "LocalDateTime,Event Name,Agent LoginID,Agent Name,Is Online,QueueId,Queue Name,Is Joined,MediaStreamId,MediaStreamName,KempConversationId,WebChatsAnswered,WebChatAverageAnswer,WebChatsTotalAnswerDurationInSeconds,CallbackAnswered,EmailAnswered,EmailAverageAnswer,EmailTotalAnswerDurationInSeconds,TweetsAnswered,TwitterAverageAnswer,TwitterTotalAnswerDurationInSeconds,SMSAnswered,SMSAverageAnswer,SMSTotalAnswerDurationInSeconds" + Environment.NewLine;

                if (!File.Exists(filePath + "\\CCSAgentEvents.csv"))
                {
                    File.WriteAllText(filePath + "\\CCSAgentEvents.csv", headerContent);
                }
                else
                {
                    int i = 0;
                    FileInfo fileInfo = new FileInfo(filePath + "\\CCSAgentEvents.csv");
                    if (fileInfo.Length >= 10000000)
                    {
                        IEnumerable<string> folder = Directory.GetFiles(filePath, "*.csv", SearchOption.AllDirectories).Select(Path.GetFileName);
                        foreach (string filename in folder)
                        {
                            // Matches any .csv containing CCSAgentEvents in the folder tree.
                            if (filename.Contains("CCSAgentEvents"))
                            {
                                // 14 is the length of CCSAgentEvents, so CCSAgentEvents2.csv
                                // yields 2.
                                string suffix = filename.Substring(14);
                                string rotationNumber = suffix.Split('.')[0];
                                if (rotationNumber != "")
                                {
                                    if (Convert.ToInt32(rotationNumber) > i)
                                    {
                                        i = Convert.ToInt32(rotationNumber);
                                    }
                                }

                            }
                        }
                        // With CCSAgentEvents2.csv as the highest copy, the full file becomes
                        // CCSAgentEvents3.csv.
                        File.Move(filePath + "\\CCSAgentEvents.csv", filePath + "\\CCSAgentEvents" + (++i).ToString() + ".csv");
                        File.WriteAllText(filePath + "\\CCSAgentEvents.csv", headerContent);
                    }

                }
                // Appends the single row on every path through the try block.
                File.AppendAllText(filePath + "\\CCSAgentEvents.csv", Convert.ToString(strContent));

            }
            catch (Exception ex)
            {
                WriteExceptionLog(filePath, "DashboardLog.cs", "WriteCCSAgentEvents", "", ex);
            }
        }

        /// <summary>
        /// Same rotation and append steps for ApplicationLog.txt.
        /// </summary>
        public static void WriteApplicationLog(string AppDataLogFolderPath, string logInfo)
        {
            int i = 0;
            try
            {
                FileInfo filelength = new FileInfo(AppDataLogFolderPath + Application);
                if (filelength.Exists)
                {
                    if (filelength.Length >= 4000000)
                    {
                        IEnumerable<string> folder = Directory.GetFiles(AppDataLogFolderPath, "*.txt", SearchOption.AllDirectories).Select(Path.GetFileName);
                        foreach (string filename in folder)
                        {
                            // Matches any .txt containing Application in the folder tree.
                            if (filename.Contains("Application"))
                            {
                                // 14 is the length of ApplicationLog, so ApplicationLog9.txt
                                // yields 9.
                                string suffix = filename.Substring(14);
                                string rotationNumber = suffix.Split('.')[0];
                                if (rotationNumber != "")
                                {
                                    if (Convert.ToInt32(rotationNumber) > i)
                                    {
                                        i = Convert.ToInt32(rotationNumber);
                                    }
                                }
                            }
                        }
                        // With ApplicationLog9.txt as the highest copy, the full file becomes
                        // ApplicationLog10.txt.
                        File.Move(AppDataLogFolderPath + Application, AppDataLogFolderPath + (Application.Split('.')[0]) + (++i).ToString() + ".txt");
                    }
                    string path = AppDataLogFolderPath + Application;
                    using (StreamWriter sw = new StreamWriter(new FileStream(path, FileMode.Append, FileAccess.Write, FileShare.ReadWrite)))
                    {
                        sw.WriteLine(string.Format("{0} {1}", DateTime.Now.ToString() + ":" + DateTime.Now.Millisecond, logInfo + Environment.NewLine));
                    }
                }
                else
                {
                    using (StreamWriter sw = new StreamWriter(new FileStream(AppDataLogFolderPath + Application, FileMode.Append, FileAccess.Write, FileShare.ReadWrite)))
                    {
                        sw.WriteLine(string.Format("{0} {1}", DateTime.Now.ToString() + ":" + DateTime.Now.Millisecond, logInfo + Environment.NewLine));
                    }
                }
            }
            catch (Exception ex)
            {
                WriteExceptionLog(AppDataLogFolderPath, "DashboardLog.cs", "WriteApplicationLog", "", ex);
            }
        }

        /// <summary>
        /// Appends one entry built from className, methodName, errorMessage and the exception,
        /// rotating ExceptionLog.txt at 4,000,000 bytes like the other text logs. Its catch is
        /// empty, so a failure here is dropped; this keeps the other writers' catch blocks from
        /// throwing or calling back into this method.
        /// </summary>
        public static void WriteExceptionLog(string AppDataLogFolderPath, string className, string methodName, string errorMessage, Exception ex)
        {
            int i = 0;
            try
            {
                FileInfo filelength = new FileInfo(AppDataLogFolderPath + Exception);
                if (filelength.Exists)
                {
                    if (filelength.Length >= 4000000)
                    {
                        IEnumerable<string> folder = Directory.GetFiles(AppDataLogFolderPath, "*.txt", SearchOption.AllDirectories).Select(Path.GetFileName);
                        foreach (string filename in folder)
                        {
                            // Matches any .txt containing Exception in the folder tree.
                            if (filename.Contains("Exception"))
                            {
                                // 12 is the length of ExceptionLog, so ExceptionLog3.txt yields 3.
                                string suffix = filename.Substring(12);
                                string rotationNumber = suffix.Split('.')[0];
                                if (rotationNumber != "")
                                {
                                    if (Convert.ToInt32(rotationNumber) > i)
                                    {
                                        i = Convert.ToInt32(rotationNumber);
                                    }
                                }
                            }
                        }
                        // With ExceptionLog3.txt as the highest copy, the full file becomes
                        // ExceptionLog4.txt.
                        File.Move(AppDataLogFolderPath + Exception, AppDataLogFolderPath + (Exception.Split('.')[0]) + (++i).ToString() + ".txt");
                    }
                    string path = AppDataLogFolderPath + Exception;
                    using (StreamWriter sw = new StreamWriter(new FileStream(path, FileMode.Append, FileAccess.Write, FileShare.ReadWrite)))
                    {
                        // Layout: timestamp, space, className, hyphen, methodName, space, hyphen,
                        // then errorMessage run straight into the exception text. Formatting uses
                        // the exception's ToString, which includes its type, message and stack
                        // trace; a null ex adds nothing. No extra NewLine is appended, so entries
                        // are not separated by a blank line. Example: the timestamp, then
                        // DashboardLog.cs-WriteCTILog - and the exception text.
                        sw.WriteLine(string.Format("{0} {1}-{2} -{3}{4} ", DateTime.Now.ToString() + ":" + DateTime.Now.Millisecond, className, methodName, errorMessage, ex));
                    }
                }
                else
                {
                    // Creates the file in an existing folder, using the same layout as the branch
                    // above.
                    using (StreamWriter sw = new StreamWriter(new FileStream(AppDataLogFolderPath + Exception, FileMode.Append, FileAccess.Write, FileShare.ReadWrite)))
                    {
                        sw.WriteLine(string.Format("{0} {1}-{2} -{3}{4} ", DateTime.Now.ToString() + ":" + DateTime.Now.Millisecond, className, methodName, errorMessage, ex));
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
