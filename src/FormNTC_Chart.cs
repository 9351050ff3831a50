/*
 * Draws a chart of output level against the sensor reading: LED sensor resistance in kΩ, or driver
 * temperature in °C when the profile's internal NTC derating is on. The constructor picks the
 * window and chart titles for the mode, then calls UpdateNTCDerateChart once. That method reads
 * limits from the main form's selected device (OTSelected) and its Profile. It builds one line
 * series in order: a flat 100% run, an optional sloped run, then a flat run at the minimum level.
 * Double-clicking the chart hands it to Utility.ChartCopyToClipboard.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;

namespace OTProgramTool {
    public partial class FormNTC_Chart : Form {
        public FormNTC_Chart(MainForm formMain) {
            InitializeComponent();

            // Replaces the icon loaded from resources in InitializeComponent, so this window shows
            // the main form's icon.
            this.Icon = formMain.Icon;
            if (formMain.Profile.InternalNTCDerateEnabled) {
                this.Text = StringRes.Driver_Thermal_Protection;
                this.chart.Titles[0].Text = StringRes.Chart_NTCTempProtectTitle;
            }
            else {
                this.Text = StringRes.LED_EnableThermalProtect;
                this.chart.Titles[0].Text = StringRes.Chart_TempProtectTitle;
            }
            // Colours for the point labels that UpdateNTCDerateChart turns on for the corner
            // points.
            this.chart.Series[0].LabelBackColor = Color.Aqua;
            this.chart.Series[0].LabelBorderColor = Color.Navy;

            UpdateNTCDerateChart(formMain);
        }

        private void UpdateNTCDerateChart(MainForm formMain) {
            // Returning here leaves the series empty and the axis at the designer range of 0 to
            // 100.
            if (formMain.OTSelected == null) { return; }
            if (formMain.Profile == null) { return; }

            // Devices without NTC derating get no points at all.
            if (formMain.OTSelected.HasNTCDerating) {
                if (formMain.Profile.InternalNTCDerateEnabled) {
                    // The designer reverses the X axis for the resistance view, where points run
                    // from high to low resistance; temperature runs left to right. Example: a
                    // range of 0 to 150 gives an interval of 15.
                    this.chart.ChartAreas[0].AxisX.IsReversed = false;
                    this.chart.ChartAreas[0].AxisX.Minimum = formMain.OTSelected.InternalNTCDerateMinT;
                    this.chart.ChartAreas[0].AxisX.Maximum = formMain.OTSelected.InternalNTCDerateMaxT;
                    this.chart.ChartAreas[0].AxisX.Interval = (formMain.OTSelected.InternalNTCDerateMaxT - formMain.OTSelected.InternalNTCDerateMinT) / 10;

                    // Clears earlier points before adding new ones, so calling this again redraws
                    // rather than appends.
                    this.chart.Series[0].Points.Clear();
                    this.chart.Series[0].Points.AddXY(formMain.OTSelected.InternalNTCDerateMinT, 100);
                    this.chart.Series[0].Points.AddXY(formMain.Profile.InternalNTCDerateStartT, 100);
                    // The second point marks where derating starts; its label is the X value with
                    // a unit.
                    this.chart.Series[0].Points.Last().Label = this.chart.Series[0].Points.Last().XValue.ToString() + "°C";
                }
                else {
                    // The X axis stays reversed in this mode, so NTCDerateMaxR, the first point,
                    // is drawn at the left.
                    this.chart.ChartAreas[0].AxisX.Minimum = formMain.OTSelected.NTCDerateMinR;
                    this.chart.ChartAreas[0].AxisX.Maximum = formMain.OTSelected.NTCDerateMaxR;
                    this.chart.ChartAreas[0].AxisX.Interval = (formMain.OTSelected.NTCDerateMaxR - formMain.OTSelected.NTCDerateMinR) / 10;

                    this.chart.Series[0].Points.Clear();
                    this.chart.Series[0].Points.AddXY(formMain.OTSelected.NTCDerateMaxR, 100);
                    this.chart.Series[0].Points.AddXY(formMain.Profile.LEDDerateStartR, 100);
                    this.chart.Series[0].Points.Last().Label = this.chart.Series[0].Points.Last().XValue.ToString() + "kΩ";
                }
                // Applies to the start point in either mode.
                this.chart.Series[0].Points.Last().IsValueShownAsLabel = true;
                this.chart.Series[0].Points.Last().CustomProperties = "LabelStyle=Right";

                // Display driver temperature
                if (formMain.OTSelected.HasAstroDIM && ((formMain.Profile.InternalNTCDerateStartT - formMain.Profile.InternalNTCDerateEndT) > 1)) {
                    // The start, end and each sampled temperature go through the same expression,
                    // and Y is interpolated linearly on it. So t equal to the start gives 100, and
                    // t equal to the end gives InternalNTCDerateMinLevel.
                    double startVadc = 2277 + 33683.7 / formMain.Profile.InternalNTCDerateStartT;
                    double endVadc = 2277 + 33683.7 / formMain.Profile.InternalNTCDerateEndT;
                    // Samples from 25 down in steps of 0.1. Above the start the value stays at
                    // 100, and below the end it is clamped to the minimum level.
                    for (double t = 25; t > 0; t -= 0.1) {
                        double Y;
                        if (t > formMain.Profile.InternalNTCDerateStartT) {
                            Y = 100;
                        }
                        else if (t < formMain.Profile.InternalNTCDerateEndT) {
                            Y = formMain.Profile.InternalNTCDerateMinLevel;
                        }
                        else {
                            double tempVadc = 2277 + 33683.7 / t;
                            Y = 100 + ((tempVadc - startVadc) * (formMain.Profile.InternalNTCDerateMinLevel - 100) / (endVadc - startVadc));
                        }
                        this.chart.Series[0].Points.AddXY(t, Y);
                    }
                }
                // In resistance mode the output is linear in the pull-up divider ratio t/(t+R) of the
                // LED sensor's resistance. With R 10, start 20 and end 10, t = 15 gives a ratio of
                // 0.6, 40% of the way from 0.667 to 0.5, so a minimum of 50 gives 80.
                if (!formMain.OTSelected.HasSensorDIM && !formMain.Profile.InternalNTCDerateEnabled && formMain.Profile.LEDDerateStartR - formMain.Profile.LEDDerateEndR > 1) {
                    double X1 = formMain.Profile.LEDDerateStartR /
                        (formMain.Profile.LEDDerateStartR + formMain.OTSelected.NTCDeratePullupR);
                    double X2 = formMain.Profile.LEDDerateEndR /
                        (formMain.Profile.LEDDerateEndR + formMain.OTSelected.NTCDeratePullupR);
                    // With start 20 and end 10 this adds 20 points, from 20 down to 10.5; the end
                    // point itself is added below.
                    for (double t = formMain.Profile.LEDDerateStartR; t > formMain.Profile.LEDDerateEndR; t -= 0.5) {
                        double X = t / (t + formMain.OTSelected.NTCDeratePullupR);
                        double Y = 100 + (X - X1) / (X2 - X1) * (formMain.Profile.LEDDerateMinLevel - 100);
                        this.chart.Series[0].Points.AddXY(t, Y);
                    }
                }

                // Closes the line with the end corner at the minimum level, then runs flat to the
                // far edge of the axis.
                if (formMain.Profile.InternalNTCDerateEnabled) {
                    this.chart.Series[0].Points.AddXY(formMain.Profile.InternalNTCDerateEndT, formMain.Profile.InternalNTCDerateMinLevel);
                    this.chart.Series[0].Points.Last().Label = this.chart.Series[0].Points.Last().XValue.ToString() + "°C";
                    this.chart.Series[0].Points.AddXY(formMain.OTSelected.InternalNTCDerateMaxT, formMain.Profile.InternalNTCDerateMinLevel);
                }
                else {
                    this.chart.Series[0].Points.AddXY(formMain.Profile.LEDDerateEndR, formMain.Profile.LEDDerateMinLevel);
                    this.chart.Series[0].Points.Last().Label = this.chart.Series[0].Points.Last().XValue.ToString() + "kΩ";
                    this.chart.Series[0].Points.AddXY(formMain.OTSelected.NTCDerateMinR, formMain.Profile.LEDDerateMinLevel);
                }
                // Count − 2 is the end corner just added, because the flat edge point follows it.
                this.chart.Series[0].Points[this.chart.Series[0].Points.Count - 2].IsValueShownAsLabel = true;
                this.chart.Series[0].Points[this.chart.Series[0].Points.Count - 2].CustomProperties = "LabelStyle=Left";

                this.chart.Series[0].Points.Last().IsValueShownAsLabel = true;
                // The edge point shows the minimum level as a percentage in place of its X value.
                this.chart.Series[0].Points.Last().Label = this.chart.Series[0].Points.Last().YValues[0].ToString() + "%";
                this.chart.Series[0].Points.Last().CustomProperties = "LabelStyle=TopLeft";
            }
        }

        /// <summary>
        /// Double-clicking the chart copies it through the shared utility.
        /// </summary>
        private void chartNTCDerate_DoubleClick(object sender, EventArgs e) {
            Utility.ChartCopyToClipboard(this.chart);
        }

    }
}
