using System;
using System.Windows.Forms;

namespace OTProgramTool
{
    public partial class Form_PO : Form
    {
        /// <summary>
        /// Asked before auto programming in PO interruption mode; the entries go into the settings
        /// for the labels and the cloud records.
        /// </summary>
        public Form_PO()
        {
            InitializeComponent();

            btnOK.Text = StringRes.OK;
            btnCancel.Text = StringRes.Cancel;
            tboxPO.Text = Properties.Settings.Default.POInfo;
            tboxFixture.Text = Properties.Settings.Default.FixtureInfo;
        }

        private void Form_PO_FormClosing(object sender, FormClosingEventArgs e)
        {
            // MainForm cancels the run when POInfo is empty, so closing without OK clears it.
            if (DialogResult == DialogResult.OK)
            {
                Properties.Settings.Default.POInfo = tboxPO.Text.Trim();
                Properties.Settings.Default.FixtureInfo = tboxFixture.Text.Trim();
            }
            else
            {
                Properties.Settings.Default.POInfo = "";
            }
        }
    }
}
