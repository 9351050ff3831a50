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
        public static readonly string Home = Environment.GetEnvironmentVariable("OTPT_HOME") ?? "/tmp/otprogramtool";
        public static readonly string CloudUrl = "http://127.0.0.1:" + (Environment.GetEnvironmentVariable("OTPT_CLOUD_PORT") ?? "8090");
        public const string DefaultDriver = "4099 8=3";
        public readonly MainForm Form;

        /// <summary>
        /// Sets the driver behind the Combox stand-in ("none" takes it away), when it runs.
        /// </summary>
        public static void SetDriver(string driver)
        {
            if (Directory.Exists(Home))
                File.WriteAllText(Path.Combine(Home, "driver"), driver + "\n");
        }

        public MainWindowFixture()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Settings.Default.Reset();
            // The start-up profile backup goes to the cloud stand-in.
            Settings.Default.cloudUrl = CloudUrl;
            // A connected driver would select its own model whenever a test selects another.
            SetDriver("none");
            Form = new MainForm();
            // These tests leave the Combox alone; the device tests run the detection themselves.
            Form.timerDetect.Enabled = false;
            Form.Show();
            Application.DoEvents();
        }

        public T Get<T>(string name)
        {
            return (T)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);
        }

        /// <summary>
        /// Runs work off the UI thread while this thread keeps handling the window's messages.
        /// </summary>
        public static T Pump<T>(Func<T> work)
        {
            Task<T> task = Task.Run(work);
            while (!task.IsCompleted)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return task.Result;
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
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
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box == null) return;
                boxes.Add(string.Join("|", box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                    .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box))));
                box.Close();
            };
            closer.Start();
            return closer;
        }

        public void Dispose()
        {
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
            main.Get<ComboBox>("cbboxOTModels").SelectedIndex = IndexOf(4609);
            Application.DoEvents();
            Assert.True(main.Get<Panel>("panelOutputCurrentTW").IsHandleCreated);

            Control features = main.Get<TableLayoutPanel>("tableLayoutPanelFeatures");
            Control buttons = main.Get<TableLayoutPanel>("tableLayoutPanel1");
            StatusStrip status = main.Get<StatusStrip>("statusStripMain");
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
            main.Get<ToolStripMenuItem>("newProfileToolStripMenuItem").PerformClick();
            ComboBox currents = main.Get<ComboBox>("cbboxSetCurrent");
            currents.SelectedItem = currents.Items.Cast<object>().First(i => i.ToString().StartsWith("1050"));
            Assert.Equal(1050, main.Form.Profile.SetCurrent);

            string file = Path.Combine(Path.GetTempPath(), "otpt-main-" + Guid.NewGuid().ToString("N") + ".otprofile");
            Assert.True(main.Form.Profile.SaveToXMLFile(file));
            main.Get<ToolStripMenuItem>("newProfileToolStripMenuItem").PerformClick();
            Assert.NotEqual(1050, main.Form.Profile.SetCurrent);

            main.Form.LoadProfile(file);
            File.Delete(file);
            Assert.Equal(1050, main.Form.Profile.SetCurrent);
            Assert.StartsWith("1050", currents.Text);
            Assert.Equal(Path.GetFileName(file), main.Form.Profile.FileName);
        }

        [Fact]
        public void LanguageSwitchChangesTheTexts()
        {
            ToolStripMenuItem file = main.Get<ToolStripMenuItem>("fileToolStripMenuItem");
            try
            {
                main.Get<ToolStripMenuItem>("toolStripMenuItemMexico").PerformClick();
                Assert.Equal("es-MX", Settings.Default.Language);
                string spanish = file.Text;
                main.Get<ToolStripMenuItem>("toolStripMenuItemUS").PerformClick();
                Assert.Equal("&File", file.Text);
                Assert.NotEqual(spanish, file.Text);
            }
            finally
            {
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
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" > " + opened + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            List<string> boxes = new List<string>();
            System.Windows.Forms.Timer closer = MainWindowFixture.CloseBoxes(boxes);
            ToolStripMenuItem manual = main.Get<ToolStripMenuItem>("manualToolStripMenuItem");
            try
            {
                Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
                manual.PerformClick();
                for (int i = 0; i < 50 && !File.Exists(opened); i++) Thread.Sleep(100);
                Assert.Empty(boxes);
                Assert.Equal(MainForm.Str_ManualFileName, File.ReadAllText(opened).Trim());

                File.Move(MainForm.Str_ManualFileName, Path.Combine(bin, MainForm.Str_ManualFileName));
                manual.PerformClick();
                Assert.Single(boxes);
            }
            finally
            {
                closer.Dispose();
                Environment.SetEnvironmentVariable("PATH", path);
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
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            string prefix = "http://127.0.0.1:" + port + "/";
            new WebServer(main.Form.SendWebApiResponse, prefix).Run();

            int index = IndexOf(4100);
            MainWindowFixture.Pump(() => new WebClient().DownloadString(prefix + "select_driver/" + index));
            Assert.Equal(4100, main.Form.OTSelected.IDValue);

            string status = MainWindowFixture.Pump(() => new WebClient().DownloadString(prefix + "combox_status"));
            Assert.Equal(main.Get<ToolStripStatusLabel>("statusLabelComboxStatus").Text, status);
        }
    }
}
