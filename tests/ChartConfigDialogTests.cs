/*
 * Opens the chart and configuration dialogs that MainForm's buttons open and checks what they draw
 * or write back. Chart tests set a model or profile on the shared fixture form, build the dialog,
 * and compare the first series of its control named "chart", as [x, y] pairs, against a
 * hand-computed curve. Config tests fill text boxes and combo boxes inside ShowModal, press OK or
 * close, and inspect main.Profile and its Modified flag. The AstroDIM tests read the start-time
 * picker after choosing a location, and one asks libX11 directly for the stacking order of the
 * dialog's buttons and chart.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace OTProgramTool.Tests
{
    /// <summary>
    /// The chart and configuration dialogs MainForm's buttons open, each created as MainForm
    /// creates it. Needs an X display (Xvfb, DISPLAY=:99).
    /// </summary>
    public class ChartConfigDialogTests : IClassFixture<MainWindowFixture>
    {
        /// <summary>
        /// xUnit creates this once and shares it with every test in the class, so all tests use one
        /// MainForm.
        /// </summary>
        readonly MainWindowFixture fixture;

        public ChartConfigDialogTests(MainWindowFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// The main window with a plain model, an empty saved profile and no constant lumen table.
        /// </summary>
        MainForm NewMainForm()
        {
            // Returns the same fixture form on each call. The model, profile and constant lumen
            // table are replaced so values set by earlier tests do not reach the curves.
            MainForm main = fixture.Form;
            main.OTSelected = new OTModel();
            main.Profile = new OTConfigProfile();
            main.Profile.FileFullName = "test.otprofile";
            main.CLMList = new ConstLumenList();
            return main;
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            return MainWindowFixture.Find<T>(form, name);
        }

        /// <summary>
        /// Reads Series[0] of the control named "chart" as {XValue, YValues[0]} pairs. Collection's
        /// indexer throws ArgumentOutOfRangeException if the chart has no series.
        /// </summary>
        static double[][] Points(Form form)
        {
            return Find<Chart>(form, "chart").Series[0].Points.Select(p => new[] { p.XValue, p.YValues[0] }).ToArray();
        }

        /// <summary>
        /// Passes on the fixture's bool, which the config tests assert is true.
        /// </summary>
        static bool ShowModal(Form form, Action whileShown)
        {
            return MainWindowFixture.ShowModal(form, whileShown);
        }

        [Fact]
        public void ZeroTenVChart_HoldsMinimumLevelToFirstKneeAndFullOutputFromSecond()
        {
            MainForm main = NewMainForm();
            // With knees at 1 and 8 and a minimum of 5, the expected curve stays at 5 from 0 to 1
            // and is 100 from 8 to 10.
            main.OTSelected.Dimming0_10VCurveX = new double[] { 0, 1, 8, 10 };
            main.Profile.DimmingMinLevel = 5;
            using (Form0_10VDimChart form = new Form0_10VDimChart(main))
            {
                Assert.Equal(new[] { new double[] { 0, 5 }, new double[] { 1, 5 }, new double[] { 8, 100 }, new double[] { 10, 100 } }, Points(form));
            }
        }

        [Fact]
        public void DALIChart_LogarithmicCurveFromMinimumLevel()
        {
            MainForm main = NewMainForm();
            main.Profile.DALIdefaultType = 0;
            main.Profile.DimmingMinLevel = 1;
            using (FormDALIDimChart form = new FormDALIDimChart(main))
            {
                double[][] points = Points(form);
                // The expected values follow the DALI logarithmic formula 10^((n−1)·3/253 − 1) %
                // for levels n = 1..254, so index i is level i+1. Level 1 gives 0.1 %, which is
                // lifted to the 1 % minimum. Level 170 gives about 10.09 %, which equals 10 when
                // rounded to 0 decimals. Level 254 gives 10^2 = 100.
                Assert.Equal(254, points.Length);
                Assert.Equal(1, points[0][1]);              // 0.1% raised to the minimum
                Assert.Equal(10, points[169][1], 0);       // level 170
                Assert.Equal(100, points[253][1], 6);      // level 254
            }
        }

        [Fact]
        public void DALIChart_LinearCurve()
        {
            MainForm main = NewMainForm();
            main.Profile.DALIdefaultType = 1;
            main.Profile.DimmingMinLevel = 1;
            using (FormDALIDimChart form = new FormDALIDimChart(main))
            {
                // Type 1 is linear, so level 127 of 254 is expected at 127/254·100 = 50 %.
                Assert.Equal(50, Points(form)[126][1], 6);  // level 127
            }
        }

        [Fact]
        public void CLMChart_PlotsTableAndHoldsLastBrightness()
        {
            MainForm main = NewMainForm();
            // Two table rows are given, and the expected curve adds a point at level 254 that
            // carries the last row's 120.
            main.CLMList.Items.Add(new ConstLumen(0, 90));
            main.CLMList.Items.Add(new ConstLumen(50, 120));
            using (FormCLMChart form = new FormCLMChart(main))
            {
                Assert.Equal(new[] { new double[] { 0, 90 }, new double[] { 50, 120 }, new double[] { 254, 120 } }, Points(form));
            }
        }

        [Fact]
        public void NTCChart_ResistanceModeCurveRunsBetweenTheLEDSensorKnees()
        {
            // With internal NTC derating off, the curve runs in resistance from NTCDerateMaxR 20
            // down to NTCDerateMinR 1. The LED knees are 7 kΩ start, 4 kΩ end and a 50 % floor,
            // with a 10 kΩ pull-up.
            MainForm main = NewMainForm();
            main.OTSelected.HasNTCDerating = true;
            main.OTSelected.NTCDerateMinR = 1;
            main.OTSelected.NTCDerateMaxR = 20;
            main.OTSelected.NTCDeratePullupR = 10;
            main.Profile.InternalNTCDerateEnabled = false;
            main.Profile.LEDDerateStartR = 7;
            main.Profile.LEDDerateEndR = 4;
            main.Profile.LEDDerateMinLevel = 50;
            using (FormNTC_Chart form = new FormNTC_Chart(main))
            {
                double[][] points = Points(form);
                // Above the start knee the output is full (20 → 100), and below the end knee it
                // sits at the floor (1 → 50).
                Assert.Equal(new double[] { 20, 100 }, points[0]);
                // Worked numbers for the next check: 7/17 = 0.4118 and 4/14 = 0.2857. Then (0.4118
                // − 0.3548) / (0.4118 − 0.2857) ≈ 0.4516, so the level is 100 − 0.4516·50 ≈ 77.42.
                Assert.Equal(new double[] { 1, 50 }, points[points.Length - 1]);
                // 5.5 kΩ: ratio 5.5/15.5 lies 45% of the way from 7/17 to 4/14.
                Assert.Equal(77.42, points.Single(p => p[0] == 5.5)[1], 2);
            }
        }

        /// <summary>
        /// The AstroDIM dialog for a new profile, as MainForm opens it.
        /// </summary>
        FormAstroDimConfig NewAstroDimConfig()
        {
            return new FormAstroDimConfig(NewMainForm().Profile, false, false, 10);
        }

        [Fact]
        public void AstroDimConfig_StartBelowTheLocationsSwitchOnIsRaisedToIt()
        {
            using (FormAstroDimConfig form = NewAstroDimConfig())
            {
                DateTimePicker start = Find<DateTimePicker>(form, "dimStartTime");
                Find<ComboBox>(form, "comboBoxLocations").SelectedItem = "Chicago, IL";
                // Chicago's earliest switch-on is 0.682 of a day, 16:22.
                Assert.Equal("16:22", start.Value.ToString("HH:mm"));

                // A start of 15:00, before switch-on, is pulled up to 16:22, while 16:30, after
                // it, is kept as set.
                start.Value = DateTime.Today.AddHours(15);
                Assert.Equal("16:22", start.Value.ToString("HH:mm"));
                start.Value = DateTime.Today.AddHours(16.5);
                Assert.Equal("16:30", start.Value.ToString("HH:mm"));
            }
        }

        /// <summary>
        /// These Xlib calls are used only by StackIndex and the stacking test, which open their own
        /// display connection.
        /// </summary>
        [DllImport("libX11")]
        static extern IntPtr XOpenDisplay(IntPtr name);

        [DllImport("libX11")]
        static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);

        [DllImport("libX11")]
        static extern int XCloseDisplay(IntPtr display);

        /// <summary>
        /// Where the control's outer X window stands among its siblings, 0 at the bottom of the
        /// stack. Under Mono, Handle is the inner (client) window.
        /// </summary>
        static int StackIndex(IntPtr display, Control control)
        {
            // Three XQueryTree calls climb up from the client window. The first yields its parent,
            // the outer window. The second yields the outer window's parent. The third lists that
            // parent's children, which Xlib returns in stacking order, bottom first. The outer
            // window's index in that list is its place among its siblings, or −1 if it is absent.
            IntPtr root, outer, parent, children;
            int count;
            XQueryTree(display, control.Handle, out root, out outer, out children, out count);
            XQueryTree(display, outer, out root, out parent, out children, out count);
            XQueryTree(display, parent, out root, out parent, out children, out count);
            IntPtr[] stack = new IntPtr[count];
            Marshal.Copy(children, stack, 0, count);
            return Array.IndexOf(stack, outer);
        }

        [Fact]
        public void AstroDimConfig_OkCancelAndResetAreAboveTheChartOnceShown()
        {
            using (FormAstroDimConfig form = NewAstroDimConfig())
            {
                int[] order = null;
                ShowModal(form, () =>
                {
                    // Queried while the dialog is shown, when its windows exist. The display is
                    // closed before form.Close so ShowModal can return.
                    IntPtr display = XOpenDisplay(IntPtr.Zero);
                    // Indexes are taken in the order chart, Reset, Cancel, OK. Equality with the
                    // sorted list means none is lower than the one before it, so the buttons are
                    // stacked above the chart.
                    order = new[] { "chart1", "reset_default", "Cancel", "OK" }.Select(n => StackIndex(display, Find<Control>(form, n))).ToArray();
                    XCloseDisplay(display);
                    form.Close();
                });
                Assert.Equal(order.OrderBy(i => i), order);
            }
        }

        [Fact]
        public void AstroDimConfig_SpinningTheHourKeepsTheMinute()
        {
            using (FormAstroDimConfig form = NewAstroDimConfig())
            {
                DateTimePicker start = Find<DateTimePicker>(form, "dimStartTime");
                Find<ComboBox>(form, "comboBoxLocations").SelectedItem = "Chicago, IL";
                // The up-down picker spins one field: the minute, then the hour.
                start.Value = start.Value.AddMinutes(1);
                // 16:22 plus one minute is 16:23, and plus one hour is 17:23.
                start.Value = start.Value.AddHours(1);
                Assert.Equal("17:23", start.Value.ToString("HH:mm"));
            }
        }

        [Fact]
        public void NAEDtoCI_ShowsThePicture()
        {
            using (FormNAEDtoCI form = new FormNAEDtoCI(NewMainForm()))
            {
                Assert.NotNull(Find<PictureBox>(form, "pictureBox").Image);
            }
        }

        [Fact]
        public void SensorConfig_OkWritesValuesAndMarksProfileModified()
        {
            MainForm main = NewMainForm();
            using (FormSensorDIMConfig form = new FormSensorDIMConfig(main, false))
            {
                Assert.True(ShowModal(form, () =>
                {
                    Find<TextBox>(form, "tboxOnLevel").Text = "90";
                    Find<TextBox>(form, "tboxOffLevel").Text = "20";
                    Find<TextBox>(form, "tboxInactiveHoldTime").Text = "600";
                    Find<TextBox>(form, "tboxSwitchOffTime").Text = "3600";
                    Find<CheckBox>(form, "checkBoxOutputOff").Checked = true;
                    Find<Button>(form, "OK").PerformClick();
                }));
            }
            OTConfigProfile p = main.Profile;
            // The two fade times are not touched in the dialog, so the expected 10 for both is
            // what the form leaves there. Reverse polarity stays false because its box is not
            // ticked.
            Assert.Equal(new[] { 90, 20, 10, 600, 10, 3600 }, new[] { p.SensorOnDimLevel, p.SensorOffDimLevel,
                p.SensorActiveFadeTime, p.SensorInactiveHoldTime, p.SensorInactiveFadeTime, p.SensorSwitchOffTime });
            Assert.True(p.UseSensorOutputOff);
            Assert.False(p.UseSensorReversePolarity);
            // OK must also flag the profile as modified.
            Assert.True(p.Modified);
        }

        [Fact]
        public void LumiConfig_OkWritesLuminaireDataSoItCountsAsConfigured()
        {
            MainForm main = NewMainForm();
            using (FormLumiDIMConfig form = new FormLumiDIMConfig(main, false))
            {
                Assert.True(ShowModal(form, () =>
                {
                    // This value exceeds the int range, so it is checked back as a ulong.
                    Find<TextBox>(form, "tboxGTIN").Text = "281474976710655";
                    Find<TextBox>(form, "tboxYear").Text = "24";
                    Find<TextBox>(form, "tboxWeek").Text = "17";
                    Find<TextBox>(form, "tboxLightOutput").Text = "12000";
                    // Index 3 of the light distribution combo is expected back as
                    // Lumi_Light_Dist_Type 3.
                    Find<ComboBox>(form, "comboBoxLightDistType").SelectedIndex = 3;
                    Find<TextBox>(form, "tboxColor").Text = "Grey";
                    Find<Button>(form, "OK").PerformClick();
                }));
            }
            OTConfigProfile p = main.Profile;
            Assert.Equal(281474976710655UL, p.Lumi_GTIN);
            Assert.Equal(12000, p.Lumi_Nom_Light_Output);
            Assert.Equal("Grey", p.Lumi_Color);
            // MainForm.isLumiDimConfigured's rule
            Assert.True(p.Lumi_Light_Dist_Type == 3 && p.Lumi_Week == 17 && p.Lumi_Year == 24);
            Assert.True(p.Modified);
        }

        [Fact]
        public void LumiConfig_ClosingUnconfiguredDataIsNotRefusedAndWritesNothing()
        {
            MainForm main = NewMainForm();
            using (FormLumiDIMConfig form = new FormLumiDIMConfig(main, false))
            {
                Assert.True(ShowModal(form, () =>
                {
                    // A GTIN is typed but OK is never pressed. ShowModal still reports true, and
                    // the profile keeps GTIN 0 and Modified false.
                    Find<TextBox>(form, "tboxGTIN").Text = "5";
                    form.Close();
                }));
            }
            Assert.Equal(0UL, main.Profile.Lumi_GTIN);
            Assert.False(main.Profile.Modified);
        }
    }
}
