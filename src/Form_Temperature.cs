using System;
using System.Windows.Forms;

namespace OTProgramTool
{
    public partial class Form_Temperature : Form
    {
        MainForm formMain;
        bool connected;

        /// <summary>
        /// Created once by MainForm and shown modally from Diagnostics > Temperature; closing only
        /// hides it.
        /// </summary>
        public Form_Temperature(MainForm form)
        {
            InitializeComponent();

            formMain = form;
            this.Text = StringRes.Menu_Temperature;
            btnClose.Text = StringRes.Close;
        }

        /// <summary>
        /// MainForm reports whether a driver with temperature logs is connected.
        /// </summary>
        public void setConnected(bool isConnected)
        {
            connected = isConnected;
            if (Visible)
                ShowTemperatures();
        }

        private void Form_Temperature_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
                ShowTemperatures();
        }

        /// <summary>
        /// Reads the driver's three temperature logs; without a driver they show "-".
        /// </summary>
        private void ShowTemperatures()
        {
            Label[] labels = { labelLog1Value, labelLog2Value, labelLog3Value };
            int[] addresses = { formMain.OTSelected.TempAddressLog1, formMain.OTSelected.TempAddressLog2, formMain.OTSelected.TempAddressLog3 };

            labelStatus.Text = connected ? StringRes.Status_DriverReady : StringRes.Status_DriverNotDetected;
            // The background status search must finish before the port is used for the reads.
            if (connected)
                formMain.comPort.CheckOTStatusThenStop();
            for (int i = 0; i < labels.Length; i++)
            {
                byte value;
                if (connected && addresses[i] != -1 && formMain.comPort.GetByte(addresses[i], out value))
                    labels[i].Text = value.ToString();
                else
                    labels[i].Text = "-";
            }
        }
    }
}
