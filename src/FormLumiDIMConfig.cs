using System;
using System.Windows.Forms;

namespace OTProgramTool
{
    public partial class FormLumiDIMConfig : Form
    {
        OTConfigProfile Profile;

        /// <summary>
        /// Edits the luminaire data the profile writes to the driver; OK writes it back and marks
        /// the profile modified. It belongs to the luminaire, so a driver change (driverChanged)
        /// keeps it.
        /// </summary>
        public FormLumiDIMConfig(MainForm formMain, bool driverChanged)
        {
            InitializeComponent();

            this.Icon = formMain.Icon;
            this.Profile = formMain.Profile;

            tboxGTIN.Text = Profile.Lumi_GTIN.ToString();
            tboxID.Text = Profile.Lumi_ID.ToString();
            tboxYear.Text = Profile.Lumi_Year.ToString();
            tboxWeek.Text = Profile.Lumi_Week.ToString();
            tboxInputPower.Text = Profile.Lumi_Input_Power.ToString();
            tboxMinDimLevel.Text = Profile.Lumi_Min_Dim_Level.ToString();
            tboxMinVoltage.Text = Profile.Lumi_Min_Voltage.ToString();
            tboxMaxVoltage.Text = Profile.Lumi_Max_Voltage.ToString();
            tboxLightOutput.Text = Profile.Lumi_Nom_Light_Output.ToString();
            tboxColorIndex.Text = Profile.Lumi_Color_Index.ToString();
            tboxColorTemprature.Text = Profile.Lumi_Color_Temprature.ToString();
            // A type past the list (255 from an unwritten driver) shows no selection, and OK
            // writes it back unchanged as (byte)-1.
            comboBoxLightDistType.SelectedIndex = (Profile.Lumi_Light_Dist_Type < comboBoxLightDistType.Items.Count) ? Profile.Lumi_Light_Dist_Type : -1;
            tboxColor.Text = Profile.Lumi_Color;
            tboxAddInfo.Text = Profile.Lumi_Add_Info;

            // Ranges are the sizes the driver takes the values in (MainForm.ProgramDriver.cs): GTIN 6 bytes,
            // ID 8, light output 3, year, week and CRI 1 (and the profile's -1 for "not set"), the
            // rest 2. A box out of range keeps the dialog from closing, so every value the profile
            // or the driver can hold passes.
            NumberBox numBoxGTIN = new NumberBox
            {
                Min = 0,
                Max = 0,
                LongMax = 0xFFFFFFFFFFFF,
                Suffix = "",
                MaxLength = 15
            };
            numBoxGTIN.LinkToTextBox(tboxGTIN);

            NumberBox numBoxID = new NumberBox
            {
                Min = 0,
                Max = 0,
                LongMax = ulong.MaxValue,
                Suffix = "",
                MaxLength = 20
            };
            numBoxID.LinkToTextBox(tboxID);

            NumberBox numBoxByte = new NumberBox
            {
                Min = -1,
                Max = 255,
                Delta = 1,
                DeltaCtrl = 10,
                Suffix = "",
                MaxLength = 3
            };
            numBoxByte.LinkToTextBox(tboxYear);
            numBoxByte.LinkToTextBox(tboxWeek);
            numBoxByte.LinkToTextBox(tboxColorIndex);

            NumberBox numBoxWord = new NumberBox
            {
                Min = 0,
                Max = 65535,
                Delta = 1,
                DeltaCtrl = 10,
                Suffix = "",
                MaxLength = 5
            };
            numBoxWord.LinkToTextBox(tboxInputPower);
            numBoxWord.LinkToTextBox(tboxMinDimLevel);
            numBoxWord.LinkToTextBox(tboxMinVoltage);
            numBoxWord.LinkToTextBox(tboxMaxVoltage);
            numBoxWord.LinkToTextBox(tboxColorTemprature);

            NumberBox numBoxOutput = new NumberBox
            {
                Min = 0,
                Max = 0xFFFFFF,
                Delta = 1,
                DeltaCtrl = 100,
                Suffix = "",
                MaxLength = 8
            };
            numBoxOutput.LinkToTextBox(tboxLightOutput);
        }

        void OK_Click(object sender, EventArgs e)
        {
            Profile.Lumi_GTIN = Convert.ToUInt64(tboxGTIN.Text);
            Profile.Lumi_ID = Convert.ToUInt64(tboxID.Text);
            Profile.Lumi_Year = Convert.ToInt32(tboxYear.Text);
            Profile.Lumi_Week = Convert.ToInt32(tboxWeek.Text);
            Profile.Lumi_Input_Power = Convert.ToInt32(tboxInputPower.Text);
            Profile.Lumi_Min_Dim_Level = Convert.ToInt32(tboxMinDimLevel.Text);
            Profile.Lumi_Min_Voltage = Convert.ToInt32(tboxMinVoltage.Text);
            Profile.Lumi_Max_Voltage = Convert.ToInt32(tboxMaxVoltage.Text);
            Profile.Lumi_Nom_Light_Output = Convert.ToInt32(tboxLightOutput.Text);
            Profile.Lumi_Color_Index = Convert.ToInt32(tboxColorIndex.Text);
            Profile.Lumi_Color_Temprature = Convert.ToInt32(tboxColorTemprature.Text);
            Profile.Lumi_Light_Dist_Type = (byte)comboBoxLightDistType.SelectedIndex;
            Profile.Lumi_Color = tboxColor.Text;
            Profile.Lumi_Add_Info = tboxAddInfo.Text;
            Profile.Modified = true;
            this.Close();
        }
    }
}
