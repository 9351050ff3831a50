using System;
using System.Windows.Forms;

namespace OTProgramTool
{
    public partial class FormSensorDIMConfig : Form
    {
        OTConfigProfile Profile;

        /// <summary>
        /// Edits the profile's sensor dimming values; OK writes them back and marks the profile
        /// modified. driverChanged needs nothing here: a driver change has already reset these
        /// values to the model's defaults (OTConfigProfile.InitProfile).
        /// </summary>
        public FormSensorDIMConfig(MainForm formMain, bool driverChanged)
        {
            InitializeComponent();

            this.Icon = formMain.Icon;
            this.Profile = formMain.Profile;

            tboxOnLevel.Text = Profile.SensorOnDimLevel.ToString();
            tboxOffLevel.Text = Profile.SensorOffDimLevel.ToString();
            tboxActiveFadeTime.Text = Profile.SensorActiveFadeTime.ToString();
            tboxInactiveHoldTime.Text = Profile.SensorInactiveHoldTime.ToString();
            tboxInactiveFadeTime.Text = Profile.SensorInactiveFadeTime.ToString();
            tboxSwitchOffTime.Text = Profile.SensorSwitchOffTime.ToString();
            checkBoxReversePolarity.Checked = Profile.UseSensorReversePolarity;
            checkBoxOutputOff.Checked = Profile.UseSensorOutputOff;

            // The driver takes the levels and fade times as bytes, the hold and switch-off times
            // as words (MainForm.ProgramDriver.cs).
            NumberBox numBoxLevel = new NumberBox
            {
                Min = 0,
                Max = 100,
                Delta = 1,
                DeltaCtrl = 10,
                Suffix = "",
                MaxLength = 3
            };
            // Both dimming levels share one NumberBox, so they keep the same 0 to 100 limits; give
            // one its own box before changing its range.
            numBoxLevel.LinkToTextBox(tboxOnLevel);
            numBoxLevel.LinkToTextBox(tboxOffLevel);

            NumberBox numBoxFadeTime = new NumberBox
            {
                Min = 0,
                Max = 255,
                Delta = 1,
                DeltaCtrl = 10,
                Suffix = "",
                MaxLength = 3
            };
            // Both fade times share the byte range 0 to 255; a wider range would no longer fit the
            // byte the driver takes.
            numBoxFadeTime.LinkToTextBox(tboxActiveFadeTime);
            numBoxFadeTime.LinkToTextBox(tboxInactiveFadeTime);

            NumberBox numBoxTime = new NumberBox
            {
                Min = 0,
                Max = 65535,
                Delta = 1,
                DeltaCtrl = 10,
                Suffix = "",
                MaxLength = 5
            };
            // Hold and switch-off times share the word range 0 to 65535, five digits at most,
            // hence MaxLength 5.
            numBoxTime.LinkToTextBox(tboxInactiveHoldTime);
            numBoxTime.LinkToTextBox(tboxSwitchOffTime);
        }

        void OK_Click(object sender, EventArgs e)
        {
            // Only OK writes back; closing the form any other way leaves the profile as it was.
            Profile.SensorOnDimLevel = Convert.ToInt32(tboxOnLevel.Text);
            Profile.SensorOffDimLevel = Convert.ToInt32(tboxOffLevel.Text);
            Profile.SensorActiveFadeTime = Convert.ToInt32(tboxActiveFadeTime.Text);
            Profile.SensorInactiveHoldTime = Convert.ToInt32(tboxInactiveHoldTime.Text);
            Profile.SensorInactiveFadeTime = Convert.ToInt32(tboxInactiveFadeTime.Text);
            Profile.SensorSwitchOffTime = Convert.ToInt32(tboxSwitchOffTime.Text);
            Profile.UseSensorReversePolarity = checkBoxReversePolarity.Checked;
            Profile.UseSensorOutputOff = checkBoxOutputOff.Checked;
            // Set on every OK, even when no value changed.
            Profile.Modified = true;
            this.Close();
        }
    }
}
