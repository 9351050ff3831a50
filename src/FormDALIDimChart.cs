using System;
using System.Windows.Forms;

namespace OTProgramTool
{
    public partial class FormDALIDimChart : Form
    {
        /// <summary>
        /// Plots output level against the DALI arc power level 1..254 on the curve the profile's
        /// DALI type selects (1 linear, otherwise logarithmic). Levels whose curve value lies
        /// below the profile's minimum level give the minimum level.
        /// </summary>
        public FormDALIDimChart(MainForm formMain)
        {
            InitializeComponent();

            this.Icon = formMain.Icon;

            bool linear = (formMain.Profile.DALIdefaultType == 1);
            if (!linear)
            {
                this.chart.Titles[0].Text = StringRes.Logarithmic;
            }

            this.chart.Series[0].Points.Clear();
            for (int n = 1; n <= 254; n++)
            {
                // The logarithmic curve gives 0.1% at level 1 and 100% at level 254.
                double level = linear ? n * 100.0 / 254 : Math.Pow(10, (n - 1) / (253.0 / 3) - 1);
                this.chart.Series[0].Points.AddXY(n, Math.Max(level, formMain.Profile.DimmingMinLevel));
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
