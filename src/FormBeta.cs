using System;
using System.Windows.Forms;

namespace OTProgramTool
{
    public partial class FormBeta : Form
    {
        /// <summary>
        /// Notice shown at start-up when the program talks to the development cloud.
        /// </summary>
        public FormBeta()
        {
            InitializeComponent();

            btnOK.Text = StringRes.OK;
        }
    }
}
