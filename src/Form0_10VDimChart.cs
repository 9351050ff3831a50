using System;
using System.Windows.Forms;

namespace OTProgramTool
{
    public partial class Form0_10VDimChart : Form
    {
        /// <summary>
        /// Plots output level against the 0-10V control voltage: the profile's minimum level up
        /// to the model's first knee, a straight rise to 100% at the second, then flat to the end.
        /// </summary>
        public Form0_10VDimChart(MainForm formMain)
        {
            InitializeComponent();

            this.Icon = formMain.Icon;

            double[] curveX = formMain.OTSelected.Dimming0_10VCurveX;
            if (curveX == null) { return; }

            // Same shape as MainForm's DimmingCurveX/DimmingCurveY, with the minimum level in
            // place of the 1%.
            double[] curveY = { formMain.Profile.DimmingMinLevel, formMain.Profile.DimmingMinLevel, 100, 100 };
            this.chart.Series[0].Points.Clear();
            for (int i = 0; i < curveY.Length; i++)
            {
                this.chart.Series[0].Points.AddXY(curveX[i], curveY[i]);
            }
        }

        /// <summary>
        /// Double-click copies the chart image to the clipboard.
        /// </summary>
        private void chart_DoubleClick(object sender, EventArgs e)
        {
            Utility.ChartCopyToClipboard(this.chart);
        }
    }
}
