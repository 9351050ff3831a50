/*
 * MainWindowFixture builds one MainForm as the program would: from the build folder, with reset
 * settings, no driver attached and detection stopped. It shares that window with every test in a
 * class that takes the fixture. Its helpers reach private controls by field name, pump window
 * messages while other work runs, and close message boxes or modal dialogs on a timer so the
 * window never blocks a test. MainWindowTests uses the window to check model selection, layout,
 * profile round trips, the constant lumen grid, input parsing, the web API, language switching and
 * the help manual.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using OTProgramTool.Properties;
using Xunit;

namespace OTProgramTool.Tests
{
    /// <summary>
    /// The main window as Program starts it, shown under Xvfb (DISPLAY=:99).
    /// </summary>
    public sealed class MainWindowFixture : IDisposable
    {
        /// <summary>
        /// Folder of the stubs' state files (driver, combox.pid, cloud folders); OTPT_HOME
        /// overrides the default.
        /// </summary>
        public static readonly string Home = Environment.GetEnvironmentVariable("OTPT_HOME") ?? "/tmp/otprogramtool";
        /// <summary>
        /// The cloud stub's address; OTPT_CLOUD_PORT overrides port 8090.
        /// </summary>
        public static readonly string CloudUrl = "http://127.0.0.1:" + (Environment.GetEnvironmentVariable("OTPT_CLOUD_PORT") ?? "8090");
        /// <summary>
        /// Default driver spec; device tests append more address=value pairs to it.
        /// </summary>
        public const string DefaultDriver = "4099 8=3";
        public readonly MainForm Form;

        /// <summary>
        /// Sets the driver behind the Combox stand-in ("none" takes it away), when it runs.
        /// </summary>
        public static void SetDriver(string driver)
        {
            // Does nothing when Home is missing, so the window tests still run without the stubs.
            if (Directory.Exists(Home))
                File.WriteAllText(Path.Combine(Home, "driver"), driver + "\n");
        }

        public MainWindowFixture()
        {
            // Files the program opens by bare name, such as the manual, are found in the build
            // output.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Settings.Default.Reset();
            // The start-up profile backup goes to the cloud stand-in.
            Settings.Default.cloudUrl = CloudUrl;
            // A connected driver would select its own model whenever a test selects another.
            SetDriver("none");
            // Built after the settings and driver above, since the constructor reads them while
            // starting.
            Form = new MainForm();
            // These tests leave the Combox alone; the device tests run the detection themselves.
            Form.timerDetect.Enabled = false;
            // Shown and pumped once, so handles and layout exist before the first test.
            Form.Show();
            Application.DoEvents();
        }

        public T Get<T>(string name)
        {
            // Looks up MainForm's own field by name. A wrong name makes GetField return null and
            // GetValue throw; a field that is null gives null, which device tests use to see that
            // no dialog is open.
            return (T)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);
        }

        /// <summary>
        /// Runs work off the UI thread while this thread keeps handling the window's messages.
        /// </summary>
        public static T Pump<T>(Func<T> work)
        {
            // Needed for calls whose answer depends on this thread handling the window's messages,
            // such as HTTP requests the window itself serves.
            Task<T> task = Task.Run(work);
            while (!task.IsCompleted)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // A failure in work is rethrown here, wrapped in an AggregateException.
            return task.Result;
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            // Single throws unless exactly one control in the tree has that name.
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Shows the dialog modally and runs the action once it is up. Returns false when the
        /// dialog was still open a second later; it is hidden then, so the test goes on.
        /// </summary>
        public static bool ShowModal(Form form, Action whileShown)
        {
            int ticks = 0;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The first tick, about 100 ms after ShowDialog starts, runs the action. The tick
                // that raises ticks to 11, about a second in, hides the dialog, which ends
                // ShowDialog.
                if (ticks++ == 0)
                {
                    whileShown();
                }
                else if (ticks > 10)
                {
                    timer.Stop();
                    form.Hide();
                }
            };
            timer.Start();
            form.ShowDialog();
            timer.Dispose();
            // True when the dialog closed before the timer had to hide it. When it had to, ticks
            // stopped at 11, so the result is false.
            return ticks <= 10;
        }

        /// <summary>
        /// A started timer that notes each message box (with its text) in boxes and closes it, as a
        /// box would block the test.
        /// </summary>
        public static System.Windows.Forms.Timer CloseBoxes(List<string> boxes)
        {
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 };
            closer.Tick += (s, e) =>
            {
                // Message boxes are found by the type name MessageBoxForm among the open forms.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box == null) return;
                // Every private string field of the box is joined with "|", so the message text
                // can be found with Contains whatever the field order.
                boxes.Add(string.Join("|", box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                    .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box))));
                // At most one box is closed per tick, 50 ms apart.
                box.Close();
            };
            closer.Start();
            return closer;
        }

        public void Dispose()
        {
            // Puts the default driver back for later users of the stubs, and clears Modified so
            // disposing does not stop to ask about saving.
            SetDriver(DefaultDriver);
            Form.Profile.Modified = false;
            Form.Dispose();
        }
    }

    public class MainWindowTests : IClassFixture<MainWindowFixture>
    {
        readonly MainWindowFixture main;

        public MainWindowTests(MainWindowFixture fixture)
        {
            main = fixture;
        }

        int IndexOf(int id)
        {
            // Index of the visible model with this ID, or -1 if none. Tests set it as the models
            // combo's SelectedIndex, so the combo lists OTList.Items in the same order.
            return main.Form.OTList.Items.FindIndex(m => m.IDValue == id && m.Visible);
        }

        [Fact]
        public void SelectingAModelFillsTheCurrentListAndPanels()
        {
            ComboBox models = main.Get<ComboBox>("cbboxOTModels");
            models.SelectedIndex = IndexOf(4098);
            Assert.Equal(4098, main.Form.OTSelected.IDValue);
            Assert.Equal(19, main.Get<ComboBox>("cbboxSetCurrent").Items.Count);   // 150..1050 mA by 50
            Assert.True(main.Get<RadioButton>("rbtnUseDALI").Checked);
            Assert.False(main.Get<GroupBox>("gboxLEDTemp").Visible);

            models.SelectedIndex = IndexOf(4099);
            Assert.Equal(4099, main.Form.Profile.OT_ID);
            Assert.Equal(22, main.Get<ComboBox>("cbboxSetCurrent").Items.Count);   // 350..1400 mA by 50
            Assert.True(main.Get<GroupBox>("gboxLEDTemp").Visible);
            Assert.True(main.Get<RadioButton>("rbtnUse0_10VDimming").Checked);
        }

        [Fact]
        public void ScaledWindowShowsTheNewModelsPanelsAndLeavesButtonsAndStatusFree()
        {
            // Model 4609 shows the tunable-white panels.
            main.Get<ComboBox>("cbboxOTModels").SelectedIndex = IndexOf(4609);
            Application.DoEvents();
            // The tunable-white panel has a handle, so it was created and laid out as shown.
            Assert.True(main.Get<Panel>("panelOutputCurrentTW").IsHandleCreated);

            Control features = main.Get<TableLayoutPanel>("tableLayoutPanelFeatures");
            Control buttons = main.Get<TableLayoutPanel>("tableLayoutPanel1");
            StatusStrip status = main.Get<StatusStrip>("statusStripMain");
            // Features sit above the buttons, the buttons above the status strip, the Read button
            // lies inside the window, and each status item fits in the strip's height.
            Assert.True(features.Bottom <= buttons.Top, features.Bounds + " over " + buttons.Bounds);
            Assert.True(buttons.Bottom <= status.Top, buttons.Bounds + " over " + status.Bounds);
            Assert.True(main.Form.ClientRectangle.Contains(main.Form.RectangleToClient(main.Get<Button>("btnRead").RectangleToScreen(main.Get<Button>("btnRead").ClientRectangle))));
            Assert.All(status.Items.Cast<ToolStripItem>(), item => Assert.True(item.Bounds.Bottom <= status.Height, item.Name));
        }

        [Fact]
        public void NewSaveOpenRoundTripThroughLoadProfile()
        {
            main.Get<ComboBox>("cbboxOTModels").SelectedIndex = IndexOf(4099);
            main.Form.Profile.Modified = false;
            // New Profile after clearing Modified starts from the model's defaults without a save
            // prompt.
            main.Get<ToolStripMenuItem>("newProfileToolStripMenuItem").PerformClick();
            ComboBox currents = main.Get<ComboBox>("cbboxSetCurrent");
            currents.SelectedItem = currents.Items.Cast<object>().First(i => i.ToString().StartsWith("1050"));
            Assert.Equal(1050, main.Form.Profile.SetCurrent);

            string file = Path.Combine(Path.GetTempPath(), "otpt-main-" + Guid.NewGuid().ToString("N") + ".otprofile");
            Assert.True(main.Form.Profile.SaveToXMLFile(file));
            // A second New resets the current, so 1050 after loading can only come from the file.
            main.Get<ToolStripMenuItem>("newProfileToolStripMenuItem").PerformClick();
            Assert.NotEqual(1050, main.Form.Profile.SetCurrent);

            main.Form.LoadProfile(file);
            File.Delete(file);
            Assert.Equal(1050, main.Form.Profile.SetCurrent);
            Assert.StartsWith("1050", currents.Text);
            // LoadProfile records the bare file name, not the full path.
            Assert.Equal(Path.GetFileName(file), main.Form.Profile.FileName);
        }

        [Fact]
        public void ConstantLumenEntryClearedInTheGridLeavesTheProfile()
        {
            main.Get<ComboBox>("cbboxOTModels").SelectedIndex = IndexOf(4099);
            main.Form.Profile.Modified = false;
            main.Get<ToolStripMenuItem>("newProfileToolStripMenuItem").PerformClick();
            main.Get<CheckBox>("ckboxConstLumen").Checked = true;
            DataGridView grid = main.Get<DataGridView>("dataGridViewConstLumen");
            Action<CLMRows, int, string> edit = (row, col, text) =>
            {
                // Edits one cell, then moves the current cell to the other row (1 - row maps 0 to
                // 1 and 1 to 0) to commit it. This relies on CLMRows values being row indices 0
                // and 1.
                grid.CurrentCell = grid[col, (int)row];
                Assert.True(grid.BeginEdit(true));
                grid.EditingControl.Text = text;
                grid.CurrentCell = grid[0, 1 - (int)row];
            };
            // Mono's grid cannot commit an empty cell (it parses the text as Int32 before the
            // validation), so a cleared cell goes to the grid's validation handler directly.
            MethodInfo validating = typeof(MainForm).GetMethod("dataGridViewConstLumen_CellValidating", BindingFlags.Instance | BindingFlags.NonPublic);
            // The event args type's only constructor, invoked below as (column, row, formatted
            // value).
            ConstructorInfo cleared = typeof(DataGridViewCellValidatingEventArgs).GetConstructors(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Single();
            // The column just past the existing entries, where a new entry is typed.
            int last = main.Form.CLMList.Items.Count;

            edit(CLMRows.Hours, last, "100");
            edit(CLMRows.Brightness, last, "110");
            // Committing both cells writes kHours 100 and percent 110 into the profile slot at
            // that index.
            Assert.Equal(100, main.Form.Profile.ConstLumenkHours[last]);
            Assert.Equal(110, main.Form.Profile.ConstLumenPercent[last]);

            // Clearing the percent, or the kHours while the percent is filled, removes the entry.
            foreach (CLMRows row in new[] { CLMRows.Brightness, CLMRows.Hours })
            {
                // Refilled each round, so the grid matches the profile after the previous removal.
                main.Form.CLMList.FillDataGrid(grid);
                if (row == CLMRows.Hours)
                    edit(CLMRows.Hours, last, "100");
                // Validating an empty value for that cell stands in for clearing it in the grid.
                validating.Invoke(main.Form, new object[] { grid, cleared.Invoke(new object[] { last, (int)row, "" }) });
                // The slot back at the end marker means the entry was removed from the profile.
                Assert.Equal(OTConfigProfile.ConstLumenEndkHours, main.Form.Profile.ConstLumenkHours[last]);
            }
            main.Form.Profile.Modified = false;
        }

        [Fact]
        public void LeavingCustomLightEngineChecksTheBoardLumensAgain()
        {
            List<string> boxes = new List<string>();
            System.Windows.Forms.Timer closer = MainWindowFixture.CloseBoxes(boxes);
            CheckBox tunableWhite = main.Get<CheckBox>("ckboxTunableWhite"), custom = main.Get<CheckBox>("ckboxTW_CustomLE");
            try
            {
                main.Get<ComboBox>("cbboxOTModels").SelectedIndex = IndexOf(4609);
                tunableWhite.Checked = true;
                // 99999 maximum lumens makes the settings invalid.
                main.Get<TextBox>("tbox_TW_MaxLumens").Text = "99999";
                Assert.False(main.Form.driverSettingsAreValid);

                // Ticking and unticking Custom LE must check the board lumens again rather than
                // leave the invalid state cleared; Auto Program stays disabled.
                custom.Checked = true;
                custom.Checked = false;
                Assert.False(main.Form.driverSettingsAreValid);
                Assert.False(main.Get<Button>("btnAutoProgram").Enabled);
            }
            finally
            {
                tunableWhite.Checked = false;
                main.Form.Profile.Modified = false;
                closer.Dispose();
            }
        }

        [Fact]
        public void PastedTextThatIsNoNumberLeavesTheEmergencyAndDaliValues()
        {
            main.Get<ComboBox>("cbboxOTModels").SelectedIndex = IndexOf(4354);
            TextBox voltage = main.Get<TextBox>("em_voltage_textBox"), current = main.Get<TextBox>("em_current_textBox");
            voltage.Text = "4a";
            current.Text = "3-";
            // Text that is no number leaves the values as they were: 40 V and 300 mA.
            Assert.Equal(40, main.Form.Profile.EMOutputVoltage);
            Assert.Equal(300, main.Form.Profile.EMCurrent);
            voltage.Text = "45";
            Assert.Equal(45, main.Form.Profile.EMOutputVoltage);

            main.Get<ComboBox>("cbboxOTModels").SelectedIndex = IndexOf(4098);
            int dali = main.Form.Profile.DALIdefaultValue;
            // "1.5" is no whole number, so the DALI default stays unchanged.
            main.Get<TextBox>("textBoxDaliInput").Text = "1.5";
            Assert.Equal(dali, main.Form.Profile.DALIdefaultValue);
            main.Form.Profile.Modified = false;
        }

        [Fact]
        public void WebApiTakesTheLocalFallbackAddressWhenPort8000IsTaken()
        {
            // Port 8000 is taken first, so the new window has to fall back.
            new WebServer(r => "taken", "http://localhost:8000/").Run();
            List<string> boxes = new List<string>();
            System.Windows.Forms.Timer closer = MainWindowFixture.CloseBoxes(boxes);
            bool webApi = Settings.Default.webApi;
            // The program saves the settings while it starts; the test value stays in memory.
            System.Configuration.SettingsSavingEventHandler cancelSave = (s, e) => e.Cancel = true;
            // Hooked before the second window starts, so it cannot save webApi = true to disk.
            Settings.Default.SettingsSaving += cancelSave;
            MainForm second = null;
            try
            {
                Settings.Default.webApi = true;
                second = new MainForm();
                second.timerDetect.Enabled = false;
                // Creating the handle finishes the window's start-up. The fallback notice has
                // already been shown as a message box, recorded and closed by then, so exactly one
                // box is noted.
                Assert.NotEqual(IntPtr.Zero, second.Handle);
                Assert.Contains("Temporary_Listen_Addresses", boxes.Single());
                // The status text served at the fallback URL equals the second window's Combox
                // status label.
                Assert.Equal(((ToolStripStatusLabel)typeof(MainForm).GetField("statusLabelComboxStatus", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(second)).Text, MainWindowFixture.Pump(() =>
                    new WebClient().DownloadString("http://localhost/Temporary_Listen_Addresses/OTP/combox_status")));
                // Only this machine's loopback address answers, not every address of the host.
                Assert.Throws<SocketException>(() => new TcpClient("127.0.0.2", 80).Close());
            }
            finally
            {
                Settings.Default.webApi = webApi;
                Settings.Default.SettingsSaving -= cancelSave;
                closer.Dispose();
                second?.Dispose();
            }
        }

        [Fact]
        public void LanguageSwitchChangesTheTexts()
        {
            ToolStripMenuItem file = main.Get<ToolStripMenuItem>("fileToolStripMenuItem");
            try
            {
                // The Mexico item switches the Language setting to es-MX and the texts to Spanish.
                main.Get<ToolStripMenuItem>("toolStripMenuItemMexico").PerformClick();
                Assert.Equal("es-MX", Settings.Default.Language);
                string spanish = file.Text;
                main.Get<ToolStripMenuItem>("toolStripMenuItemUS").PerformClick();
                Assert.Equal("&File", file.Text);
                Assert.NotEqual(spanish, file.Text);
            }
            finally
            {
                // The setting and the UI culture are restored so later tests see English texts.
                Settings.Default.Language = "en-US";
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
            }
        }

        [Fact]
        public void HelpManualOpensThePdfOrSaysItCannot()
        {
            // An opener at the front of PATH notes what it is handed.
            string bin = Path.Combine(Path.GetTempPath(), "otpt-open-" + Guid.NewGuid().ToString("N"));
            string opened = Path.Combine(bin, "opened");
            Directory.CreateDirectory(bin);
            // The fake xdg-open writes its first argument to the opened file.
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" > " + opened + "\n");
            // Made executable, or the program could not run it as xdg-open.
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            List<string> boxes = new List<string>();
            System.Windows.Forms.Timer closer = MainWindowFixture.CloseBoxes(boxes);
            ToolStripMenuItem manual = main.Get<ToolStripMenuItem>("manualToolStripMenuItem");
            try
            {
                // Putting bin first makes this script the opener the program finds.
                Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
                manual.PerformClick();
                // Waits up to 5 s (50 × 100 ms) for the opener to write its file.
                for (int i = 0; i < 50 && !File.Exists(opened); i++) Thread.Sleep(100);
                Assert.Empty(boxes);
                // No message box appeared, and the opener got the manual's bare file name.
                Assert.Equal(MainForm.Str_ManualFileName, File.ReadAllText(opened).Trim());

                // With the manual moved away, the second click must show exactly one message box
                // instead.
                File.Move(MainForm.Str_ManualFileName, Path.Combine(bin, MainForm.Str_ManualFileName));
                manual.PerformClick();
                Assert.Single(boxes);
            }
            finally
            {
                closer.Dispose();
                Environment.SetEnvironmentVariable("PATH", path);
                // Moved back only when it is missing, so a failure before the move leaves the
                // manual in place.
                if (!File.Exists(MainForm.Str_ManualFileName))
                    File.Move(Path.Combine(bin, MainForm.Str_ManualFileName), MainForm.Str_ManualFileName);
                Directory.Delete(bin, true);
            }
        }

        [Fact]
        public void WebApiSelectsADriverAndReportsTheComboxStatus()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            // Port 0 yields a free port number; the listener is stopped so the web server can bind
            // it.
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            string prefix = "http://127.0.0.1:" + port + "/";
            new WebServer(main.Form.SendWebApiResponse, prefix).Run();

            int index = IndexOf(4100);
            // The request passes the combo index from IndexOf. It runs through Pump, because the
            // window must handle messages to answer it.
            MainWindowFixture.Pump(() => new WebClient().DownloadString(prefix + "select_driver/" + index));
            Assert.Equal(4100, main.Form.OTSelected.IDValue);

            string status = MainWindowFixture.Pump(() => new WebClient().DownloadString(prefix + "combox_status"));
            // The combox_status reply is the status label's current text.
            Assert.Equal(main.Get<ToolStripStatusLabel>("statusLabelComboxStatus").Text, status);
        }
    }
}
