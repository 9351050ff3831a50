/*
 * Mirrors the application's persisted user settings in public fields, copied in from
 * Settings.Default by Load and written back and saved by Save. Load first checks the user config
 * file: a file that can't be parsed is moved aside as .corrupt, and an upgrade from earlier
 * settings runs when the upgradeSettings flag asks for it or after such a recovery, falling back
 * to defaults if the upgrade fails. Logger reads Settings.Default directly, so changes to these
 * fields reach it only once Save has copied them back.
 */
using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using OTProgramTool.Properties;

namespace OTProgramTool
{
    /// <summary>
    /// Class to handle program settings.
    /// </summary>
    public class ProgramSettings
    {
        /// <summary>
        /// Kept until Load replaces it with the stored value.
        /// </summary>
        public int ComboxBaudRate = 9600;

        public string Language = "";

        public bool UseCustomPartNumbers;
        public bool UseCustomSetCurrent;

        /// <summary>
        ///     Holds the last folder that the user accessed.
        /// </summary>
        public string LastUsedFolderName = "";

        public string DefaultProfileFolderName = "";

        // Added to mach operator tool
        public bool enableLogging;
        /// <summary>
        /// Empty means Logger writes to the common application data folder.
        /// </summary>
        public string loggingFolder = "";
        public bool startBarcode;
        /// <summary>
        /// Saved under barcodeInteruptionMode, and poInterruption under POInterruptionMode.
        /// </summary>
        public bool barcodeInteruption;
        public bool poInterruption;
        /// <summary>
        /// dr_filter1 to dr_filter4 map to check_dr_filter1 to check_dr_filter4.
        /// </summary>
        public bool dr_filter1;
        public bool dr_filter2;
        public bool dr_filter3;
        public bool dr_filter4;
        public bool save_barcode;

        /// <summary>
        /// Load the application settings.
        /// </summary>
        public void Load()
        {
            // Runs outside the try below, so any exception from it other than the
            // ConfigurationErrorsException it handles goes to Load's caller instead of the exit
            // path.
            CheckAndUpgradeSettingsFile();
     
            try
            {
                UseCustomPartNumbers = Settings.Default.UseCustomPartNumbers;
                UseCustomSetCurrent = Settings.Default.UseCustomSetCurrent;
                ComboxBaudRate = Settings.Default.ComboxBaudRate;
                Language = Settings.Default.Language;

                LastUsedFolderName = Settings.Default.LastUsedFolderName;
                DefaultProfileFolderName = Settings.Default.DefaultProfileFolderName;

                // Added to mach operator tool
                enableLogging = Settings.Default.enableLogging;
                loggingFolder = Settings.Default.loggingFolder;
                startBarcode = Settings.Default.startBarcode;
                barcodeInteruption = Settings.Default.barcodeInteruptionMode;
                poInterruption = Settings.Default.POInterruptionMode;
                dr_filter1 = Settings.Default.check_dr_filter1;
                dr_filter2 = Settings.Default.check_dr_filter2;
                dr_filter3 = Settings.Default.check_dr_filter3;
                dr_filter4 = Settings.Default.check_dr_filter4;
                save_barcode  = Settings.Default.save_barcode;
            }
            catch (Exception)
            {
                MessageBox.Show(StringRes.Msg_LoadOTConfigError,
                    StringRes.String_ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Any failure reading a value ends the process with exit code 1 after the message,
                // so no caller continues with a half-loaded object.
                Environment.Exit(1);
            }
        }

        /// <summary>
        /// Save the application settings.
        /// </summary>
        public void Save()
        {
            try
            {
                Settings.Default.UseCustomPartNumbers = UseCustomPartNumbers;
                Settings.Default.UseCustomSetCurrent = UseCustomSetCurrent;
                Settings.Default.ComboxBaudRate = ComboxBaudRate;
                Settings.Default.Language = Language;

                Settings.Default.LastUsedFolderName = LastUsedFolderName;
                Settings.Default.DefaultProfileFolderName = DefaultProfileFolderName;

                // Added to mach operator tool
                Settings.Default.enableLogging = enableLogging;
                Settings.Default.loggingFolder = loggingFolder;
                Settings.Default.startBarcode = startBarcode;
                Settings.Default.barcodeInteruptionMode = barcodeInteruption;
                Settings.Default.POInterruptionMode = poInterruption;
                Settings.Default.check_dr_filter1 = dr_filter1;
                Settings.Default.check_dr_filter2 = dr_filter2;
                Settings.Default.check_dr_filter3 = dr_filter3;
                Settings.Default.check_dr_filter4 = dr_filter4;
                Settings.Default.save_barcode = save_barcode;

                // The values are assigned to Settings.Default before this call, so if saving fails
                // they stay changed in memory for this run although nothing reached disk.
                Settings.Default.Save();
            }
            catch (Exception)
            {
                MessageBox.Show(StringRes.Msg_SaveSettingsError,
                    StringRes.String_ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs an upgrade when the file was invalid or upgradeSettings is true, then clears the
        /// flag and saves, so later starts skip the upgrade while the flag stays false. If Upgrade
        /// can't read the files it resets to defaults, showing the defaults message only when the
        /// recovery message wasn't already shown, so the user sees one message.
        /// </summary>
        private static void CheckAndUpgradeSettingsFile()
        {
            var upgradeNeeded = true;
            var recoveryMessageShown = false;

            if (SettingsFileIsValid())
            {
                upgradeNeeded = Settings.Default.upgradeSettings;
            }
            else
            {
                recoveryMessageShown = true;
                MessageBox.Show(StringRes.Msg_Settings_AttemptRecovery_Line1 +
                                Environment.NewLine +
                                StringRes.Msg_Settings_AttemptRecovery_Line2);
            }

            if (!upgradeNeeded) return;
            try
            {
                Settings.Default.Upgrade();
            }
            catch (ConfigurationErrorsException)
            {
                if (!recoveryMessageShown)
                {
                    MessageBox.Show(StringRes.Msg_Settings_LoadDefaults);
                }

                Settings.Default.Reset();
            }

            Settings.Default.upgradeSettings = false;
            Settings.Default.Save();
        }

        /// <summary>
        /// Opens the per-user configuration to see whether it parses. On a
        /// ConfigurationErrorsException it takes the bad file's name from the exception or its
        /// inner exception, copies the file to name.corrupt (replacing an older copy), deletes it
        /// and returns false. With no usable file name it returns true and leaves the file in
        /// place.
        /// </summary>
        private static bool SettingsFileIsValid()
        {
            var returnValue = true;

            var filename = string.Empty;

            try
            {
                ConfigurationManager.OpenExeConfiguration
                    (ConfigurationUserLevel.PerUserRoamingAndLocal);
            }
            catch (ConfigurationErrorsException e)
            {
                if (!string.IsNullOrEmpty(e.Filename))
                {
                    filename = e.Filename;
                }
                else
                {
                    var inner = e.InnerException as ConfigurationErrorsException;
                    if (!string.IsNullOrEmpty(inner?.Filename))
                    {
                        filename = inner.Filename;
                    }
                }

                if (!string.IsNullOrEmpty(filename) && File.Exists(filename))
                {
                    var file = new FileInfo(filename);
                    var watcher = new FileSystemWatcher(file.Directory.FullName, file.Name);
                    // For example, user.config is copied to user.config.corrupt beside it.
                    var newfilename = filename + ".corrupt";
                    if (File.Exists(newfilename))
                    {
                        File.Delete(newfilename);
                    }

                    //copy corrupted file to new file
                    File.Copy(filename, newfilename);

                    //delete corrupted file
                    File.Delete(filename);

                    returnValue = false;

                    // A delete may be pending while another handle is open; waiting makes the next
                    // load see no file. The wait is timed, so a deletion that completes before the
                    // wait starts is seen by the next check.
                    while (File.Exists(filename))
                    {
                        // Each wait ends on a Deleted event or after 1000 ms, so the file's
                        // existence is rechecked at least once a second.
                        watcher.WaitForChanged(WatcherChangeTypes.Deleted, 1000);
                    }
                    watcher.Dispose();
                }
            }
            return returnValue;
        }
    }
}
