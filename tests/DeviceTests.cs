/*
 * Drives the shared main window from MainWindowFixture against the Combox, driver, cloud and
 * printer stubs kept under Home. It checks what ends up in the driver's registers, the log folder,
 * the cloud's record and profile folders and the label folder. The constructor points nothing at
 * the stubs yet; tests that need them call PointAtStandIns, and every settings save is cancelled
 * for the life of the test. Detection runs only inside Detect and AutoProgram, and both stop the
 * timer and call CheckOTStatusThenStop before returning, so ReadWord can then use the port.
 * Dispose restores the touched settings and the default driver, so the next test starts from the
 * same window state.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using OTProgramTool.Properties;
using Xunit;

namespace OTProgramTool.Tests
{
    /// <summary>
    /// The jobs that talk to the Combox and driver, the cloud and the label printer, through a
    /// real main window against the stand-ins of stubs/ (stubs/start.sh --stand-ins-only).
    /// </summary>
    public class DeviceTests : IClassFixture<MainWindowFixture>, IDisposable
    {
        static readonly string Home = MainWindowFixture.Home;
        static readonly string CloudUrl = MainWindowFixture.CloudUrl;
        const string DefaultDriver = MainWindowFixture.DefaultDriver;
        /// <summary>
        /// Register addresses read back after programming. 0x20 (32) holds the set current, which
        /// is why the driver spec "32=26 33=4" reads as 1050 mA. The low byte at SaveAddress reads
        /// 1 after a successful Auto Program and 0 after a refused one.
        /// </summary>
        const int CurrentAddress = 0x20, SaveAddress = 0x1A;
        /// <summary>
        /// Linux signal numbers handed to kill, to pause and resume the Combox process whose pid is
        /// in combox.pid.
        /// </summary>
        const int SIGCONT = 18, SIGSTOP = 19;
        /// <summary>Where the start-up profile backup keeps the cloud's profiles.</summary>
        static readonly string Backups = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
            "eldoLED OTProgram Tool", "otprofiles");

        /// <summary>
        /// Every setting a test here may change. saved snapshots them by index when the test
        /// instance is built, and Dispose writes them back in the same order. A setting changed in
        /// a test but not listed here is not restored and carries over into later tests.
        /// </summary>
        static readonly string[] Touched = { "enableLogging", "loggingFolder", "enableCloud", "cloudUrl", "cloudDataUrl",
            "cloudAuthToken", "cloudCompanyID", "enablePrint", "defaultPrinter", "webApi", "print_var1", "print_var2", "print_var2_running" };
        readonly object[] saved = Touched.Select(n => Settings.Default[n]).ToArray();
        /// <summary>
        /// Per-test logging folder. The program's CSV log lands here, and the tests expect exactly
        /// one file in it.
        /// </summary>
        readonly string tmp = Path.Combine(Path.GetTempPath(), "otpt-dev-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Short unique name, "devtests" plus the first 8 hex digits of a new Guid. It serves as
        /// printer name and cloud profile name, so this test's label and profile can be told apart
        /// in shared folders.
        /// </summary>
        readonly string marker = "devtests" + Guid.NewGuid().ToString("N").Substring(0, 8);
        readonly MainWindowFixture main;
        readonly MainForm form;
        /// <summary>
        /// Texts of the message boxes that boxCloser closed, in the order they appeared.
        /// </summary>
        readonly List<string> boxes = new List<string>();
        readonly System.Windows.Forms.Timer boxCloser;

        public DeviceTests(MainWindowFixture fixture)
        {
            main = fixture;
            form = fixture.Form;
            Directory.CreateDirectory(tmp);
            // The program saves the settings itself while programming; the test values stay in memory.
            Settings.Default.SettingsSaving += CancelSave;
            // The fixture leaves no driver attached, so each device test starts with the default
            // model-4099 driver.
            SetDriver(DefaultDriver);
            // From here on, each message box the program opens is recorded in boxes and closed
            // instead of blocking the test.
            boxCloser = MainWindowFixture.CloseBoxes(boxes);
        }

        public void Dispose()
        {
            boxCloser.Dispose();
            // Detection is stopped and the port released before anything else is reset, so no
            // timer tick reacts to the driver change below.
            form.timerDetect.Enabled = false;
            form.comPort.CheckOTStatusThenStop();
            // Cleared so that a later model change does not stop to ask about saving this test's
            // profile.
            form.Profile.Modified = false;
            SetDriver(DefaultDriver);
            for (int i = 0; i < Touched.Length; i++)
            {
                Settings.Default[Touched[i]] = saved[i];
            }
            Settings.Default.SettingsSaving -= CancelSave;
            // The recursive delete also removes the CSV log written during programming.
            Directory.Delete(tmp, true);
        }

        [DllImport("libc")]
        static extern int kill(int pid, int signal);

        static void CancelSave(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
        }

        static void SetDriver(string driver)
        {
            MainWindowFixture.SetDriver(driver);
        }

        /// <summary>
        /// Handles the window's messages until the condition holds or the seconds are over.
        /// </summary>
        static bool WaitFor(Func<bool> condition, double seconds = 10)
        {
            // Wall-clock deadline. With seconds = 10, WaitFor gives up after about 10 s and
            // returns false, so callers can assert on it.
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                // Timers and the window's handlers only run while messages are pumped, and most
                // conditions depend on them. Without DoEvents the status labels or dialogs would
                // never change.
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>
        /// Lets the detection timer run until the status bar shows the Combox and driver, then
        /// stops it so the test may use the port.
        /// </summary>
        void Detect(string comboxStatus, string driverStatus)
        {
            // A driver of another model selects that model, which asks to save a modified profile.
            form.Profile.Modified = false;
            // The detection timer polls the Combox; its ticks run only while WaitFor pumps
            // messages.
            form.timerDetect.Enabled = true;
            // Both labels must show the expected StringRes texts in the same check.
            bool shown = WaitFor(() => main.Get<ToolStripStatusLabel>("statusLabelComboxStatus").Text == comboxStatus
                && main.Get<ToolStripStatusLabel>("statusLabelDriverStatus").Text == driverStatus);
            // The timer is stopped and the port freed even on a timeout, before the assert, so a
            // failed detection does not keep polling into the next test.
            form.timerDetect.Enabled = false;
            form.comPort.CheckOTStatusThenStop();
            Assert.True(shown, "status bar: " + comboxStatus + " / " + driverStatus);
        }

        void SelectCurrent(int mA)
        {
            ComboBox currents = main.Get<ComboBox>("cbboxSetCurrent");
            // Picks the first item whose text begins with the digits. For example, 700 selects the
            // first entry starting with "700". First throws if the selected model offers no such
            // current.
            currents.SelectedItem = currents.Items.Cast<object>().First(i => i.ToString().StartsWith(mA.ToString()));
            Assert.Equal(mA, form.Profile.SetCurrent);
            // Choosing an item marks the profile modified. Clearing the flag keeps a later model
            // change from asking to save.
            form.Profile.Modified = false;
        }

        int ReadWord(int address)
        {
            int data;
            // Uses form.comPort directly, so it must run after Detect or AutoProgram has stopped
            // detection. A failed read fails the test instead of returning a value.
            Assert.True(form.comPort.GetWord(address, out data));
            return data;
        }

        /// <summary>
        /// Clicks Auto Program (or runs start) with the detection timer running; the modal dialog
        /// is handed to whileShown on every tick until it returns true (or 20 s pass), then closed.
        /// </summary>
        void AutoProgram(Func<FormAutoProgram, bool> whileShown, Action start = null)
        {
            Button button = main.Get<Button>("btnAutoProgram");
            Assert.True(button.Enabled);
            // Becomes true once whileShown is satisfied or the 20 s deadline passes. From then on,
            // every tick clicks Cancel while the dialog is visible.
            bool done = false;
            DateTime end = DateTime.Now.AddSeconds(20);
            // A UI timer is used because the click opens a modal dialog that blocks this method.
            // The dialog's own message loop still runs this timer's ticks.
            System.Windows.Forms.Timer watcher = new System.Windows.Forms.Timer { Interval = 50 };
            watcher.Tick += (s, e) =>
            {
                FormAutoProgram dialog = main.Get<FormAutoProgram>("formAutoProgram");
                // Ticks before the dialog exists, or after it has hidden, do nothing.
                if (dialog == null || !dialog.Visible) return;
                if (!done) done = whileShown(dialog) || DateTime.Now > end;
                if (done) dialog.ClickCancel();
            };
            watcher.Start();
            form.timerDetect.Enabled = true;
            (start ?? button.PerformClick)();
            // Reached only once the click or start has returned. For the plain click, that means
            // the modal dialog is already closed.
            watcher.Dispose();
            form.timerDetect.Enabled = false;
            form.comPort.CheckOTStatusThenStop();
            // The deadline is checked only after the watcher, timer and port are cleaned up, so a
            // timeout still leaves the window usable.
            Assert.True(DateTime.Now <= end, "auto programming timed out");
        }

        static string Message(FormAutoProgram dialog)
        {
            // Single throws if the dialog has no labelMessage, or more than one.
            return dialog.Controls.Find("labelMessage", true).Single().Text;
        }

        void PointAtStandIns()
        {
            Settings.Default.enableLogging = true;
            Settings.Default.loggingFolder = tmp;
            Settings.Default.enableCloud = true;
            Settings.Default.cloudUrl = CloudUrl;
            Settings.Default.cloudDataUrl = CloudUrl + "/otdata/";
            // The cloud token is the first space-separated word on the first line of the stub's
            // tokens file.
            Settings.Default.cloudAuthToken = File.ReadLines(Path.Combine(Home, "cloud", "tokens")).First().Split(' ')[0];
            // A random six-digit company ID per test; PostedRecord finds this test's cloud record
            // by it.
            Settings.Default.cloudCompanyID = new Random().Next(100000, 999999);
            Settings.Default.enablePrint = true;
            // The printer is named after marker, so the label file ends in "-" + marker + ".zpl"
            // and TakeFile can find it.
            Settings.Default.defaultPrinter = marker;
        }

        /// <summary>
        /// Waits up to 5 s for a file of the folder that match accepts; returns its text and removes it.
        /// </summary>
        static string TakeFile(string folder, Func<string, bool> match)
        {
            string found = null;
            // The assignment inside the condition keeps the matched path. On a timeout the method
            // returns null, and callers substitute a text such as "no label printed" that makes
            // their Assert.Contains fail readably.
            if (!WaitFor(() => (found = Directory.GetFiles(folder).FirstOrDefault(match)) != null, 5)) return null;
            string text = File.ReadAllText(found);
            // Deleted after reading, so a later search in the same shared folder cannot pick it up
            // again.
            File.Delete(found);
            return text;
        }

        /// <summary>
        /// Saves a 1200 mA profile of the selected model as the program saves it, into the cloud
        /// stand-in's folder; returns its path.
        /// </summary>
        string SaveCloudProfile()
        {
            string file = Path.Combine(Home, "cloud", "profiles", marker + ".otprofile");
            OTConfigProfile cloudProfile = new OTConfigProfile();
            // Built from form.OTSelected, so the profile fits whichever model is selected when
            // this is called.
            cloudProfile.InitProfile(form.OTSelected);
            // 1200 differs from the 700 that tests select beforehand, so seeing 1200 later shows
            // that the cloud profile was used.
            cloudProfile.SetCurrent = 1200;
            Assert.True(cloudProfile.SaveToXMLFile(file));
            return file;
        }

        string PostedRecord()
        {
            // Matches a JSON body containing, for example, "company_id":123456, with the trailing
            // comma. The comma keeps 123456 from matching a record with 1234567.
            return TakeFile(Path.Combine(Home, "cloud", "records"), f => File.ReadAllText(f).Contains("\"company_id\":" + Settings.Default.cloudCompanyID + ","));
        }

        [Fact]
        public void ComPortFindsTheComboxAndReadsTheDriverId()
        {
            // A separate ComPort, not the window's, reading the driver ID from address 2. Item1 of
            // the result is that ID, 4099 for the default driver.
            ComPort port = new ComPort { OTIDAddress = 2 };
            Tuple<int, int> status = port.CheckOTStatusThenStop();
            // Closed before asserting, so a failed assert does not leave this instance holding the
            // port.
            port.Port.Close();
            Assert.True(port.isComboxReady);
            Assert.Equal(4099, status.Item1);
        }

        [Fact]
        public void ComPortReadsAnIntegerStoredLeastSignificantByteFirst()
        {
            SetDriver(DefaultDriver + " 32=26 33=4");   // 1050 at 0x20, low byte first
            ComPort port = new ComPort { OTIDAddress = 2 };
            port.CheckOTStatusThenStop();
            int value;
            // Reads the two bytes at 32 and 33 as low then high: 26 + 4 × 256 = 1050.
            bool read = port.GetInt(CurrentAddress, out value, 2, 1);
            port.Port.Close();
            Assert.True(read);
            Assert.Equal(1050, value);
        }

        [Fact]
        public void ReadButtonFillsTheProfileFromTheDriver()
        {
            SetDriver(DefaultDriver + " 32=26 33=4");   // set current 1050 mA
            Detect(StringRes.Status_ToolReady, StringRes.Status_DriverReady);
            // Selecting 700 first means the read has to visibly replace it with the driver's 1050.
            SelectCurrent(700);

            main.Get<Button>("btnRead").PerformClick();

            Assert.Equal(1050, form.Profile.SetCurrent);
            Assert.StartsWith("1050", main.Get<ComboBox>("cbboxSetCurrent").Text);
            // Single requires exactly one message box during the read, and it must carry the
            // read-okay text.
            Assert.Contains(StringRes.Msg_DriverReadOkay, boxes.Single());
        }

        [Fact]
        public void AutoProgramWritesTheProfileLogsPostsAndPrints()
        {
            PointAtStandIns();
            // Luminaire Info ticked on a LumiDIM model is off again once the driver's model is selected.
            ComboBox models = main.Get<ComboBox>("cbboxOTModels");
            // Selects the first visible LumiDIM model so that Luminaire Info can be ticked;
            // selecting 4099 below must then clear it.
            models.SelectedIndex = form.OTList.Items.FindIndex(m => m.HasLumiDIM && m.Visible);
            main.Get<CheckBox>("checkBoxLumi").Checked = true;
            form.Profile.Modified = false;
            models.SelectedIndex = form.OTList.Items.FindIndex(m => m.IDValue == 4099 && m.Visible);
            Detect(StringRes.Status_ToolReady, StringRes.Status_DriverReady);
            SelectCurrent(1050);

            string message = null;
            // Stops as soon as the dialog shows the success text. message keeps the last text
            // seen, so on a timeout the assertion below shows what the dialog said.
            AutoProgram(dialog => (message = Message(dialog)) == "Programming successful");

            Assert.Equal("Programming successful", message);
            Assert.Equal(1050, ReadWord(CurrentAddress));
            // Only the low byte of the word at SaveAddress is checked.
            Assert.Equal(1, ReadWord(SaveAddress) & 0xFF);
            string csv = Directory.GetFiles(tmp).Single();
            // The log has quoted CSV fields; one line must hold both "Success" and a field
            // starting with 1050.
            Assert.Contains(File.ReadLines(csv), l => l.Contains("\"Success\"") && l.Contains("\"1050"));
            Assert.Contains("\"status\":\"ok\"", PostedRecord() ?? "no record posted");
            // Label folder from OTPT_LABELS, falling back to /tmp/otprogramtool/labels.
            string labels = Environment.GetEnvironmentVariable("OTPT_LABELS") ?? "/tmp/otprogramtool/labels";
            Assert.Contains("1050", TakeFile(labels, f => f.EndsWith("-" + marker + ".zpl")) ?? "no label printed");
        }

        [Fact]
        public void ProfileLoadedByNameFromTheCloud()
        {
            PointAtStandIns();
            Detect(StringRes.Status_ToolReady, StringRes.Status_DriverReady);
            // 700 is selected so that a set current of 1200 afterwards can only come from the
            // downloaded profile.
            SelectCurrent(700);
            string file = SaveCloudProfile();
            try
            {
                // Load Profile with a pending name loads it at once, as the web API's profile call does.
                form.pre_profile_name = marker;
                main.Get<Button>("btnBarcode").PerformClick();
                // Cleared straight after the click, so a later Load Profile click does not load
                // this profile again.
                form.pre_profile_name = "";
            }
            finally
            {
                // Removed from the cloud folder even if the click throws.
                File.Delete(file);
            }
            Assert.Equal(1200, form.Profile.SetCurrent);
            Assert.StartsWith("1200", main.Get<ComboBox>("cbboxSetCurrent").Text);
            Assert.Equal(marker + ".otprofile", form.Profile.FileName);
            // Left undisposed, the closed window is finalized later and Mono's finalizer ends the run.
            Assert.True(form.formScanBarcode.IsDisposed);
        }

        [Fact]
        public void ProfileBackupFetchesAProfileItCouldNotDownloadBefore()
        {
            PointAtStandIns();
            string file = SaveCloudProfile();
            string backup = Path.Combine(Backups, marker + ".otprofile");
            try
            {
                // With cloud sync off the list still comes, but the profile itself does not.
                Settings.Default.enableCloud = false;
                // The first run, with cloud sync off, must not fetch the profile. The second run,
                // with it on, must still fetch it even though the list was already seen.
                new RestCommunicator().profile_backup();
                Settings.Default.enableCloud = true;
                new RestCommunicator().profile_backup();
                Assert.Contains("1200", Utility.EncryptString(File.ReadAllText(backup)));
            }
            finally
            {
                File.Delete(file);
                File.Delete(backup);
            }
        }

        [Fact]
        public void ProfileBackupDisablesEachProfileTheCloudMarksDisabled()
        {
            string folder = Backups;
            // Two names, so the backup must act on every entry in the list, not only the first.
            string[] names = { marker + "a", marker + "b" };
            Directory.CreateDirectory(folder);
            foreach (string name in names)
            {
                File.WriteAllText(Path.Combine(folder, name + ".otprofile"), "current");
                // Each profile has a live file and an older _DISABLED copy. Afterwards the live
                // file must be gone and its content ("current") must have replaced the _DISABLED
                // copy.
                File.WriteAllText(Path.Combine(folder, name + "_DISABLED.otprofile"), "earlier");
            }
            // A cloud that lists both as disabled, which the stand-in never does.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            // Port 0 lets the system pick a free loopback port. The listener is stopped at once so
            // the HttpListener can take that port, and cloudUrl points the program there instead
            // of at the cloud stub.
            free.Start();
            Settings.Default.cloudUrl = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            HttpListener cloud = new HttpListener();
            cloud.Prefixes.Add(Settings.Default.cloudUrl + "/");
            cloud.Start();
            Task.Run(() =>
            {
                // Answers exactly one request, with a JSON list of both names and status "0", e.g.
                // [{"name":"devtestsXXXXXXXXa","status":"0"},…].
                HttpListenerContext context = cloud.GetContext();
                byte[] list = System.Text.Encoding.UTF8.GetBytes("[" + string.Join(",", names.Select(n => "{\"name\":\"" + n + "\",\"status\":\"0\"}")) + "]");
                context.Response.OutputStream.Write(list, 0, list.Length);
                context.Response.Close();
            });
            try
            {
                new RestCommunicator().profile_backup();
                Assert.All(names, n => Assert.False(File.Exists(Path.Combine(folder, n + ".otprofile"))));
                Assert.All(names, n => Assert.Equal("current", File.ReadAllText(Path.Combine(folder, n + "_DISABLED.otprofile"))));
            }
            finally
            {
                cloud.Close();
                // All four files are removed; File.Delete does not throw for files that are
                // already gone.
                foreach (string file in names.SelectMany(n => new[] { n + ".otprofile", n + "_DISABLED.otprofile" }))
                    File.Delete(Path.Combine(folder, file));
            }
        }

        [Fact]
        public void WebApiProgramCallProgramsTheConnectedDriver()
        {
            Settings.Default.webApi = true;
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            string prefix = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
            free.Stop();
            // A second web server on a free port, wired to the window's own response handler.
            new WebServer(form.SendWebApiResponse, prefix).Run();
            Detect(StringRes.Status_ToolReady, StringRes.Status_DriverReady);
            SelectCurrent(900);

            // The call opens the dialog, which closes itself once the driver is programmed.
            string answer = null;
            // whileShown never ends the wait early, so the watcher cancels only after 20 s. start
            // makes the HTTP call on a pool thread and pumps messages for up to 30 s while the
            // call opens the dialog and it closes itself.
            AutoProgram(dialog => false, () =>
            {
                Task call = Task.Run(() => answer = new WebClient().DownloadString(prefix + "program"));
                WaitFor(() => call.IsCompleted, 30);
            });

            // The reply starts with "ok" once programming finished; the current written is then
            // checked in the driver.
            Assert.StartsWith("<HTML><BODY>ok<br>", answer);
            Assert.Equal(900, ReadWord(CurrentAddress));
        }

        [Fact]
        public void NoComboxNoDriverAndWrongDriverAreNotProgrammed()
        {
            PointAtStandIns();
            Button autoProgram = main.Get<Button>("btnAutoProgram");
            // No Combox: the stand-in is paused, so nothing answers on the port.
            int combox = int.Parse(File.ReadAllText(Path.Combine(Home, "combox.pid")));
            // kill returns 0 when the signal was delivered; SIGSTOP leaves the process alive but
            // silent on the port.
            Assert.Equal(0, kill(combox, SIGSTOP));
            try
            {
                Detect(StringRes.Status_ToolNotDetected, StringRes.Status_DriverNotDetected);
                Assert.False(autoProgram.Enabled);
            }
            finally
            {
                // Resumed in finally, so a failing assert does not leave the Combox paused for
                // every later test. The short sleep gives it time to answer again before the next
                // detection.
                kill(combox, SIGCONT);
                Thread.Sleep(300);
            }

            // No driver: the run waits; then a driver of another model is refused.
            SetDriver("none");
            // Detection must show the Combox but no driver, after the driver file was set to
            // "none".
            Detect(StringRes.Status_ToolReady, StringRes.Status_DriverNotDetected);
            // ticks counts watcher ticks with the dialog up, 50 ms apart. On the 20th, about a
            // second in, the waiting text is noted and a driver reporting ID 4100 is attached.
            int ticks = 0;
            string waiting = null, refused = null, failures = null;
            AutoProgram(dialog =>
            {
                if (++ticks == 20)
                {
                    waiting = Message(dialog);
                    SetDriver("4100 8=5");
                }
                refused = Message(dialog);
                failures = dialog.Controls.Find("labelFailureCount", true).Single().Text;
                // Ends once, after the swap, the message differs from the waiting text.
                return ticks > 20 && refused != waiting;
            });

            Assert.Equal("Connect a driver to program", waiting);
            Assert.Equal(StringRes.Msg_Auto_WrongDriver, refused);
            // The refused driver counts as exactly one failure.
            Assert.Equal("1", failures);
            // Nothing was written: both the current and the save register still read 0.
            Assert.Equal(0, ReadWord(CurrentAddress));
            Assert.Equal(0, ReadWord(SaveAddress));
            // The refusal is logged as "Fail [Incorrect Driver]" and posted to the cloud with that
            // error code.
            Assert.Contains(File.ReadLines(Directory.GetFiles(tmp).Single()), l => l.Contains("Fail [Incorrect Driver]"));
            Assert.Contains("\"error_code\":\"Incorrect Driver\"", PostedRecord() ?? "no record posted");
        }
    }
}
