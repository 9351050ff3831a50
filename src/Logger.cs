/*
 * Writes a per-machine, per-month CSV of device programming results and a plain activity.log. Log
 * builds each row from a dictionary of option names and values: the keys become the quoted header,
 * written once when the file is created, and the values become the row after a timestamp and
 * status. On Windows, folders and files get an Everyone access rule, and a check of the folder's
 * write rules comes before every CSV write, with CSV failures shown in message boxes. Each public
 * method sets the shared log_path itself before using it, so no call order is needed between them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using OTProgramTool;
using System.Windows.Forms;
using System.Security;
using System.Security.AccessControl;
using System.Security.Principal;

namespace OTProgramTool
{
    class Logger
    {
        /// <summary>
        /// Folder used by the latest call; each public method overwrites it first, so between calls
        /// it only reflects the last one.
        /// </summary>
        string log_path;
        /// <summary>
        /// True only on the Windows NT family; elsewhere ACL reads and writes are skipped and
        /// HasWritePermissionOnDir returns true without checking.
        /// </summary>
        static readonly bool HasAccessRules = Environment.OSVersion.Platform == PlatformID.Win32NT;

        public Logger()
        {

        }

        /// <summary>
        /// Makes sure the default folder and this month's CSV exist, writing only the header row
        /// when the file is new; an existing file is left untouched. It always uses the common
        /// application data folder, not the loggingFolder setting that Log honours, and it doesn't
        /// look at enableLogging.
        /// </summary>
        public void create_empty_log(Dictionary<string, string> programming_options)
        {

            log_path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\" + @"dorlaRo OTProgram Tool";

            if (!Directory.Exists(log_path))
            {
                DirectoryInfo dInfo = Directory.CreateDirectory(log_path);
                // The folder and the CSV get the shared rights that Log gives them.
                if (HasAccessRules)
                {
                    DirectorySecurity dSecurity = dInfo.GetAccessControl();
                    // The Everyone rule is inherited by new files and subfolders, but
                    // NoPropagateInherit stops it after one level, so folders nested deeper don't
                    // receive it.
                    dSecurity.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), FileSystemRights.ReadAndExecute | FileSystemRights.Write, InheritanceFlags.ObjectInherit | InheritanceFlags.ContainerInherit, PropagationFlags.NoPropagateInherit, AccessControlType.Allow));
                    dInfo.SetAccessControl(dSecurity);
                }
            }


            // The check reads the folder's rules for all accounts, not the current user's
            // effective rights; see HasWritePermissionOnDir.
            if (!HasWritePermissionOnDir(log_path))
            {
                MessageBox.Show(@"No Permissions", StringRes.String_ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                // Create a string array with the lines of text
                string header = string.Join(",", programming_options.Select(x => "\"" + x.Key + "\"").ToArray());
                
                // The header is written only when the file doesn't exist, so its columns follow
                // the keys of whichever call first created this month's file; later calls with
                // other keys leave it as it is.
                if (!File.Exists(log_path + @"\" + GetLogFileName()))
                {
                    StreamWriter header_writer = File.AppendText(log_path + @"\" + GetLogFileName());
                    // Timestamp and Status lead the header to match the first two fields Log
                    // writes on every row.
                    header_writer.WriteLine("\"Timestamp\",\"Status\"," + header);

                    //Close the writer
                    header_writer.Close();

                    if (HasAccessRules)
                    {
                        FileSecurity fileSecurity = File.GetAccessControl(log_path + @"\" + GetLogFileName());
                        // Modify lets other accounts append to and also delete this file, which is
                        // broader than the folder rule, whose rights include no delete.
                        fileSecurity.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), FileSystemRights.Modify, AccessControlType.Allow));
                        File.SetAccessControl(log_path + @"\" + GetLogFileName(), fileSecurity);
                    }
                }

            }
            catch (Exception e)
            {
                MessageBox.Show("Logging Header Error" + e, StringRes.String_ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }     
        }

        /// <summary>
        /// Appends one line, a quoted timestamp, a comma and a space, then the text as given, to
        /// activity.log in the default folder. It doesn't create the folder, so before the folder
        /// exists the append throws; every exception here is swallowed and the entry is lost.
        /// </summary>
        public void activity_log(string activity)
        {
            log_path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\" + @"dorlaRo OTProgram Tool";

            string activity_path = log_path + @"\activity.log";
            // 24-hour local time, zero-padded, so entries sort correctly as text.
            string timestamp = "\"" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\",";
            try
            {
                StreamWriter activity_writer = File.AppendText(activity_path);
                activity_writer.WriteLine(timestamp + " " + activity);

                //Close the writer
                activity_writer.Close();
            }
            catch (Exception)
            {
                
            }
        }


        /// <summary>
        /// Appends one row for a programming result: returns without writing when the options lack
        /// a Device Name key or logging is off, then picks the folder, makes it if missing, picks a
        /// file that isn't locked, writes the header if that file is new and appends the row.
        /// Header and row write errors are shown in message boxes instead of thrown.
        /// </summary>
        public void Log(string status, Dictionary<string, string> programming_options)
        {
            if (!programming_options.ContainsKey("Device Name"))
            { 
                return;
            }
            // Rows are written only when Data Log is on in the settings, to its folder when one
            // is chosen.
            if (!Properties.Settings.Default.enableLogging)
            {
                return;
            }
            
            // An empty loggingFolder setting means the common application data folder, the same
            // one create_empty_log and activity_log use.
            log_path = Properties.Settings.Default.loggingFolder != "" ? Properties.Settings.Default.loggingFolder
                : Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\" + @"dorlaRo OTProgram Tool";

            // Create Folder if it doesnt exist and get read and write rights to all users
            // Access rules are Windows only; elsewhere the folder keeps the system's rights.
            if (!HasAccessRules) Directory.CreateDirectory(log_path);
            // Off Windows the line above has already made the folder, so this branch, whose ACL
            // calls are Windows only, runs only on Windows.
            if (!Directory.Exists(log_path))
            {
                DirectoryInfo dInfo = Directory.CreateDirectory(log_path);
                DirectorySecurity dSecurity = dInfo.GetAccessControl();
                // Everyone gets read and write, inherited by files and subfolders, so operators on
                // other accounts of this machine can append to the shared logs but not delete them or
                // change their rights.
                dSecurity.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), FileSystemRights.ReadAndExecute | FileSystemRights.Write, InheritanceFlags.ObjectInherit | InheritanceFlags.ContainerInherit, PropagationFlags.NoPropagateInherit, AccessControlType.Allow));
                dInfo.SetAccessControl(dSecurity);
            }

            string csv_path = log_path + @"\" + GetLogFileName();

            if (!HasWritePermissionOnDir(log_path))
            {
                MessageBox.Show(@"No Permissions", StringRes.String_ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            bool isFileLocked = false;
            string filePath = csv_path;

            int i = 0;

            // If this month's CSV is held open elsewhere, it tries name (1).csv, name (2).csv and
            // so on until a name is free; with PC1-<year>-3.csv and its (1) both locked, the row
            // goes to PC1-<year>-3 (2).csv. A missing file counts as unlocked, so a new numbered
            // file gets its own header below, and the numbering restarts at 1 on each call.
            do
            {
                isFileLocked = IsFileLocked(filePath);
                if (isFileLocked)
                {
                    // Rebuilt from the base name each time so suffixes don't pile up as "(1) (2)".
                    filePath = Path.Combine(Path.GetDirectoryName(csv_path),
                                        Path.GetFileNameWithoutExtension(csv_path));
                    i++;
                    filePath = filePath + " (" + i + ").csv";
                }
            } while (isFileLocked);

            
            csv_path = filePath;


            try
            {
                // Create a string array with the lines of text
                string header = string.Join(",", programming_options.Select(x => "\"" + x.Key + "\"").ToArray());

                // Write a string to a file.
                if (!File.Exists(csv_path))
                {
                    StreamWriter log_writer = File.AppendText(csv_path);
                    log_writer.WriteLine("\"Timestamp\",\"Status\"," + header);

                    //Close the writer
                    log_writer.Close();

                    if (HasAccessRules)
                    {
                        FileSecurity fileSecurity = File.GetAccessControl(csv_path);
                        fileSecurity.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), FileSystemRights.Modify, AccessControlType.Allow));
                        File.SetAccessControl(csv_path, fileSecurity);
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Logging Header Error" + e, StringRes.String_ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            try
            {
                StreamWriter log_writer = File.AppendText(csv_path);
                // Create a string array with the lines of text
                string timestamp = "\"" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\",";
                status = "\"" + status + "\",";
                // Values follow the dictionary's enumeration order, the same order the header keys
                // were joined in, so columns line up when the dictionary matches the one that
                // wrote the header.
                string values = string.Join(",", programming_options.Select(x => "\"" + x.Value + "\"").ToArray());

                // With status OK and values A and B the row is "<timestamp>", "OK", "A","B": a
                // space follows only the first two commas.
                log_writer.WriteLine(timestamp + " " + status + " " + values);

                //Close the writer
                log_writer.Close();
            }
            catch (Exception e)
            {
                MessageBox.Show("Logging Error", StringRes.String_ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);

                // The exception goes only to the console; the message box shows no details.
                Console.WriteLine(e);
            }
        }

        /// <summary>
        /// Answers from the folder's explicit and inherited access rules for every account at once:
        /// true if any rule allows the full Write set and none denies it. It doesn't test the
        /// current user, so a rule for another account can decide the answer.
        /// </summary>
        public static bool HasWritePermissionOnDir(string path)
        {
            bool isAllow = false;
            bool isDeny = false;

            if (!HasAccessRules)
                return true;

            DirectorySecurity accessControlList = Directory.GetAccessControl(path);
            if (accessControlList == null)
                return false;

            AuthorizationRuleCollection accessRules =
                accessControlList.GetAccessRules(true, true,
                    typeof(SecurityIdentifier));
            if (accessRules == null)
                return false;


            foreach (FileSystemAccessRule rule in accessRules)
            {
                // Write is a combination of several flags; only rules holding all of them count,
                // so a rule granting AppendData alone, or denying only WriteData, is ignored.
                if ((FileSystemRights.Write & rule.FileSystemRights) !=
                    FileSystemRights.Write) continue;

                if (rule.AccessControlType == AccessControlType.Allow)
                {
                    isAllow = true;
                }
                else if (rule.AccessControlType == AccessControlType.Deny)
                {
                    isDeny = true;
                }


            }

            // One matching Deny outweighs any number of Allow rules, and with no matching rule at
            // all the result is false.
            return isAllow && !isDeny;
        }

        /// <summary>
        /// Joins machine name, year and month without a leading zero, so machine PC1 in March gives
        /// PC1-&lt;year&gt;-3.csv and a new file starts each month by local time.
        /// </summary>
        public string GetLogFileName()
        {
            String machine_name = Environment.MachineName;
            DateTime time = DateTime.Now;
            int month = time.Month;
            int year = time.Year;
            return ($"{machine_name}-{year}-{month}.csv");
        }

        /// <summary>
        /// Opens the file for read and write with no sharing and closes it at once; a failure
        /// caused by another holder counts as locked.
        /// </summary>
        public bool IsFileLocked(string filePath)
        {
            try
            {
                using (File.Open(filePath, FileMode.Open))
                {
                }
            }
            catch (Exception e)
            {
                if (e is IOException)
                {
                    // The low 16 bits of the HRESULT hold the Windows error code, so 0x80070020
                    // masks to 32; 32 and 33 are the sharing and lock violation codes. A missing
                    // file also raises an IOException, masks to 2 and so returns false.
                    var errorCode = System.Runtime.InteropServices.Marshal.GetHRForException(e) & ((1 << 16) - 1);
                    return errorCode == 32 || errorCode == 33;
                }
                else if (e is UnauthorizedAccessException)
                {
                    // Counted as locked, so Log moves on to a numbered name instead of writing to
                    // a file it can't open.
                    return true;
                }
                else if (e is FileNotFoundException)
                {
                    return false;
                }
            }

            return false;
        }
    }
}
