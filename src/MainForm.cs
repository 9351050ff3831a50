/*
 * Builds the main window of a driver programming tool: the constructor loads settings, the model
 * list and custom part numbers, binds range-checked number boxes to text boxes, and starts the
 * background work. A 200 ms UI timer polls the ComPort for status, updates the status bar and
 * passes status codes to the auto-programming routine while auto programming is on. Timers and
 * startup threads run the cloud status check and cloud backup off the UI thread. An optional local
 * web server lets another process select a model, start programming or read status, each request
 * marshalled onto the UI thread with Invoke. Closing the form or switching models first asks
 * whether to save the current profile, and either step can be cancelled.
 */
using OTProgramTool.beans;
using OTProgramTool.utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace OTProgramTool
{
    public partial class MainForm : Form
    {
        #region fields

        string minor_version = "";

        public string pre_profile_name = "";

        public bool driverSettingsAreValid = true;
        /// <summary>
        /// Four-point piecewise curve paired index by index with DimmingCurveY: the level stays at
        /// 1 from 0 to 2, climbs to 100 at 8 and stays there to 10.
        /// </summary>
        double[] DimmingCurveX = new double[] { 0.0, 2.0, 8.0, 10.0 }; //xScaler2
        double[] DimmingCurveY = new double[] { 1.00, 1.00, 100.0, 100.0 };//y data
        /// <summary>
        /// X values run downward (100 to 0.1) and pair with TempProtetCurveY: the level holds at
        /// 100 from 100 to 40, falls to 20 at 30 and stays there down to 0.1.
        /// </summary>
        double[] TempProtetCurveX = new double[] { 100, 40, 30, 0.1 }; //xScaler1
        double[] TempProtetCurveY = new double[] { 100, 100, 20, 20 };//y data
        private ToolTip toolTip = new ToolTip();
        /// <summary> Database of constant lumen from version 2.0.8</summary>
        public ConstLumenList CLMList = new ConstLumenList();
        /// <summary>
        /// Holds one radio button per Vaux choice, filled by the constructor loop, so
        /// OTConfigProfile.VauxMaxSelection can be at most 3 or that loop writes past the end.
        /// </summary>
        RadioButton[] VauxButtons = new RadioButton[4];
        /// <summary>
        /// Starts as Waiting, the same code timerDetect_Tick treats as "no status yet".
        /// </summary>
        public int lastOTStatus = (int)ComPort.OTStatus.Waiting;
        private bool AllowCancelSaveProfile = true;
        public string OTCustomPartFileName = "";
        /// <summary>
        /// Starts as (-1, -1), a pair of indexes that names no combo box entry.
        /// </summary>
        public Tuple<int, int> LastModelSwitch = new Tuple<int, int>(-1, -1);

        private Dictionary<string, string> programming_options = new Dictionary<string, string>();
        private string read_ot_error_reason = "";

        // electricify conditions
        List<int> gen15 = new List<int>();
        List<int> gen1 = new List<int>();

        // Tooltip locations on sliders.
        private ToolTip toolTipHex1 = new ToolTip();
        private ToolTip toolTipHex2 = new ToolTip();
        private ToolTip toolTipHex3 = new ToolTip();
        private ToolTip toolTipHexShortAddress = new ToolTip();
        ToolTip tpError = new ToolTip();


        OTProgramTool.beans.OTdata otData = new OTProgramTool.beans.OTdata();

        /// <summary>
        /// Plain relative names are resolved against the working directory when passed to
        /// File.Exists or the loaders below; only the custom part file is also looked up in the
        /// user's documents folder.
        /// </summary>
        public const string Str_OTConfigFileName = "OTConfig.otconfig";
        public const string Str_OTCustomPartFileName = "OTCustomPart.otconfig";
        public const string Str_OTProductionModeFileName = "ProductionMode.otconfig";
        public const string Str_ManualFileName = "OTProgramTool_Manual.pdf";

        public OTModel OTSelected;
        public OTConfigProfile Profile;
        public ProgramSettings Settings;
        public OTModelList OTList;
        public OTCustomPartList OTPartList;
        public OTCustomPart OTSelectedPartList;
        public bool UsingCustomPartNumbers = false;
        public bool ProductionMode = false;
        public bool profile_window_is_open = false;
        public ComPort comPort;
        public System.Windows.Forms.Timer timerDetect;
        public System.Windows.Forms.Timer timerOnlineCheck;
        public Form_Temperature formTemp;
        public FormAutoProgram formAutoProgram;
        public FormScanBarcode formScanBarcode;
        public ComboBoxChanging cbbcOTModels;
        public bool IsAutoProgramming = false;
        public bool AutoProgErrorDisconnected = false;
        public bool ComboxConnected = false;
        public bool OTConnected = false;
        public bool webapi_initiate_call = false;
        public bool driver_changed = false;
        public bool astro_config_change = false;
        public bool program_warning_1 = false;
        public bool programNotifyStdDim = false;
        /// <summary>
        /// Starts as NotConnected; timerDetect_Tick reads it to avoid starting a second run while
        /// one is InProgress.
        /// </summary>
        private AutoProgState autoProgState = AutoProgState.NotConnected;
        public int AutoProgSuccessCounter = 0;
        public int AutoProgErrorCounter = 0;
        private DimOptions last_dimming_option = DimOptions.Unknown;
        public string DefaultUserFolderName = "";

        private NumberBox numboxNTCStartR, numboxNTCEndR, numboxNTCMinLevel;
        private NumberBox numboxInternalNTCStartT, numboxInternalNTCEndT, numboxInternalNTCMinLevel;
        private NumberBox numboxCustomSetCurrent, numboxSetCurrentCh1, numboxSetCurrentCh2, numboxSetVoltageCh1, numboxSetVoltageCh2;
        private NumberBox numboxCCT, numboxCurrentWW, numboxCurrentCW, numboxVoltageCLE_WW, numboxVoltageCLE_CW;
        private NumberBox numboxDimMinLevel, numboxEndOfLifekHours, numBoxDALIValue, numBoxTWmaxLumens, numBoxTWnumBoards;
        private NumberBox numboxCustomSetEMCurrent, numboxCustomSetEMVoltage;
        string webapi_programming_status = "";

        LEDboardDetails selected_board = new LEDboardDetails();
        LEDboardList led_board_list_obj = new LEDboardList();

        TextBox[] CCT_CLE = new TextBox[6];
        TextBox[] CurrentWW_CLE = new TextBox[6];
        TextBox[] CurrentCW_CLE = new TextBox[6];

        #endregion

        #region Init

        public MainForm()
        {

            Properties.Settings.Default.cloudEnv = "prd";
            if (Properties.Settings.Default.cloudEnv == "dev")
            {
                using (FormBeta beta_form = new FormBeta())
                {
                    beta_form.ShowDialog();
                }
            }

            // Production mode is switched on just by the presence of this file in the working
            // directory; its contents are never read here.
            if (File.Exists(Str_OTProductionModeFileName))
            {
                ProductionMode = true;
            }
            InitializeComponent();
            // Only non-Windows runtimes get the manual scaling below; on Windows the layout is
            // left to normal auto-scaling.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                // Mono scales the controls from the designed 12x25 font but not these sizes, which
                // Windows scales with them. It also recreates the window when ShowInTaskbar changes
                // once shown (MainForm_Shown) and leaves the first child windows behind.
                SizeF factor = new SizeF(CurrentAutoScaleDimensions.Width / 12F, CurrentAutoScaleDimensions.Height / 25F);
                // Example: if the current font measures 24x50 against the designed 12x25, the
                // factor is 2x2, so every feature row height and status strip item height doubles.
                foreach (RowStyle row in tableLayoutPanelFeatures.RowStyles) { row.Height *= factor.Height; }
                foreach (ToolStripItem item in statusStripMain.Items) { item.Height = (int)(item.Height * factor.Height); }
                tableLayoutPanel1.MinimumSize = new Size((int)(tableLayoutPanel1.MinimumSize.Width * factor.Width), 0);
                MinimumSize = new Size((int)(MinimumSize.Width * factor.Width), (int)(MinimumSize.Height * factor.Height));
                ShowInTaskbar = true;
            }
            InitializeCharts();
            debugToolStripMenuItem.Visible = false;

            gen15.Add(3030);
            gen15.Add(3031);
            gen15.Add(3033);
            gen15.Add(3034);
            gen15.Add(3050);
            gen15.Add(3051);
            gen15.Add(3053);
            gen15.Add(3054);
            gen15.Add(3055);
            gen15.Add(3056);
            gen15.Add(3058);
            gen15.Add(3059);
            gen15.Add(3020);
            gen15.Add(3021);
            gen15.Add(3022);
            gen15.Add(3023);

            gen1.Add(30);
            gen1.Add(31);
            gen1.Add(33);
            gen1.Add(50);
            gen1.Add(51);
            gen1.Add(53);
            gen1.Add(55);
            gen1.Add(56);
            gen1.Add(58);

            formTemp = new Form_Temperature(this);

            //Call the new instance
            Settings = new ProgramSettings();
            //Load from config file, if it exists
            Settings.Load();
            ckboxCustomSetCurrent.Checked = Settings.UseCustomSetCurrent;

            toolStripMenuItemUS.Image = imageListFlags.Images[(int)Flags.US];
            toolStripMenuItemMexico.Image = imageListFlags.Images[(int)Flags.Mexico];
            // An empty language setting means none was saved yet: a current culture such as
            // "es-AR" picks Spanish (Mexico), anything else picks English (US).
            if (Settings.Language == "")
            {
                if (System.Threading.Thread.CurrentThread.CurrentCulture.Name.StartsWith("es-"))
                    Settings.Language = "es-MX";
                else
                    Settings.Language = "en-US";
            }
            // Applying the language goes through the same handler as clicking a flag menu item, so
            // startup and a later user choice set up the UI the same way.
            switch (Settings.Language)
            {
                case "es-MX":
                    ToolStripMenuItemFlags_Click(toolStripMenuItemMexico, new EventArgs());
                    break;
                default:
                    ToolStripMenuItemFlags_Click(toolStripMenuItemUS, new EventArgs());
                    break;
            }

            //Color statusStripMain backcolor
            statusStripMain.BackColor = Color.FromArgb(184, 209, 248);

            // Centres the auto-program button in the form width, for example (800 - 200) / 2 =
            // 300, then puts Barcode to its left and Read to its right, each with a 50 px gap.
            btnAutoProgram.Left = (this.Width - btnAutoProgram.Width) / 2;
            btnBarcode.Left = btnAutoProgram.Left - btnBarcode.Width - 50;
            btnRead.Left = btnAutoProgram.Left + btnAutoProgram.Width + 50;

            SetToolTips();



            // Create and fill Vaux RadioButtons
            for (int i = 0; i <= OTConfigProfile.VauxMaxSelection; i++)
            {
                // The loop bound is inclusive, so it makes VauxMaxSelection + 1 buttons, laid out
                // 95 px apart (Left 9, 104, 199, 294 for four); the Tag carries the index that
                // rbtnVaux_CheckedChanged can read back.
                RadioButton radVaux = new RadioButton();
                radVaux.Parent = panelVaux;
                radVaux.Top = 11;
                radVaux.Left = 9 + 95 * i;
                radVaux.Text = "??V";
                radVaux.AutoSize = true;
                radVaux.AutoCheck = true;
                radVaux.Tag = i;
                radVaux.CheckedChanged += rbtnVaux_CheckedChanged;
                VauxButtons[i] = radVaux;
            }

            // Wrapping the combo box adds a cancellable Changing event ahead of Changed, which
            // cbbcOTModels_SelectedIndex_Changing uses to let the user keep the current model.
            cbbcOTModels = new ComboBoxChanging(cbboxOTModels);
            cbbcOTModels.SelectedIndex_Changed += cbboxOTModels_SelectedIndexChanged;
            cbbcOTModels.SelectedIndex_Changing += cbbcOTModels_SelectedIndex_Changing;

            //numberbox for NTC deratings
            numboxNTCStartR = new NumberBox
            {
                Min = 0,
                Max = 100,
                Delta = 1,
                DeltaCtrl = 10,
                Suffix = "",
                MaxLength = 5,
                DigitsOfPrecision = 2,
                IntegerOnly = false
            };
            numboxNTCStartR.NumberValidated += NTCDerateTextBox_Validated;
            numboxNTCStartR.LinkToTextBox(tboxResistanceStart);

            numboxNTCEndR = new NumberBox
            {
                Min = 1,
                Max = 100,
                Delta = 1,
                DeltaCtrl = 10,
                Suffix = "",
                MaxLength = 5,
                DigitsOfPrecision = 2,
                IntegerOnly = false
            };
            numboxNTCEndR.NumberValidated += NTCDerateTextBox_Validated;
            numboxNTCEndR.LinkToTextBox(tboxResistanceEnd);

            numboxNTCMinLevel = new NumberBox
            {
                Min = 0,
                Max = 99,
                Delta = 1,
                DeltaCtrl = 10,
                Suffix = "",
                MaxLength = 2
            };
            numboxNTCMinLevel.NumberValidated += NTCDerateTextBox_Validated;
            numboxNTCMinLevel.LinkToTextBox(tboxLEDDerateMinLevel);

            //internal temperature deratings
            numboxInternalNTCStartT = new NumberBox
            {
                Min = 55,
                Max = 95,
                Delta = 1,
                DeltaCtrl = 10,
                Suffix = "",
                MaxLength = 2
            };
            numboxInternalNTCStartT.NumberValidated += InternalNTCDerateTextBox_Validated;
            numboxInternalNTCStartT.LinkToTextBox(tboxInternalNTCStartT);

            numboxInternalNTCEndT = new NumberBox
            {
                Min = 60,
                Max = 100,
                Delta = 1,
                DeltaCtrl = 10,
                Suffix = "",
                MaxLength = 3
            };
            numboxInternalNTCEndT.NumberValidated += InternalNTCDerateTextBox_Validated;
            numboxInternalNTCEndT.LinkToTextBox(tboxInternalNTCEndT);

            numboxInternalNTCMinLevel = new NumberBox
            {
                Min = 10,
                Max = 75,
                Delta = 1,
                DeltaCtrl = 10,
                Suffix = "",
                MaxLength = 2
            };
            numboxInternalNTCMinLevel.NumberValidated += InternalNTCDerateTextBox_Validated;
            numboxInternalNTCMinLevel.LinkToTextBox(tboxNTCDerateMinLevel);

            //numberbox for set current
            numboxCustomSetCurrent = new NumberBox
            {
                Min = 10,
                Max = 100,
                Delta = 1,
                DeltaCtrl = 10,
                Suffix = ""
            };
            numboxCustomSetCurrent.NumberValidated += tboxCustomSetCurrent_Validated;
            numboxCustomSetCurrent.LinkToTextBox(tboxCustomSetCurrent);

            numboxSetCurrentCh1 = new NumberBox
            {
                Min = 10,
                Max = 100,
                Delta = 1,
                DeltaCtrl = 10,
                Suffix = ""
            };
            numboxSetCurrentCh1.NumberValidated += tboxSetCurrentCh1_Validated;
            numboxSetCurrentCh1.LinkToTextBox(tboxSetCurrentCh1);

            numboxSetCurrentCh2 = new NumberBox
            {
                Min = 10,
                Max = 100,
                Delta = 1,
                DeltaCtrl = 10,
                Suffix = ""
            };
            numboxSetCurrentCh2.NumberValidated += tboxSetCurrentCh2_Validated;
            numboxSetCurrentCh2.LinkToTextBox(tboxSetCurrentCh2);

            numboxSetVoltageCh1 = new NumberBox
            {
                Min = 10,
                Max = 100,
                Delta = 1,
                DeltaCtrl = 10,
                Suffix = ""
            };
            numboxSetVoltageCh1.NumberValidated += tboxSetVoltageCh1_Validated;
            numboxSetVoltageCh1.LinkToTextBox(tboxSetVoltageCh1);

            numboxSetVoltageCh2 = new NumberBox
            {
                Min = 10,
                Max = 100,
                Delta = 1,
                DeltaCtrl = 10,
                Suffix = ""
            };
            numboxSetVoltageCh2.NumberValidated += tboxSetVoltageCh2_Validated;
            numboxSetVoltageCh2.LinkToTextBox(tboxSetVoltageCh2);

            // One NumberBox serves all six CCT text boxes, so every row shares the 2700 to 6500
            // range and the single CLE_Validated handler; the warm and cool current boxes below
            // follow the same pattern with 0 to 1400.
            numboxCCT = new NumberBox
            {
                Min = 2700,
                Max = 6500,
                Delta = 1,
                DeltaCtrl = 10,
                Suffix = ""
            };
            numboxCCT.NumberValidated += CLE_Validated;
            numboxCCT.LinkToTextBox(tboxCCT1);
            numboxCCT.LinkToTextBox(tboxCCT2);
            numboxCCT.LinkToTextBox(tboxCCT3);
            numboxCCT.LinkToTextBox(tboxCCT4);
            numboxCCT.LinkToTextBox(tboxCCT5);
            numboxCCT.LinkToTextBox(tboxCCT6);

            numboxCurrentWW = new NumberBox
            {
                Min = 0,
                Max = 1400,
                Delta = 1,
                DeltaCtrl = 10,
                Suffix = ""
            };
            numboxCurrentWW.NumberValidated += CLE_Validated;
            numboxCurrentWW.LinkToTextBox(tboxCurrentWW1);
            numboxCurrentWW.LinkToTextBox(tboxCurrentWW2);
            numboxCurrentWW.LinkToTextBox(tboxCurrentWW3);
            numboxCurrentWW.LinkToTextBox(tboxCurrentWW4);
            numboxCurrentWW.LinkToTextBox(tboxCurrentWW5);
            numboxCurrentWW.LinkToTextBox(tboxCurrentWW6);

            numboxCurrentCW = new NumberBox
            {
                Min = 0,
                Max = 1400,
                Delta = 1,
                DeltaCtrl = 10,
                Suffix = ""
            };
            numboxCurrentCW.NumberValidated += CLE_Validated;
            numboxCurrentCW.LinkToTextBox(tboxCurrentCW1);
            numboxCurrentCW.LinkToTextBox(tboxCurrentCW2);
            numboxCurrentCW.LinkToTextBox(tboxCurrentCW3);
            numboxCurrentCW.LinkToTextBox(tboxCurrentCW4);
            numboxCurrentCW.LinkToTextBox(tboxCurrentCW5);
            numboxCurrentCW.LinkToTextBox(tboxCurrentCW6);

            numboxVoltageCLE_WW = new NumberBox
            {
                Min = 0,
                Max = 100,
                Delta = 1,
                DeltaCtrl = 10,
                Suffix = ""
            };
            numboxVoltageCLE_WW.NumberValidated += CLE_Validated;
            numboxVoltageCLE_WW.LinkToTextBox(tbVoltageCLE_WW);

            numboxVoltageCLE_CW = new NumberBox
            {
                Min = 0,
                Max = 100,
                Delta = 1,
                DeltaCtrl = 10,
                Suffix = ""
            };
            numboxVoltageCLE_CW.NumberValidated += CLE_Validated;
            numboxVoltageCLE_CW.LinkToTextBox(tbVoltageCLE_CW);

            // Two decimal places within 0 to 99 give at most "99.99", which matches MaxLength 5.
            numboxDimMinLevel = new NumberBox
            {
                Min = 0,
                Max = 99,
                Delta = 1,
                DeltaCtrl = 10,
                Suffix = "",
                MaxLength = 5,
                DigitsOfPrecision = 2,
                IntegerOnly = false,
            };
            numboxDimMinLevel.NumberValidated += tboxDimmingMinLevel_Validated;
            numboxDimMinLevel.LinkToTextBox(tboxDimmingMinLevel);

            numboxEndOfLifekHours = new NumberBox
            {
                Min = OTConfigProfile.EndOfLifeMinkHours,
                Max = OTConfigProfile.EndOfLifeMaxkHours,
                Delta = 1,
                DeltaCtrl = 10,
                Suffix = "",
                MaxLength = 3
            };
            numboxEndOfLifekHours.NumberValidated += tboxEndOfLifekHours_Validated;
            numboxEndOfLifekHours.LinkToTextBox(tboxEndOfLifekHours);

            // The DALI and tunable-white boxes get only range checking; no NumberValidated handler
            // is attached to them here.
            numBoxDALIValue = new NumberBox
            {
                Min = 1,
                Max = 99,
                Delta = 1,
                DeltaCtrl = 1,
                Suffix = "",
                MaxLength = 3
            };
            numBoxDALIValue.LinkToTextBox(textBoxDaliInput);
            numBoxTWmaxLumens = new NumberBox
            {
                Min = 1,
                Max = 9999,
                Delta = 1,
                DeltaCtrl = 10,
                Suffix = "",
                MaxLength = 4
            };
            numBoxTWmaxLumens.LinkToTextBox(tbox_TW_MaxLumens);

            numBoxTWnumBoards = new NumberBox
            {
                Min = 1,
                Max = 9,
                Delta = 1,
                DeltaCtrl = 1,
                Suffix = "",
                MaxLength = 1
            };
            numBoxTWnumBoards.LinkToTextBox(tbox_TW_NumBoards);

            // Fill DataGrid with some sample data
            dataGridViewConstLumen.Rows.Add();
            // Starts the constant lumen grid with two rows: row 0's first cell holds 100 and stays
            // editable on a white background, while row 1's first cell is fixed at 0, read-only
            // and grey.
            dataGridViewConstLumen.Rows.Add();
            dataGridViewConstLumen.Rows[0].Cells[0].Value = 100;
            dataGridViewConstLumen.Rows[1].Cells[0].Value = 0;
            dataGridViewConstLumen.Rows[1].Cells[0].ReadOnly = true;
            dataGridViewConstLumen.Rows[1].Cells[0].Style.BackColor = Color.LightGray;
            dataGridViewConstLumen.Rows[0].DefaultCellStyle.BackColor = Color.LightGray;
            dataGridViewConstLumen.Rows[0].Cells[0].Style.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewConstLumen.Rows[0].ReadOnly = true;
            dataGridViewConstLumen.Rows[0].Cells[0].ReadOnly = false;
            // Windows makes the row editable for that cell (and its other cells read-only); Mono
            // keeps the whole row read-only.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                dataGridViewConstLumen.Rows[0].ReadOnly = false;
            dataGridViewConstLumen.Rows[0].Cells[0].Selected = true;
            dataGridViewConstLumen.Rows[0].Cells[0].Selected = false;

            // Seeds the constant lumen list with a single point and lets it write itself into the
            // grid prepared above.
            CLMList.Items.Add(new ConstLumen(0, 100));
            CLMList.FillDataGrid(dataGridViewConstLumen);

            #region fill initial data
            // Falls back to "C:" both when the documents folder cannot be read and when it comes
            // back empty, so later Path.Combine calls always get a non-empty base.
            try
            { DefaultUserFolderName = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal); }
            catch (Exception)
            { DefaultUserFolderName = ""; }
            if (DefaultUserFolderName == "") DefaultUserFolderName = "C:";

            if (string.IsNullOrWhiteSpace(Settings.DefaultProfileFolderName))
                Settings.DefaultProfileFolderName = DefaultUserFolderName;
            bool custom_folder_exists = Directory.Exists(Settings.DefaultProfileFolderName);

            // The handler is attached before any profile is loaded, so every later modification
            // state change reaches the form.
            Profile = new OTConfigProfile();
            Profile.ModifiedStateChanged += Profile_ModifiedStateChanged;

            //otconfig
            OTList = new OTModelList(Settings);
            // The model list is required: without it the process ends with exit code 1 before the
            // window is shown. The NAED ID map and the custom part validation below both read this
            // list, so they must follow it.
            if (!OTList.LoadFromXMLFile(Str_OTConfigFileName))
            {
                MessageBox.Show(StringRes.Msg_LoadOTConfigError + " " + Str_OTConfigFileName + " " + Environment.CurrentDirectory.ToString(),
                     StringRes.String_ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                System.Environment.Exit(1);
            }
            OTProgramTool.utils.GeneralUtils.InitNaedIDMap(OTList);

            //OTCustomPartFile
            OTPartList = new OTCustomPartList();
            // A copy in the documents folder takes precedence over one in the working directory;
            // if neither exists the custom part list stays empty.
            OTCustomPartFileName = Path.Combine(DefaultUserFolderName, Str_OTCustomPartFileName);
            string loadFileName = OTCustomPartFileName;
            if (!File.Exists(loadFileName))
                loadFileName = Str_OTCustomPartFileName;
            if (File.Exists(loadFileName))
            {
                OTPartList.LoadFromXMLFile(loadFileName);
                OTPartList.ValidatePartList(OTList);
            }

            //model selector init
            OTList.FillModelComboList(cbboxOTModels);

            #endregion;

            #region Init objects
            //combox
            comPort = new ComPort(Settings.ComboxBaudRate);
            comPort.OTIDAddress = 2;

            //timer
            timerDetect = new System.Windows.Forms.Timer();
            timerDetect.Tick += timerDetect_Tick;
            timerDetect.Interval = 200;
            timerDetect.Enabled = true;

            // Kick off the initial cloud check/back up
            timerOnlineCheck = new System.Windows.Forms.Timer();
            timerOnlineCheck.Tick += OnlineCheckThreadKicker;
            timerOnlineCheck.Interval = 60 * 1000; // once 60 seconds for online check
            timerOnlineCheck.Enabled = true;

            // The backup timer uses the same field as the check timer; both timers were enabled
            // with their own Tick handler before this assignment.
            timerOnlineCheck = new System.Windows.Forms.Timer();
            timerOnlineCheck.Tick += OnlineOtprofileBackupThreadKicker;
            timerOnlineCheck.Interval = 30 * 60 * 1000; // once 30 minutes for otprofile check
            timerOnlineCheck.Enabled = true;


            // Starting both jobs at once gives a cloud status and a backup at startup instead of
            // after the first 60 s or 30 min interval.
            Thread thread_cloudcheck = new Thread(() =>
            {
                SetCloudStatusToolTip();
            });
            thread_cloudcheck.Start();

            Thread thread_cloudbackup = new Thread(() =>
            {
                CloudBackup();
            });
            thread_cloudbackup.Start();


            #endregion;

            //If production mode, disable certain tools
            if (ProductionMode)
            {
                panelOTSelect.Enabled = tableLayoutPanelFeatures.Enabled = false;
                newProfileToolStripMenuItem.Enabled = false;
                saveProfileToolStripMenuItem.Enabled = false;
                saveAsToolStripMenuItem.Enabled = false;
            }

            utils.UuidAssigment.uuid_check();

            toolTipHex1.ShowAlways = true;
            toolTipHex1.IsBalloon = true;
            toolTipHex2.ShowAlways = true;
            toolTipHex2.IsBalloon = true;
            toolTipHex3.ShowAlways = true;
            toolTipHex3.IsBalloon = true;


            // The stored mode is written only while it still holds -1, so a value stored by an
            // earlier run is kept.
            if (Properties.Settings.Default.ProductionMode == -1)
            {
                /* Saving the currect mode to Application settings. */
                Properties.Settings.Default.ProductionMode = ProductionMode ? 1 : 0;
            }


            //If webApi is enabled, then we need to start the web server. Web server is started on port 8000 in localhost.
            // Query parameters can be send in get methods to support functions of the main application.
            // Called function should be same name as the query parameter. This is case sensitive.
            if (Properties.Settings.Default.webApi)
            {
                // Binding to localhost:8000 is tried first; if the listener refuses it, the
                // fallback prefix is tried, and SendWebApiResponse strips that prefix again so
                // both addresses accept the same paths.
                try
                {
                    WebServer ws = new WebServer(SendWebApiResponse, "http://localhost:8000/");
                    ws.Run();
                }
                catch (HttpListenerException)
                {
                    try
                    {
                        WebServer ws = new WebServer(SendWebApiResponse, "http://localhost:80/Temporary_Listen_Addresses/OTP/");
                        ws.Run();
                        MessageBox.Show("Web API could not access localhost:8000.\nWeb API services can be accessed from this URL: \"http://localhost/Temporary_Listen_Addresses/OTP/\"");
                    }
                    catch (HttpListenerException)
                    {
                        MessageBox.Show("Web API functionalities could not start. \nPlease contact your system administrator to grant permission to URL \"http://localhost:8000\"");
                    }
                }

            }

            led_board_list_obj.LoadFromXMLFile();
            cbbox_TW_SyrovioLE_NAED.Items.Clear();

            // Each key of the LED board dictionary becomes one combo box entry, in the
            // dictionary's enumeration order.
            foreach (KeyValuePair<string, LEDboardDetails> entry in led_board_list_obj.boards_dict)
            {
                cbbox_TW_SyrovioLE_NAED.Items.Add(entry.Key);
            }


        }


        /// <summary>
        /// Commands are path segments: "/select_driver/3" splits on '/' into "", "select_driver",
        /// "3", so token 1 is the command and token 2 its argument. Every UI access goes through
        /// Invoke, which runs the delegate on the form's thread and waits for it, so values read
        /// inside are set before the method returns.
        /// </summary>
        public string SendWebApiResponse(HttpListenerRequest request)
        {
            // Under the fallback address the path begins with its folder, which is no parameter.
            string raw_url = request.RawUrl.Replace("/Temporary_Listen_Addresses/OTP/", "/");
            String[] param_tokens = raw_url.Split('/');
            Console.WriteLine(request.RawUrl);

            foreach (String val in param_tokens)
                Console.WriteLine("{0} ", val);

            // Fewer than two tokens only happens for a URL without any slash; it gets the plain OK
            // page.
            if (param_tokens.Length < 2)
                return String.Format("<HTML><BODY>OK<br>{0}</BODY></HTML>", DateTime.Now);

            Console.WriteLine("{0} {1}", param_tokens[0], param_tokens[1]);

            // Query parameters 
            if (param_tokens[1].Equals("select_driver") && param_tokens.Length > 2)
            {
                int driver_index;
                // A non-numeric index is ignored; -1 clears the selection, and anything outside -1
                // to Count-1 is dropped inside the Invoke.
                if (int.TryParse(param_tokens[2], out driver_index))
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        if (driver_index >= -1 && driver_index < cbboxOTModels.Items.Count)
                            cbboxOTModels.SelectedIndex = driver_index;
                    });
                }
            }

            if (param_tokens[1].Equals("program"))
            {
                // The flag is true only for the duration of the synchronous button click, so the
                // click can tell it was started from the web API; whatever it leaves in
                // webapi_programming_status is returned and then cleared so the next call starts
                // empty.
                webapi_initiate_call = true;
                this.Invoke((MethodInvoker)delegate
                {
                    btnAutoProgram.PerformClick();
                });
                webapi_initiate_call = false;
                String temp = webapi_programming_status;
                webapi_programming_status = "";
                return String.Format("<HTML><BODY>{0}<br>{1}</BODY></HTML>", temp, DateTime.Now);
            }

            if (param_tokens[1].Equals("close_programming"))
            {
                this.Invoke((MethodInvoker)delegate
                {
                    formAutoProgram.ClickCancel();
                });
            }


            if (param_tokens[1].Equals("profile") && param_tokens.Length > 2)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    pre_profile_name = param_tokens[2];
                    pre_profile_name = Uri.UnescapeDataString(pre_profile_name);
                    btnBarcode.PerformClick();
                    pre_profile_name = "";
                });
            }

            if (param_tokens[1].Equals("set_profile_name") && param_tokens.Length > 2)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    formScanBarcode.set_tboxScanBarcode(param_tokens[2]);
                });
            }

            // The two status commands return the status bar label text as is, without the HTML
            // wrapper the other commands use.
            if (param_tokens[1].Equals("combox_status"))
            {
                String status = "unknown";
                this.Invoke((MethodInvoker)delegate
                {
                    status = statusLabelComboxStatus.Text;
                });
                return status;
            }

            if (param_tokens[1].Equals("driver_status"))
            {
                String status = "unknown";
                this.Invoke((MethodInvoker)delegate
                {
                    status = statusLabelDriverStatus.Text;
                });
                return status;
            }

            /* making this generic for all other paramters as this function will not interact with host program. */
            return String.Format("<HTML><BODY>OK<br>{0}</BODY></HTML>", DateTime.Now);
        }

        /// <summary>
        /// Each tick starts a new thread so the cloud check runs off the UI thread and the tick
        /// returns at once.
        /// </summary>
        private void OnlineCheckThreadKicker(Object sender, EventArgs e)
        {
            Thread thread_cloudcheck = new Thread(() =>
            {
                SetCloudStatusToolTip();
            });
            thread_cloudcheck.Start();
        }

        private void OnlineOtprofileBackupThreadKicker(Object sender, EventArgs e)
        {
            Thread thread_cloudbackup = new Thread(() =>
            {
                CloudBackup();
            });
            thread_cloudbackup.Start();
        }


        void MainForm_Shown(object sender, EventArgs e)
        {
            ShowInTaskbar = true;
            WindowState = FormWindowState.Normal;

            // The boot flag is set before the click so the auto-program path can tell it was
            // started at startup.
            if (Settings.startBarcode)
            {
                OTProgramTool.Properties.Settings.Default.startBarcodeBoot = true;
                btnAutoProgram.PerformClick();
            }

        }

        #endregion

        #region Timer events for auto programming



        void timerDetect_Tick(object sender, EventArgs e)
        {
            // Timer for Auto Program
            var otEventType = comPort.CheckOTStatusThenContinue(null);

            UpdateMainFormStatus(otEventType, IsAutoProgramming);

            int OTCode = otEventType.Item1;

            // All four conditions must hold: a Combox was found, a status has arrived, auto
            // programming is switched on, and no run is already in progress, which keeps a 200 ms
            // tick from starting overlapping runs.
            if (
                OTCode != (int)ComPort.OTStatus.ComboxNotFound  // No Combox found
                && OTCode != (int)ComPort.OTStatus.Waiting  // No status yet
                && IsAutoProgramming  // Programming Already Started
                && autoProgState != AutoProgState.InProgress)       // Programming Already in progress
            {
                DoAutoProgramming(OTCode);
            }

        }

        void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Choosing Cancel in the save prompt keeps the form open; settings are saved only when
            // closing actually goes ahead.
            e.Cancel = AskToSaveProfile() == DialogResult.Cancel;
            if (!e.Cancel)
                Settings.Save();
        }


        void cbbcOTModels_SelectedIndex_Changing(object sender, CancelEventArgs e)
        {
            // A negative previous index means no model was selected yet, so the first selection
            // never prompts.
            if (cbbcOTModels.Previous_SelectedIndex < 0) return;
            e.Cancel = AskToSaveProfile() == DialogResult.Cancel;
            // Once the switch is accepted the profile is detached from its file name, so nothing
            // stays tied to the file opened for the previous model.
            if (!e.Cancel) Profile.FileFullName = null;
            return;
        }

        #endregion;

    }


}
