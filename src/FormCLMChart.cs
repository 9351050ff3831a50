using System;
using System.Linq;
using System.Windows.Forms;

namespace OTProgramTool
{
    public partial class FormCLMChart : Form
    {
        /// <summary>
        /// Plots the constant lumen table: brightness against kHours, one point per entry, and
        /// the last brightness held out to the largest kHours.
        /// </summary>
        public FormCLMChart(MainForm formMain)
        {
            InitializeComponent();

            this.Icon = formMain.Icon;

            this.chart.Series[0].Points.Clear();
            foreach (ConstLumen item in formMain.CLMList.Items)
            {
                this.chart.Series[0].Points.AddXY(item.kHours, item.Percent);
            }
            if (formMain.CLMList.Items.Count > 0)
            {
                this.chart.Series[0].Points.AddXY(OTConfigProfile.ConstLumenMaxkHours, formMain.CLMList.Items.Last().Percent);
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
