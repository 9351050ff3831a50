using System;

namespace OTProgramTool
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label labelCLE_Volts;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.MainMenu = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newProfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openProfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveProfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dashboardSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.diagnosticsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.temperatureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debugToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFlag = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemUS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMexico = new System.Windows.Forms.ToolStripMenuItem();
            this.panelOTSelect = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.labelSelectModel = new System.Windows.Forms.Label();
            this.pictureBoxBrarinexLogo = new System.Windows.Forms.PictureBox();
            this.labelNAED = new System.Windows.Forms.Label();
            this.cbboxOTModels = new System.Windows.Forms.ComboBox();
            this.labelShowNAED = new System.Windows.Forms.Label();
            this.gboxOutputCurrent = new System.Windows.Forms.GroupBox();
            this.ckboxLEDSET = new System.Windows.Forms.CheckBox();
            this.labelShowMinCurrent = new System.Windows.Forms.Label();
            this.tboxMinCurrent = new System.Windows.Forms.TextBox();
            this.labelShowMaxCurrent = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tboxMaxCurrent = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panelOutputCurrentTW = new System.Windows.Forms.Panel();
            this.tboxTotalP = new System.Windows.Forms.TextBox();
            this.labelCh1VoltageUnit = new System.Windows.Forms.Label();
            this.tboxSetVoltageCh2 = new System.Windows.Forms.TextBox();
            this.tboxSetVoltageCh1 = new System.Windows.Forms.TextBox();
            this.labelCh1Voltage = new System.Windows.Forms.Label();
            this.labelCh2CurrentUnit = new System.Windows.Forms.Label();
            this.labelCh1CurrentUnit = new System.Windows.Forms.Label();
            this.tboxSetCurrentCh1 = new System.Windows.Forms.TextBox();
            this.labelCh2Current = new System.Windows.Forms.Label();
            this.labelCh1Current = new System.Windows.Forms.Label();
            this.tboxSetCurrentCh2 = new System.Windows.Forms.TextBox();
            this.labelCh2Voltage = new System.Windows.Forms.Label();
            this.labelCh2VoltageUnit = new System.Windows.Forms.Label();
            this.panelOutputCurrent = new System.Windows.Forms.Panel();
            this.labelOutputPWMMode = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tboxCustomSetCurrent = new System.Windows.Forms.TextBox();
            this.ckboxCustomSetCurrent = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbboxSetCurrent = new System.Windows.Forms.ComboBox();
            this.labelSetOutputCurrent = new System.Windows.Forms.Label();
            this.gboxDimming = new System.Windows.Forms.GroupBox();
            this.panelDimming = new System.Windows.Forms.Panel();
            this.EnableDEXAL = new System.Windows.Forms.CheckBox();
            this.rbtnUseSensorDIM = new System.Windows.Forms.RadioButton();
            this.labelDimBorder = new System.Windows.Forms.Label();
            this.rbtnUseDALI = new System.Windows.Forms.RadioButton();
            this.rbtnUseAstroDim = new System.Windows.Forms.RadioButton();
            this.rbtnUse0_10VDimming = new System.Windows.Forms.RadioButton();
            this.panelDALI = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.btnViewDALIDimChart = new System.Windows.Forms.Button();
            this.textBoxDaliInput = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.radioDaliLog = new System.Windows.Forms.RadioButton();
            this.radioDaliLinear = new System.Windows.Forms.RadioButton();
            this.panel0_10VDimming = new System.Windows.Forms.Panel();
            this.rbtnDimFloorStandart = new System.Windows.Forms.RadioButton();
            this.rbtnDimFloorTrue1 = new System.Windows.Forms.RadioButton();
            this.labelOutputPWMMode_2 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.btnView0_10VDimChart = new System.Windows.Forms.Button();
            this.labelDimmingMinLevel = new System.Windows.Forms.Label();
            this.tboxDimmingMinLevel = new System.Windows.Forms.TextBox();
            this.panelAstroDIM = new System.Windows.Forms.Panel();
            this.btnConfigAstroDIM = new System.Windows.Forms.Button();
            this.ckboxEnableDimming = new System.Windows.Forms.CheckBox();
            this.checkBox_dim_to_off = new System.Windows.Forms.CheckBox();
            this.checkBox_soft_start = new System.Windows.Forms.CheckBox();
            this.btnAutoProgram = new System.Windows.Forms.Button();
            this.btnRead = new System.Windows.Forms.Button();
            this.statusStripMain = new System.Windows.Forms.StatusStrip();
            this.statusLabelComboxStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelDriverStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelCloudStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelVersion = new System.Windows.Forms.ToolStripStatusLabel();
            this.imageListLED = new System.Windows.Forms.ImageList(this.components);
            this.imageListFlags = new System.Windows.Forms.ImageList(this.components);
            this.gboxConstLumen = new System.Windows.Forms.GroupBox();
            this.ckboxTW_CustomLE = new System.Windows.Forms.CheckBox();
            this.ckboxTunableWhite = new System.Windows.Forms.CheckBox();
            this.labelRunTime = new System.Windows.Forms.Label();
            this.ckboxConstLumen = new System.Windows.Forms.CheckBox();
            this.panelConstLumen = new System.Windows.Forms.Panel();
            this.labelConstLumen100Per = new System.Windows.Forms.Label();
            this.btnViewGraphCLM = new System.Windows.Forms.Button();
            this.labelkHours1 = new System.Windows.Forms.Label();
            this.dataGridViewConstLumen = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labelPercentCLM = new System.Windows.Forms.Label();
            this.panelTW_SyrovioLE = new System.Windows.Forms.Panel();
            this.btnViewNAEDtoCI = new System.Windows.Forms.Button();
            this.labelTWModuleNAED = new System.Windows.Forms.Label();
            this.labelTWLumens = new System.Windows.Forms.Label();
            this.labelTWModuleQty = new System.Windows.Forms.Label();
            this.tbox_TW_NumBoards = new System.Windows.Forms.TextBox();
            this.tbox_TW_MaxLumens = new System.Windows.Forms.TextBox();
            this.cbbox_TW_SyrovioLE_NAED = new System.Windows.Forms.ComboBox();
            this.panelTW_CustomLE = new System.Windows.Forms.Panel();
            this.labelVoltsUnit_CW = new System.Windows.Forms.Label();
            this.labelVoltsUnit_WW = new System.Windows.Forms.Label();
            this.tbVoltageCLE_CW = new System.Windows.Forms.TextBox();
            this.tbVoltageCLE_WW = new System.Windows.Forms.TextBox();
            this.ckboxEnCLE_Curr6 = new System.Windows.Forms.CheckBox();
            this.ckboxEnCLE_Curr5 = new System.Windows.Forms.CheckBox();
            this.tboxCurrentCW6 = new System.Windows.Forms.TextBox();
            this.tboxCurrentWW6 = new System.Windows.Forms.TextBox();
            this.tboxCCT6 = new System.Windows.Forms.TextBox();
            this.tboxCurrentCW5 = new System.Windows.Forms.TextBox();
            this.tboxCurrentWW5 = new System.Windows.Forms.TextBox();
            this.tboxCCT5 = new System.Windows.Forms.TextBox();
            this.tboxCurrentCW4 = new System.Windows.Forms.TextBox();
            this.tboxCurrentWW4 = new System.Windows.Forms.TextBox();
            this.tboxCCT4 = new System.Windows.Forms.TextBox();
            this.tboxCurrentCW3 = new System.Windows.Forms.TextBox();
            this.tboxCurrentCW2 = new System.Windows.Forms.TextBox();
            this.tboxCurrentWW3 = new System.Windows.Forms.TextBox();
            this.tboxCurrentWW2 = new System.Windows.Forms.TextBox();
            this.tboxCurrentCW1 = new System.Windows.Forms.TextBox();
            this.tboxCCT3 = new System.Windows.Forms.TextBox();
            this.tboxCurrentWW1 = new System.Windows.Forms.TextBox();
            this.tboxCCT2 = new System.Windows.Forms.TextBox();
            this.tboxCCT1 = new System.Windows.Forms.TextBox();
            this.labelCWCurrentHeader = new System.Windows.Forms.Label();
            this.labelWWCurrentHeader = new System.Windows.Forms.Label();
            this.labelCCTHeader = new System.Windows.Forms.Label();
            this.gboxEndOfLife = new System.Windows.Forms.GroupBox();
            this.ckboxEndOfLife = new System.Windows.Forms.CheckBox();
            this.panelEndOfLife = new System.Windows.Forms.Panel();
            this.labelkHours2 = new System.Windows.Forms.Label();
            this.labelSetEndOfLife = new System.Windows.Forms.Label();
            this.tboxEndOfLifekHours = new System.Windows.Forms.TextBox();
            this.panelLumenError = new System.Windows.Forms.Panel();
            this.tBoxLumenError = new System.Windows.Forms.TextBox();
            this.gbox_DriverOTP = new System.Windows.Forms.GroupBox();
            this.driver_thermap_protection_checkBox = new System.Windows.Forms.CheckBox();
            this.gboxArchFeatures = new System.Windows.Forms.GroupBox();
            this.labelDim2OffWarning = new System.Windows.Forms.Label();
            this.gboxCol1Row1 = new System.Windows.Forms.GroupBox();
            this.panelPowerCycleMode = new System.Windows.Forms.Panel();
            this.power_cycle_mode3 = new System.Windows.Forms.RadioButton();
            this.power_cycle_mode2 = new System.Windows.Forms.RadioButton();
            this.power_cycle_mode1 = new System.Windows.Forms.RadioButton();
            this.panelEmergency = new System.Windows.Forms.Panel();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.em_warranty_label = new System.Windows.Forms.Label();
            this.em_power_textBox = new System.Windows.Forms.TextBox();
            this.em_power_label = new System.Windows.Forms.Label();
            this.em_voltage_label = new System.Windows.Forms.Label();
            this.em_current_label = new System.Windows.Forms.Label();
            this.em_voltage_textBox = new System.Windows.Forms.TextBox();
            this.em_current_textBox = new System.Windows.Forms.TextBox();
            this.panelCustomHEXFields = new System.Windows.Forms.Panel();
            this.textBoxCustomHexShortAddress = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.textBoxCustomHex3 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.textBoxCustomHex2 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBoxCustomHex1 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.btnBarcode = new System.Windows.Forms.Button();
            this.errorProvider_em_warranty = new System.Windows.Forms.ErrorProvider(this.components);
            this.DimLimits = new System.Windows.Forms.GroupBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.radioButton_eldoLED_Dim = new System.Windows.Forms.RadioButton();
            this.radioButton_OT_Dim = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelFeatures = new System.Windows.Forms.TableLayoutPanel();
            this.gboxLEDTemp = new System.Windows.Forms.GroupBox();
            this.panelConfigThermalProtections = new System.Windows.Forms.Panel();
            this.rbtnUseLEDNTCValues = new System.Windows.Forms.RadioButton();
            this.rbtnUseInternalValues = new System.Windows.Forms.RadioButton();
            this.panelLEDDerate = new System.Windows.Forms.Panel();
            this.labelDummy = new System.Windows.Forms.Label();
            this.labelFlash = new System.Windows.Forms.Label();
            this.panelInternalDerate = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.tboxNTCDerateMinLevel = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.tboxInternalNTCEndT = new System.Windows.Forms.TextBox();
            this.tboxInternalNTCStartT = new System.Windows.Forms.TextBox();
            this.btnViewNTCDeratingCurve = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.tboxLEDDerateMinLevel = new System.Windows.Forms.TextBox();
            this.labelNTCDerateMinLevel = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tboxResistanceEnd = new System.Windows.Forms.TextBox();
            this.tboxResistanceStart = new System.Windows.Forms.TextBox();
            this.labelTempEnd = new System.Windows.Forms.Label();
            this.labelTempStart = new System.Windows.Forms.Label();
            this.ckboxEnableLEDTemp = new System.Windows.Forms.CheckBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panelCol1Row3 = new System.Windows.Forms.Panel();
            this.gboxVaux = new System.Windows.Forms.GroupBox();
            this.checkBox_enable_vaux = new System.Windows.Forms.CheckBox();
            this.panelVaux = new System.Windows.Forms.Panel();
            this.gboxLumi = new System.Windows.Forms.GroupBox();
            this.btnConfigLumiDIM = new System.Windows.Forms.Button();
            this.checkBoxLumi = new System.Windows.Forms.CheckBox();
            this.panelintNTCDerate = new System.Windows.Forms.Panel();
            this.errorProvider_Dim2OffWarn = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProviderThermalProtect = new System.Windows.Forms.ErrorProvider(this.components);
            labelCLE_Volts = new System.Windows.Forms.Label();
            this.MainMenu.SuspendLayout();
            this.panelOTSelect.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBrarinexLogo)).BeginInit();
            this.gboxOutputCurrent.SuspendLayout();
            this.panelOutputCurrentTW.SuspendLayout();
            this.panelOutputCurrent.SuspendLayout();
            this.gboxDimming.SuspendLayout();
            this.panelDimming.SuspendLayout();
            this.panelDALI.SuspendLayout();
            this.panel0_10VDimming.SuspendLayout();
            this.panelAstroDIM.SuspendLayout();
            this.statusStripMain.SuspendLayout();
            this.gboxConstLumen.SuspendLayout();
            this.panelConstLumen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewConstLumen)).BeginInit();
            this.panelTW_SyrovioLE.SuspendLayout();
            this.panelTW_CustomLE.SuspendLayout();
            this.gboxEndOfLife.SuspendLayout();
            this.panelEndOfLife.SuspendLayout();
            this.panelLumenError.SuspendLayout();
            this.gbox_DriverOTP.SuspendLayout();
            this.gboxArchFeatures.SuspendLayout();
            this.gboxCol1Row1.SuspendLayout();
            this.panelPowerCycleMode.SuspendLayout();
            this.panelEmergency.SuspendLayout();
            this.panelCustomHEXFields.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider_em_warranty)).BeginInit();
            this.DimLimits.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanelFeatures.SuspendLayout();
            this.gboxLEDTemp.SuspendLayout();
            this.panelConfigThermalProtections.SuspendLayout();
            this.panelLEDDerate.SuspendLayout();
            this.panelInternalDerate.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panelCol1Row3.SuspendLayout();
            this.gboxVaux.SuspendLayout();
            this.gboxLumi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider_Dim2OffWarn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderThermalProtect)).BeginInit();
            this.SuspendLayout();
            // 
            // labelCLE_Volts
            // 
            labelCLE_Volts.AutoSize = true;
            labelCLE_Volts.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelCLE_Volts.Location = new System.Drawing.Point(144, 235);
            labelCLE_Volts.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            labelCLE_Volts.Name = "labelCLE_Volts";
            labelCLE_Volts.Size = new System.Drawing.Size(100, 26);
            labelCLE_Volts.TabIndex = 14;
            labelCLE_Volts.Text = "Voltage ";
            // 
            // MainMenu
            // 
            this.MainMenu.GripMargin = new System.Windows.Forms.Padding(2, 2, 0, 2);
            this.MainMenu.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.diagnosticsToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.toolStripMenuItemFlag});
            this.MainMenu.Location = new System.Drawing.Point(0, 0);
            this.MainMenu.Name = "MainMenu";
            this.MainMenu.Size = new System.Drawing.Size(1590, 42);
            this.MainMenu.TabIndex = 0;
            this.MainMenu.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newProfileToolStripMenuItem,
            this.openProfileToolStripMenuItem,
            this.saveProfileToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.toolStripMenuItem1,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.S)));
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(72, 36);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // newProfileToolStripMenuItem
            // 
            this.newProfileToolStripMenuItem.Name = "newProfileToolStripMenuItem";
            this.newProfileToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.newProfileToolStripMenuItem.Size = new System.Drawing.Size(369, 44);
            this.newProfileToolStripMenuItem.Text = "&New Profile";
            this.newProfileToolStripMenuItem.Click += new System.EventHandler(this.newProfileToolStripMenuItem_Click);
            // 
            // openProfileToolStripMenuItem
            // 
            this.openProfileToolStripMenuItem.Name = "openProfileToolStripMenuItem";
            this.openProfileToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.openProfileToolStripMenuItem.Size = new System.Drawing.Size(369, 44);
            this.openProfileToolStripMenuItem.Text = "&Open Profile";
            this.openProfileToolStripMenuItem.Click += new System.EventHandler(this.openProfileToolStripMenuItem_Click);
            // 
            // saveProfileToolStripMenuItem
            // 
            this.saveProfileToolStripMenuItem.Name = "saveProfileToolStripMenuItem";
            this.saveProfileToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveProfileToolStripMenuItem.Size = new System.Drawing.Size(369, 44);
            this.saveProfileToolStripMenuItem.Text = "&Save Profile";
            this.saveProfileToolStripMenuItem.Click += new System.EventHandler(this.saveProfileToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(369, 44);
            this.saveAsToolStripMenuItem.Text = "Save As...";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(366, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(369, 44);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingsToolStripMenuItem,
            this.printSettingsToolStripMenuItem,
            this.dashboardSettingsToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(90, 36);
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(305, 44);
            this.settingsToolStripMenuItem.Text = "&Settings";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // printSettingsToolStripMenuItem
            // 
            this.printSettingsToolStripMenuItem.Name = "printSettingsToolStripMenuItem";
            this.printSettingsToolStripMenuItem.Size = new System.Drawing.Size(305, 44);
            this.printSettingsToolStripMenuItem.Text = "Print Settings";
            this.printSettingsToolStripMenuItem.Click += new System.EventHandler(this.printSettingsToolStripMenuItem_Click);
            // 
            // dashboardSettingsToolStripMenuItem
            // 
            this.dashboardSettingsToolStripMenuItem.Name = "dashboardSettingsToolStripMenuItem";
            this.dashboardSettingsToolStripMenuItem.Size = new System.Drawing.Size(305, 44);
            this.dashboardSettingsToolStripMenuItem.Text = "Cloud Settings";
            this.dashboardSettingsToolStripMenuItem.Click += new System.EventHandler(this.dashboardSettingsToolStripMenuItem_Click);
            // 
            // diagnosticsToolStripMenuItem
            // 
            this.diagnosticsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.temperatureToolStripMenuItem});
            this.diagnosticsToolStripMenuItem.Name = "diagnosticsToolStripMenuItem";
            this.diagnosticsToolStripMenuItem.Size = new System.Drawing.Size(157, 36);
            this.diagnosticsToolStripMenuItem.Text = "&Diagnostics";
            // 
            // temperatureToolStripMenuItem
            // 
            this.temperatureToolStripMenuItem.Name = "temperatureToolStripMenuItem";
            this.temperatureToolStripMenuItem.Size = new System.Drawing.Size(284, 44);
            this.temperatureToolStripMenuItem.Text = "Temperature";
            this.temperatureToolStripMenuItem.Click += new System.EventHandler(this.temperatureToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.manualToolStripMenuItem,
            this.debugToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(85, 36);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(269, 44);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // manualToolStripMenuItem
            // 
            this.manualToolStripMenuItem.Name = "manualToolStripMenuItem";
            this.manualToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.manualToolStripMenuItem.Size = new System.Drawing.Size(269, 44);
            this.manualToolStripMenuItem.Text = "&Manual";
            this.manualToolStripMenuItem.Click += new System.EventHandler(this.manualToolStripMenuItem_Click);
            // 
            // debugToolStripMenuItem
            // 
            this.debugToolStripMenuItem.Name = "debugToolStripMenuItem";
            this.debugToolStripMenuItem.Size = new System.Drawing.Size(269, 44);
            this.debugToolStripMenuItem.Text = "Debug";
            this.debugToolStripMenuItem.Click += new System.EventHandler(this.debugToolStripMenuItem_Click);
            // 
            // toolStripMenuItemFlag
            // 
            this.toolStripMenuItemFlag.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripMenuItemFlag.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemUS,
            this.toolStripMenuItemMexico});
            this.toolStripMenuItemFlag.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItemFlag.Name = "toolStripMenuItemFlag";
            this.toolStripMenuItemFlag.Size = new System.Drawing.Size(42, 36);
            this.toolStripMenuItemFlag.Text = " ";
            this.toolStripMenuItemFlag.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // toolStripMenuItemUS
            // 
            this.toolStripMenuItemUS.Name = "toolStripMenuItemUS";
            this.toolStripMenuItemUS.Size = new System.Drawing.Size(387, 44);
            this.toolStripMenuItemUS.Text = "&English (United States)";
            this.toolStripMenuItemUS.Click += new System.EventHandler(this.ToolStripMenuItemFlags_Click);
            // 
            // toolStripMenuItemMexico
            // 
            this.toolStripMenuItemMexico.Name = "toolStripMenuItemMexico";
            this.toolStripMenuItemMexico.Size = new System.Drawing.Size(387, 44);
            this.toolStripMenuItemMexico.Text = "Español (México)";
            this.toolStripMenuItemMexico.Click += new System.EventHandler(this.ToolStripMenuItemFlags_Click);
            // 
            // panelOTSelect
            // 
            this.panelOTSelect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelOTSelect.Controls.Add(this.tableLayoutPanel2);
            this.panelOTSelect.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOTSelect.Location = new System.Drawing.Point(0, 42);
            this.panelOTSelect.Margin = new System.Windows.Forms.Padding(6);
            this.panelOTSelect.Name = "panelOTSelect";
            this.panelOTSelect.Size = new System.Drawing.Size(1590, 90);
            this.panelOTSelect.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 5;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 146F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 362F));
            this.tableLayoutPanel2.Controls.Add(this.labelSelectModel, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.pictureBoxBrarinexLogo, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelNAED, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.cbboxOTModels, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelShowNAED, 2, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(19, 2);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(6);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1536, 88);
            this.tableLayoutPanel2.TabIndex = 5;
            // 
            // labelSelectModel
            // 
            this.labelSelectModel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSelectModel.AutoSize = true;
            this.labelSelectModel.Location = new System.Drawing.Point(6, 31);
            this.labelSelectModel.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelSelectModel.Name = "labelSelectModel";
            this.labelSelectModel.Size = new System.Drawing.Size(253, 25);
            this.labelSelectModel.TabIndex = 0;
            this.labelSelectModel.Text = "Select LED Driver Model:";
            this.labelSelectModel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pictureBoxBrarinexLogo
            // 
            this.pictureBoxBrarinexLogo.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pictureBoxBrarinexLogo.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBoxBrarinexLogo.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxBrarinexLogo.Image")));
            this.pictureBoxBrarinexLogo.Location = new System.Drawing.Point(1281, 6);
            this.pictureBoxBrarinexLogo.Margin = new System.Windows.Forms.Padding(6);
            this.pictureBoxBrarinexLogo.Name = "pictureBoxBrarinexLogo";
            this.pictureBoxBrarinexLogo.Size = new System.Drawing.Size(284, 76);
            this.pictureBoxBrarinexLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxBrarinexLogo.TabIndex = 4;
            this.pictureBoxBrarinexLogo.TabStop = false;
            // 
            // labelNAED
            // 
            this.labelNAED.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelNAED.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelNAED.Location = new System.Drawing.Point(913, 22);
            this.labelNAED.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelNAED.Name = "labelNAED";
            this.labelNAED.Size = new System.Drawing.Size(290, 44);
            this.labelNAED.TabIndex = 3;
            this.labelNAED.Text = "123456";
            this.labelNAED.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbboxOTModels
            // 
            this.cbboxOTModels.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbboxOTModels.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbboxOTModels.Enabled = false;
            this.cbboxOTModels.FormattingEnabled = true;
            this.cbboxOTModels.Location = new System.Drawing.Point(271, 27);
            this.cbboxOTModels.Margin = new System.Windows.Forms.Padding(6);
            this.cbboxOTModels.Name = "cbboxOTModels";
            this.cbboxOTModels.Size = new System.Drawing.Size(484, 33);
            this.cbboxOTModels.TabIndex = 0;
            this.cbboxOTModels.SelectedIndexChanged += new System.EventHandler(this.cbboxOTModels_SelectedIndexChanged_1);
            // 
            // labelShowNAED
            // 
            this.labelShowNAED.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelShowNAED.AutoSize = true;
            this.labelShowNAED.Location = new System.Drawing.Point(788, 31);
            this.labelShowNAED.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelShowNAED.Name = "labelShowNAED";
            this.labelShowNAED.Size = new System.Drawing.Size(91, 25);
            this.labelShowNAED.TabIndex = 2;
            this.labelShowNAED.Text = "Item No:";
            // 
            // gboxOutputCurrent
            // 
            this.gboxOutputCurrent.Controls.Add(this.ckboxLEDSET);
            this.gboxOutputCurrent.Controls.Add(this.labelShowMinCurrent);
            this.gboxOutputCurrent.Controls.Add(this.tboxMinCurrent);
            this.gboxOutputCurrent.Controls.Add(this.labelShowMaxCurrent);
            this.gboxOutputCurrent.Controls.Add(this.label2);
            this.gboxOutputCurrent.Controls.Add(this.tboxMaxCurrent);
            this.gboxOutputCurrent.Controls.Add(this.label1);
            this.gboxOutputCurrent.Controls.Add(this.panelOutputCurrentTW);
            this.gboxOutputCurrent.Controls.Add(this.panelOutputCurrent);
            this.gboxOutputCurrent.Location = new System.Drawing.Point(6, 6);
            this.gboxOutputCurrent.Margin = new System.Windows.Forms.Padding(6);
            this.gboxOutputCurrent.Name = "gboxOutputCurrent";
            this.gboxOutputCurrent.Padding = new System.Windows.Forms.Padding(6);
            this.gboxOutputCurrent.Size = new System.Drawing.Size(758, 392);
            this.gboxOutputCurrent.TabIndex = 0;
            this.gboxOutputCurrent.TabStop = false;
            this.gboxOutputCurrent.Text = "Output Current";
            // 
            // ckboxLEDSET
            // 
            this.ckboxLEDSET.AutoSize = true;
            this.ckboxLEDSET.Location = new System.Drawing.Point(24, 37);
            this.ckboxLEDSET.Margin = new System.Windows.Forms.Padding(6);
            this.ckboxLEDSET.Name = "ckboxLEDSET";
            this.ckboxLEDSET.Size = new System.Drawing.Size(182, 29);
            this.ckboxLEDSET.TabIndex = 0;
            this.ckboxLEDSET.Text = "Use LEDSET2";
            this.ckboxLEDSET.UseVisualStyleBackColor = true;
            this.ckboxLEDSET.CheckedChanged += new System.EventHandler(this.ckboxLEDSET_CheckedChanged);
            // 
            // labelShowMinCurrent
            // 
            this.labelShowMinCurrent.AutoSize = true;
            this.labelShowMinCurrent.Location = new System.Drawing.Point(18, 77);
            this.labelShowMinCurrent.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelShowMinCurrent.Name = "labelShowMinCurrent";
            this.labelShowMinCurrent.Size = new System.Drawing.Size(181, 25);
            this.labelShowMinCurrent.TabIndex = 1;
            this.labelShowMinCurrent.Text = "Minimum Current:";
            // 
            // tboxMinCurrent
            // 
            this.tboxMinCurrent.Location = new System.Drawing.Point(230, 71);
            this.tboxMinCurrent.Margin = new System.Windows.Forms.Padding(6);
            this.tboxMinCurrent.Name = "tboxMinCurrent";
            this.tboxMinCurrent.ReadOnly = true;
            this.tboxMinCurrent.Size = new System.Drawing.Size(96, 31);
            this.tboxMinCurrent.TabIndex = 2;
            this.tboxMinCurrent.TabStop = false;
            this.tboxMinCurrent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelShowMaxCurrent
            // 
            this.labelShowMaxCurrent.AutoSize = true;
            this.labelShowMaxCurrent.Location = new System.Drawing.Point(390, 77);
            this.labelShowMaxCurrent.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelShowMaxCurrent.Name = "labelShowMaxCurrent";
            this.labelShowMaxCurrent.Size = new System.Drawing.Size(187, 25);
            this.labelShowMaxCurrent.TabIndex = 3;
            this.labelShowMaxCurrent.Text = "Maximum Current:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(694, 77);
            this.label2.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 25);
            this.label2.TabIndex = 8;
            this.label2.Text = "mA";
            // 
            // tboxMaxCurrent
            // 
            this.tboxMaxCurrent.Location = new System.Drawing.Point(590, 71);
            this.tboxMaxCurrent.Margin = new System.Windows.Forms.Padding(6);
            this.tboxMaxCurrent.Name = "tboxMaxCurrent";
            this.tboxMaxCurrent.ReadOnly = true;
            this.tboxMaxCurrent.Size = new System.Drawing.Size(96, 31);
            this.tboxMaxCurrent.TabIndex = 4;
            this.tboxMaxCurrent.TabStop = false;
            this.tboxMaxCurrent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(330, 77);
            this.label1.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 25);
            this.label1.TabIndex = 7;
            this.label1.Text = "mA";
            // 
            // panelOutputCurrentTW
            // 
            this.panelOutputCurrentTW.Controls.Add(this.tboxTotalP);
            this.panelOutputCurrentTW.Controls.Add(this.labelCh1VoltageUnit);
            this.panelOutputCurrentTW.Controls.Add(this.tboxSetVoltageCh2);
            this.panelOutputCurrentTW.Controls.Add(this.tboxSetVoltageCh1);
            this.panelOutputCurrentTW.Controls.Add(this.labelCh1Voltage);
            this.panelOutputCurrentTW.Controls.Add(this.labelCh2CurrentUnit);
            this.panelOutputCurrentTW.Controls.Add(this.labelCh1CurrentUnit);
            this.panelOutputCurrentTW.Controls.Add(this.tboxSetCurrentCh1);
            this.panelOutputCurrentTW.Controls.Add(this.labelCh2Current);
            this.panelOutputCurrentTW.Controls.Add(this.labelCh1Current);
            this.panelOutputCurrentTW.Controls.Add(this.tboxSetCurrentCh2);
            this.panelOutputCurrentTW.Controls.Add(this.labelCh2Voltage);
            this.panelOutputCurrentTW.Controls.Add(this.labelCh2VoltageUnit);
            this.panelOutputCurrentTW.Location = new System.Drawing.Point(6, 123);
            this.panelOutputCurrentTW.Margin = new System.Windows.Forms.Padding(6);
            this.panelOutputCurrentTW.Name = "panelOutputCurrentTW";
            this.panelOutputCurrentTW.Size = new System.Drawing.Size(738, 181);
            this.panelOutputCurrentTW.TabIndex = 17;
            // 
            // tboxTotalP
            // 
            this.tboxTotalP.BackColor = System.Drawing.SystemColors.Control;
            this.tboxTotalP.Location = new System.Drawing.Point(10, 115);
            this.tboxTotalP.Margin = new System.Windows.Forms.Padding(6);
            this.tboxTotalP.Multiline = true;
            this.tboxTotalP.Name = "tboxTotalP";
            this.tboxTotalP.ReadOnly = true;
            this.tboxTotalP.Size = new System.Drawing.Size(704, 58);
            this.tboxTotalP.TabIndex = 29;
            this.tboxTotalP.TabStop = false;
            // 
            // labelCh1VoltageUnit
            // 
            this.labelCh1VoltageUnit.AutoSize = true;
            this.labelCh1VoltageUnit.Location = new System.Drawing.Point(688, 12);
            this.labelCh1VoltageUnit.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelCh1VoltageUnit.Name = "labelCh1VoltageUnit";
            this.labelCh1VoltageUnit.Size = new System.Drawing.Size(26, 25);
            this.labelCh1VoltageUnit.TabIndex = 27;
            this.labelCh1VoltageUnit.Text = "V";
            // 
            // tboxSetVoltageCh2
            // 
            this.tboxSetVoltageCh2.Location = new System.Drawing.Point(584, 67);
            this.tboxSetVoltageCh2.Margin = new System.Windows.Forms.Padding(6);
            this.tboxSetVoltageCh2.Name = "tboxSetVoltageCh2";
            this.tboxSetVoltageCh2.Size = new System.Drawing.Size(96, 31);
            this.tboxSetVoltageCh2.TabIndex = 3;
            this.tboxSetVoltageCh2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tboxSetVoltageCh2.Validated += new System.EventHandler(this.tboxSetVoltageCh2_Validated);
            // 
            // tboxSetVoltageCh1
            // 
            this.tboxSetVoltageCh1.Location = new System.Drawing.Point(584, 6);
            this.tboxSetVoltageCh1.Margin = new System.Windows.Forms.Padding(6);
            this.tboxSetVoltageCh1.Name = "tboxSetVoltageCh1";
            this.tboxSetVoltageCh1.Size = new System.Drawing.Size(96, 31);
            this.tboxSetVoltageCh1.TabIndex = 1;
            this.tboxSetVoltageCh1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tboxSetVoltageCh1.Validated += new System.EventHandler(this.tboxSetVoltageCh1_Validated);
            // 
            // labelCh1Voltage
            // 
            this.labelCh1Voltage.AutoSize = true;
            this.labelCh1Voltage.Location = new System.Drawing.Point(386, 12);
            this.labelCh1Voltage.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelCh1Voltage.Name = "labelCh1Voltage";
            this.labelCh1Voltage.Size = new System.Drawing.Size(189, 25);
            this.labelCh1Voltage.TabIndex = 23;
            this.labelCh1Voltage.Text = "Channel 1 Voltage";
            // 
            // labelCh2CurrentUnit
            // 
            this.labelCh2CurrentUnit.AutoSize = true;
            this.labelCh2CurrentUnit.Location = new System.Drawing.Point(324, 73);
            this.labelCh2CurrentUnit.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelCh2CurrentUnit.Name = "labelCh2CurrentUnit";
            this.labelCh2CurrentUnit.Size = new System.Drawing.Size(43, 25);
            this.labelCh2CurrentUnit.TabIndex = 22;
            this.labelCh2CurrentUnit.Text = "mA";
            // 
            // labelCh1CurrentUnit
            // 
            this.labelCh1CurrentUnit.AutoSize = true;
            this.labelCh1CurrentUnit.Location = new System.Drawing.Point(324, 12);
            this.labelCh1CurrentUnit.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelCh1CurrentUnit.Name = "labelCh1CurrentUnit";
            this.labelCh1CurrentUnit.Size = new System.Drawing.Size(43, 25);
            this.labelCh1CurrentUnit.TabIndex = 21;
            this.labelCh1CurrentUnit.Text = "mA";
            // 
            // tboxSetCurrentCh1
            // 
            this.tboxSetCurrentCh1.Location = new System.Drawing.Point(224, 6);
            this.tboxSetCurrentCh1.Margin = new System.Windows.Forms.Padding(6);
            this.tboxSetCurrentCh1.Name = "tboxSetCurrentCh1";
            this.tboxSetCurrentCh1.Size = new System.Drawing.Size(96, 31);
            this.tboxSetCurrentCh1.TabIndex = 0;
            this.tboxSetCurrentCh1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tboxSetCurrentCh1.Validated += new System.EventHandler(this.tboxSetCurrentCh1_Validated);
            // 
            // labelCh2Current
            // 
            this.labelCh2Current.AutoSize = true;
            this.labelCh2Current.Location = new System.Drawing.Point(12, 73);
            this.labelCh2Current.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelCh2Current.Name = "labelCh2Current";
            this.labelCh2Current.Size = new System.Drawing.Size(187, 25);
            this.labelCh2Current.TabIndex = 18;
            this.labelCh2Current.Text = "Channel 2 Current";
            // 
            // labelCh1Current
            // 
            this.labelCh1Current.AutoSize = true;
            this.labelCh1Current.Location = new System.Drawing.Point(12, 12);
            this.labelCh1Current.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelCh1Current.Name = "labelCh1Current";
            this.labelCh1Current.Size = new System.Drawing.Size(187, 25);
            this.labelCh1Current.TabIndex = 17;
            this.labelCh1Current.Text = "Channel 1 Current";
            // 
            // tboxSetCurrentCh2
            // 
            this.tboxSetCurrentCh2.Location = new System.Drawing.Point(224, 67);
            this.tboxSetCurrentCh2.Margin = new System.Windows.Forms.Padding(6);
            this.tboxSetCurrentCh2.Name = "tboxSetCurrentCh2";
            this.tboxSetCurrentCh2.Size = new System.Drawing.Size(96, 31);
            this.tboxSetCurrentCh2.TabIndex = 2;
            this.tboxSetCurrentCh2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tboxSetCurrentCh2.Validated += new System.EventHandler(this.tboxSetCurrentCh2_Validated);
            // 
            // labelCh2Voltage
            // 
            this.labelCh2Voltage.AutoSize = true;
            this.labelCh2Voltage.Location = new System.Drawing.Point(386, 73);
            this.labelCh2Voltage.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelCh2Voltage.Name = "labelCh2Voltage";
            this.labelCh2Voltage.Size = new System.Drawing.Size(189, 25);
            this.labelCh2Voltage.TabIndex = 24;
            this.labelCh2Voltage.Text = "Channel 2 Voltage";
            // 
            // labelCh2VoltageUnit
            // 
            this.labelCh2VoltageUnit.AutoSize = true;
            this.labelCh2VoltageUnit.Location = new System.Drawing.Point(688, 73);
            this.labelCh2VoltageUnit.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelCh2VoltageUnit.Name = "labelCh2VoltageUnit";
            this.labelCh2VoltageUnit.Size = new System.Drawing.Size(26, 25);
            this.labelCh2VoltageUnit.TabIndex = 28;
            this.labelCh2VoltageUnit.Text = "V";
            // 
            // panelOutputCurrent
            // 
            this.panelOutputCurrent.Controls.Add(this.labelOutputPWMMode);
            this.panelOutputCurrent.Controls.Add(this.label7);
            this.panelOutputCurrent.Controls.Add(this.tboxCustomSetCurrent);
            this.panelOutputCurrent.Controls.Add(this.ckboxCustomSetCurrent);
            this.panelOutputCurrent.Controls.Add(this.label3);
            this.panelOutputCurrent.Controls.Add(this.cbboxSetCurrent);
            this.panelOutputCurrent.Controls.Add(this.labelSetOutputCurrent);
            this.panelOutputCurrent.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelOutputCurrent.Location = new System.Drawing.Point(6, 205);
            this.panelOutputCurrent.Margin = new System.Windows.Forms.Padding(6);
            this.panelOutputCurrent.Name = "panelOutputCurrent";
            this.panelOutputCurrent.Size = new System.Drawing.Size(746, 181);
            this.panelOutputCurrent.TabIndex = 14;
            // 
            // labelOutputPWMMode
            // 
            this.labelOutputPWMMode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelOutputPWMMode.Location = new System.Drawing.Point(370, 119);
            this.labelOutputPWMMode.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelOutputPWMMode.Name = "labelOutputPWMMode";
            this.labelOutputPWMMode.Size = new System.Drawing.Size(290, 25);
            this.labelOutputPWMMode.TabIndex = 13;
            this.labelOutputPWMMode.Text = "Output in PWM mode";
            this.labelOutputPWMMode.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelOutputPWMMode.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(688, 73);
            this.label7.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(43, 25);
            this.label7.TabIndex = 12;
            this.label7.Text = "mA";
            // 
            // tboxCustomSetCurrent
            // 
            this.tboxCustomSetCurrent.Enabled = false;
            this.tboxCustomSetCurrent.Location = new System.Drawing.Point(412, 67);
            this.tboxCustomSetCurrent.Margin = new System.Windows.Forms.Padding(6);
            this.tboxCustomSetCurrent.Name = "tboxCustomSetCurrent";
            this.tboxCustomSetCurrent.Size = new System.Drawing.Size(266, 31);
            this.tboxCustomSetCurrent.TabIndex = 3;
            this.tboxCustomSetCurrent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tboxCustomSetCurrent.Validated += new System.EventHandler(this.tboxCustomSetCurrent_Validated);
            // 
            // ckboxCustomSetCurrent
            // 
            this.ckboxCustomSetCurrent.AutoSize = true;
            this.ckboxCustomSetCurrent.Location = new System.Drawing.Point(18, 67);
            this.ckboxCustomSetCurrent.Margin = new System.Windows.Forms.Padding(6);
            this.ckboxCustomSetCurrent.Name = "ckboxCustomSetCurrent";
            this.ckboxCustomSetCurrent.Size = new System.Drawing.Size(232, 29);
            this.ckboxCustomSetCurrent.TabIndex = 2;
            this.ckboxCustomSetCurrent.Text = "Custom Set Current";
            this.ckboxCustomSetCurrent.UseVisualStyleBackColor = true;
            this.ckboxCustomSetCurrent.CheckedChanged += new System.EventHandler(this.ckboxCustomSetCurrent_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(688, 12);
            this.label3.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 25);
            this.label3.TabIndex = 9;
            this.label3.Text = "mA";
            this.label3.Visible = false;
            // 
            // cbboxSetCurrent
            // 
            this.cbboxSetCurrent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbboxSetCurrent.FormattingEnabled = true;
            this.cbboxSetCurrent.Location = new System.Drawing.Point(412, 6);
            this.cbboxSetCurrent.Margin = new System.Windows.Forms.Padding(6);
            this.cbboxSetCurrent.Name = "cbboxSetCurrent";
            this.cbboxSetCurrent.Size = new System.Drawing.Size(266, 33);
            this.cbboxSetCurrent.TabIndex = 1;
            this.cbboxSetCurrent.SelectedIndexChanged += new System.EventHandler(this.cbboxSetCurrent_SelectedIndexChanged);
            // 
            // labelSetOutputCurrent
            // 
            this.labelSetOutputCurrent.AutoSize = true;
            this.labelSetOutputCurrent.Location = new System.Drawing.Point(12, 12);
            this.labelSetOutputCurrent.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelSetOutputCurrent.Name = "labelSetOutputCurrent";
            this.labelSetOutputCurrent.Size = new System.Drawing.Size(197, 25);
            this.labelSetOutputCurrent.TabIndex = 0;
            this.labelSetOutputCurrent.Text = "Set Output Current:";
            // 
            // gboxDimming
            // 
            this.gboxDimming.Controls.Add(this.panelDimming);
            this.gboxDimming.Controls.Add(this.ckboxEnableDimming);
            this.gboxDimming.Location = new System.Drawing.Point(6, 535);
            this.gboxDimming.Margin = new System.Windows.Forms.Padding(6);
            this.gboxDimming.Name = "gboxDimming";
            this.gboxDimming.Padding = new System.Windows.Forms.Padding(6);
            this.gboxDimming.Size = new System.Drawing.Size(750, 304);
            this.gboxDimming.TabIndex = 2;
            this.gboxDimming.TabStop = false;
            // 
            // panelDimming
            // 
            this.panelDimming.Controls.Add(this.EnableDEXAL);
            this.panelDimming.Controls.Add(this.rbtnUseSensorDIM);
            this.panelDimming.Controls.Add(this.labelDimBorder);
            this.panelDimming.Controls.Add(this.rbtnUseDALI);
            this.panelDimming.Controls.Add(this.rbtnUseAstroDim);
            this.panelDimming.Controls.Add(this.rbtnUse0_10VDimming);
            this.panelDimming.Controls.Add(this.panelDALI);
            this.panelDimming.Controls.Add(this.panel0_10VDimming);
            this.panelDimming.Controls.Add(this.panelAstroDIM);
            this.panelDimming.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDimming.Location = new System.Drawing.Point(6, 30);
            this.panelDimming.Margin = new System.Windows.Forms.Padding(6);
            this.panelDimming.Name = "panelDimming";
            this.panelDimming.Size = new System.Drawing.Size(738, 268);
            this.panelDimming.TabIndex = 3;
            // 
            // EnableDEXAL
            // 
            this.EnableDEXAL.AutoSize = true;
            this.EnableDEXAL.Location = new System.Drawing.Point(528, 8);
            this.EnableDEXAL.Margin = new System.Windows.Forms.Padding(6);
            this.EnableDEXAL.Name = "EnableDEXAL";
            this.EnableDEXAL.Size = new System.Drawing.Size(186, 29);
            this.EnableDEXAL.TabIndex = 13;
            this.EnableDEXAL.Text = "Enable DEXAL";
            this.EnableDEXAL.UseVisualStyleBackColor = true;
            this.EnableDEXAL.Visible = false;
            this.EnableDEXAL.CheckedChanged += new System.EventHandler(this.EnableDEXAL_CheckedChanged);
            // 
            // rbtnUseSensorDIM
            // 
            this.rbtnUseSensorDIM.AutoSize = true;
            this.rbtnUseSensorDIM.Location = new System.Drawing.Point(240, 6);
            this.rbtnUseSensorDIM.Margin = new System.Windows.Forms.Padding(6);
            this.rbtnUseSensorDIM.Name = "rbtnUseSensorDIM";
            this.rbtnUseSensorDIM.Size = new System.Drawing.Size(149, 29);
            this.rbtnUseSensorDIM.TabIndex = 19;
            this.rbtnUseSensorDIM.TabStop = true;
            this.rbtnUseSensorDIM.Text = "SensorDIM";
            this.rbtnUseSensorDIM.UseVisualStyleBackColor = true;
            this.rbtnUseSensorDIM.Visible = false;
            this.rbtnUseSensorDIM.CheckedChanged += new System.EventHandler(this.rbtnDimmingMode_CheckedChanged);
            // 
            // labelDimBorder
            // 
            this.labelDimBorder.BackColor = System.Drawing.SystemColors.Control;
            this.labelDimBorder.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelDimBorder.Location = new System.Drawing.Point(8, 44);
            this.labelDimBorder.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelDimBorder.Name = "labelDimBorder";
            this.labelDimBorder.Size = new System.Drawing.Size(720, 4);
            this.labelDimBorder.TabIndex = 18;
            // 
            // rbtnUseDALI
            // 
            this.rbtnUseDALI.AutoSize = true;
            this.rbtnUseDALI.Location = new System.Drawing.Point(418, 6);
            this.rbtnUseDALI.Margin = new System.Windows.Forms.Padding(6);
            this.rbtnUseDALI.Name = "rbtnUseDALI";
            this.rbtnUseDALI.Size = new System.Drawing.Size(89, 29);
            this.rbtnUseDALI.TabIndex = 3;
            this.rbtnUseDALI.Text = "DALI";
            this.rbtnUseDALI.UseVisualStyleBackColor = true;
            this.rbtnUseDALI.CheckedChanged += new System.EventHandler(this.rbtnDimmingMode_CheckedChanged);
            // 
            // rbtnUseAstroDim
            // 
            this.rbtnUseAstroDim.AutoSize = true;
            this.rbtnUseAstroDim.Location = new System.Drawing.Point(240, 6);
            this.rbtnUseAstroDim.Margin = new System.Windows.Forms.Padding(6);
            this.rbtnUseAstroDim.Name = "rbtnUseAstroDim";
            this.rbtnUseAstroDim.Size = new System.Drawing.Size(131, 29);
            this.rbtnUseAstroDim.TabIndex = 2;
            this.rbtnUseAstroDim.Text = "AstroDIM";
            this.rbtnUseAstroDim.UseVisualStyleBackColor = true;
            this.rbtnUseAstroDim.CheckedChanged += new System.EventHandler(this.rbtnDimmingMode_CheckedChanged);
            // 
            // rbtnUse0_10VDimming
            // 
            this.rbtnUse0_10VDimming.AutoSize = true;
            this.rbtnUse0_10VDimming.Checked = true;
            this.rbtnUse0_10VDimming.Location = new System.Drawing.Point(18, 6);
            this.rbtnUse0_10VDimming.Margin = new System.Windows.Forms.Padding(6);
            this.rbtnUse0_10VDimming.Name = "rbtnUse0_10VDimming";
            this.rbtnUse0_10VDimming.Size = new System.Drawing.Size(186, 29);
            this.rbtnUse0_10VDimming.TabIndex = 1;
            this.rbtnUse0_10VDimming.TabStop = true;
            this.rbtnUse0_10VDimming.Text = "0-10V dimming";
            this.rbtnUse0_10VDimming.UseVisualStyleBackColor = true;
            this.rbtnUse0_10VDimming.CheckedChanged += new System.EventHandler(this.rbtnDimmingMode_CheckedChanged);
            // 
            // panelDALI
            // 
            this.panelDALI.Controls.Add(this.label11);
            this.panelDALI.Controls.Add(this.btnViewDALIDimChart);
            this.panelDALI.Controls.Add(this.textBoxDaliInput);
            this.panelDALI.Controls.Add(this.label9);
            this.panelDALI.Controls.Add(this.radioDaliLog);
            this.panelDALI.Controls.Add(this.radioDaliLinear);
            this.panelDALI.Location = new System.Drawing.Point(0, 52);
            this.panelDALI.Margin = new System.Windows.Forms.Padding(6);
            this.panelDALI.Name = "panelDALI";
            this.panelDALI.Size = new System.Drawing.Size(738, 208);
            this.panelDALI.TabIndex = 5;
            this.panelDALI.Visible = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(604, 96);
            this.label11.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(31, 25);
            this.label11.TabIndex = 5;
            this.label11.Text = "%";
            // 
            // btnViewDALIDimChart
            // 
            this.btnViewDALIDimChart.Location = new System.Drawing.Point(326, 138);
            this.btnViewDALIDimChart.Margin = new System.Windows.Forms.Padding(6);
            this.btnViewDALIDimChart.Name = "btnViewDALIDimChart";
            this.btnViewDALIDimChart.Size = new System.Drawing.Size(272, 44);
            this.btnViewDALIDimChart.TabIndex = 4;
            this.btnViewDALIDimChart.Text = "View Dimming Curve";
            this.btnViewDALIDimChart.UseVisualStyleBackColor = true;
            this.btnViewDALIDimChart.Click += new System.EventHandler(this.btnViewDALIDimChart_Click);
            // 
            // textBoxDaliInput
            // 
            this.textBoxDaliInput.Location = new System.Drawing.Point(326, 88);
            this.textBoxDaliInput.Margin = new System.Windows.Forms.Padding(6);
            this.textBoxDaliInput.Name = "textBoxDaliInput";
            this.textBoxDaliInput.Size = new System.Drawing.Size(268, 31);
            this.textBoxDaliInput.TabIndex = 3;
            this.textBoxDaliInput.TextChanged += new System.EventHandler(this.textBoxDaliInput_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 98);
            this.label9.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(245, 25);
            this.label9.TabIndex = 2;
            this.label9.Text = "Minimum Dimming Level";
            // 
            // radioDaliLog
            // 
            this.radioDaliLog.AutoSize = true;
            this.radioDaliLog.Location = new System.Drawing.Point(240, 31);
            this.radioDaliLog.Margin = new System.Windows.Forms.Padding(6);
            this.radioDaliLog.Name = "radioDaliLog";
            this.radioDaliLog.Size = new System.Drawing.Size(154, 29);
            this.radioDaliLog.TabIndex = 1;
            this.radioDaliLog.TabStop = true;
            this.radioDaliLog.Text = "Logarithmic";
            this.radioDaliLog.UseVisualStyleBackColor = true;
            this.radioDaliLog.CheckedChanged += new System.EventHandler(this.rbtDALItype_CheckedChanged);
            // 
            // radioDaliLinear
            // 
            this.radioDaliLinear.AutoSize = true;
            this.radioDaliLinear.Location = new System.Drawing.Point(18, 31);
            this.radioDaliLinear.Margin = new System.Windows.Forms.Padding(6);
            this.radioDaliLinear.Name = "radioDaliLinear";
            this.radioDaliLinear.Size = new System.Drawing.Size(103, 29);
            this.radioDaliLinear.TabIndex = 0;
            this.radioDaliLinear.TabStop = true;
            this.radioDaliLinear.Text = "Linear";
            this.radioDaliLinear.UseVisualStyleBackColor = true;
            this.radioDaliLinear.CheckedChanged += new System.EventHandler(this.rbtDALItype_CheckedChanged);
            // 
            // panel0_10VDimming
            // 
            this.panel0_10VDimming.Controls.Add(this.rbtnDimFloorStandart);
            this.panel0_10VDimming.Controls.Add(this.rbtnDimFloorTrue1);
            this.panel0_10VDimming.Controls.Add(this.labelOutputPWMMode_2);
            this.panel0_10VDimming.Controls.Add(this.label8);
            this.panel0_10VDimming.Controls.Add(this.btnView0_10VDimChart);
            this.panel0_10VDimming.Controls.Add(this.labelDimmingMinLevel);
            this.panel0_10VDimming.Controls.Add(this.tboxDimmingMinLevel);
            this.panel0_10VDimming.Location = new System.Drawing.Point(0, 60);
            this.panel0_10VDimming.Margin = new System.Windows.Forms.Padding(6);
            this.panel0_10VDimming.Name = "panel0_10VDimming";
            this.panel0_10VDimming.Size = new System.Drawing.Size(738, 208);
            this.panel0_10VDimming.TabIndex = 5;
            // 
            // rbtnDimFloorStandart
            // 
            this.rbtnDimFloorStandart.AutoSize = true;
            this.rbtnDimFloorStandart.Location = new System.Drawing.Point(18, 62);
            this.rbtnDimFloorStandart.Margin = new System.Windows.Forms.Padding(6);
            this.rbtnDimFloorStandart.Name = "rbtnDimFloorStandart";
            this.rbtnDimFloorStandart.Size = new System.Drawing.Size(130, 29);
            this.rbtnDimFloorStandart.TabIndex = 2;
            this.rbtnDimFloorStandart.TabStop = true;
            this.rbtnDimFloorStandart.Text = "Standard";
            this.rbtnDimFloorStandart.UseVisualStyleBackColor = true;
            this.rbtnDimFloorStandart.CheckedChanged += new System.EventHandler(this.rbtnDimFloorCheckedChanged);
            // 
            // rbtnDimFloorTrue1
            // 
            this.rbtnDimFloorTrue1.AutoSize = true;
            this.rbtnDimFloorTrue1.Location = new System.Drawing.Point(18, 17);
            this.rbtnDimFloorTrue1.Margin = new System.Windows.Forms.Padding(6);
            this.rbtnDimFloorTrue1.Name = "rbtnDimFloorTrue1";
            this.rbtnDimFloorTrue1.Size = new System.Drawing.Size(137, 29);
            this.rbtnDimFloorTrue1.TabIndex = 1;
            this.rbtnDimFloorTrue1.TabStop = true;
            this.rbtnDimFloorTrue1.Text = "TRUE 1%";
            this.rbtnDimFloorTrue1.UseVisualStyleBackColor = true;
            this.rbtnDimFloorTrue1.CheckedChanged += new System.EventHandler(this.rbtnDimFloorCheckedChanged);
            // 
            // labelOutputPWMMode_2
            // 
            this.labelOutputPWMMode_2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelOutputPWMMode_2.Location = new System.Drawing.Point(270, 158);
            this.labelOutputPWMMode_2.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelOutputPWMMode_2.Name = "labelOutputPWMMode_2";
            this.labelOutputPWMMode_2.Size = new System.Drawing.Size(448, 25);
            this.labelOutputPWMMode_2.TabIndex = 14;
            this.labelOutputPWMMode_2.Text = "Curve may not represent actual performance";
            this.labelOutputPWMMode_2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelOutputPWMMode_2.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(658, 52);
            this.label8.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(31, 25);
            this.label8.TabIndex = 15;
            this.label8.Text = "%";
            // 
            // btnView0_10VDimChart
            // 
            this.btnView0_10VDimChart.Location = new System.Drawing.Point(356, 106);
            this.btnView0_10VDimChart.Margin = new System.Windows.Forms.Padding(6);
            this.btnView0_10VDimChart.Name = "btnView0_10VDimChart";
            this.btnView0_10VDimChart.Size = new System.Drawing.Size(290, 44);
            this.btnView0_10VDimChart.TabIndex = 4;
            this.btnView0_10VDimChart.Text = "View Dimming Curve";
            this.btnView0_10VDimChart.UseVisualStyleBackColor = true;
            this.btnView0_10VDimChart.Click += new System.EventHandler(this.btnView0_10VDimChart_Click);
            // 
            // labelDimmingMinLevel
            // 
            this.labelDimmingMinLevel.AutoSize = true;
            this.labelDimmingMinLevel.Location = new System.Drawing.Point(354, 17);
            this.labelDimmingMinLevel.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelDimmingMinLevel.Name = "labelDimmingMinLevel";
            this.labelDimmingMinLevel.Size = new System.Drawing.Size(241, 25);
            this.labelDimmingMinLevel.TabIndex = 13;
            this.labelDimmingMinLevel.Text = "Minimum dimming level:";
            // 
            // tboxDimmingMinLevel
            // 
            this.tboxDimmingMinLevel.Location = new System.Drawing.Point(356, 46);
            this.tboxDimmingMinLevel.Margin = new System.Windows.Forms.Padding(6);
            this.tboxDimmingMinLevel.MaxLength = 2;
            this.tboxDimmingMinLevel.Name = "tboxDimmingMinLevel";
            this.tboxDimmingMinLevel.Size = new System.Drawing.Size(286, 31);
            this.tboxDimmingMinLevel.TabIndex = 3;
            this.tboxDimmingMinLevel.Text = "20";
            this.tboxDimmingMinLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tboxDimmingMinLevel.Validated += new System.EventHandler(this.tboxDimmingMinLevel_Validated);
            // 
            // panelAstroDIM
            // 
            this.panelAstroDIM.Controls.Add(this.btnConfigAstroDIM);
            this.panelAstroDIM.Location = new System.Drawing.Point(316, 52);
            this.panelAstroDIM.Margin = new System.Windows.Forms.Padding(6);
            this.panelAstroDIM.Name = "panelAstroDIM";
            this.panelAstroDIM.Size = new System.Drawing.Size(422, 208);
            this.panelAstroDIM.TabIndex = 6;
            this.panelAstroDIM.Visible = false;
            // 
            // btnConfigAstroDIM
            // 
            this.btnConfigAstroDIM.Location = new System.Drawing.Point(208, 58);
            this.btnConfigAstroDIM.Margin = new System.Windows.Forms.Padding(6);
            this.btnConfigAstroDIM.Name = "btnConfigAstroDIM";
            this.btnConfigAstroDIM.Size = new System.Drawing.Size(290, 44);
            this.btnConfigAstroDIM.TabIndex = 0;
            this.btnConfigAstroDIM.Text = "Config AstroDIM";
            this.btnConfigAstroDIM.UseVisualStyleBackColor = true;
            this.btnConfigAstroDIM.Click += new System.EventHandler(this.btnAstroDimConfig_click);
            // 
            // ckboxEnableDimming
            // 
            this.ckboxEnableDimming.AutoSize = true;
            this.ckboxEnableDimming.Checked = true;
            this.ckboxEnableDimming.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckboxEnableDimming.Location = new System.Drawing.Point(18, -2);
            this.ckboxEnableDimming.Margin = new System.Windows.Forms.Padding(6);
            this.ckboxEnableDimming.Name = "ckboxEnableDimming";
            this.ckboxEnableDimming.Size = new System.Drawing.Size(200, 29);
            this.ckboxEnableDimming.TabIndex = 0;
            this.ckboxEnableDimming.Text = "Enable Dimming";
            this.ckboxEnableDimming.UseVisualStyleBackColor = true;
            this.ckboxEnableDimming.CheckedChanged += new System.EventHandler(this.ckboxEnableDimming_CheckedChanged);
            // 
            // checkBox_dim_to_off
            // 
            this.checkBox_dim_to_off.AutoSize = true;
            this.errorProvider_em_warranty.SetIconPadding(this.checkBox_dim_to_off, 1);
            this.checkBox_dim_to_off.Location = new System.Drawing.Point(24, 69);
            this.checkBox_dim_to_off.Margin = new System.Windows.Forms.Padding(6);
            this.checkBox_dim_to_off.Name = "checkBox_dim_to_off";
            this.checkBox_dim_to_off.Size = new System.Drawing.Size(139, 29);
            this.checkBox_dim_to_off.TabIndex = 1;
            this.checkBox_dim_to_off.Text = "Dim to Off";
            this.checkBox_dim_to_off.UseVisualStyleBackColor = true;
            this.checkBox_dim_to_off.CheckedChanged += new System.EventHandler(this.checkBox_dim_to_off_CheckedChanged);
            // 
            // checkBox_soft_start
            // 
            this.checkBox_soft_start.AutoSize = true;
            this.checkBox_soft_start.Location = new System.Drawing.Point(24, 33);
            this.checkBox_soft_start.Margin = new System.Windows.Forms.Padding(6);
            this.checkBox_soft_start.Name = "checkBox_soft_start";
            this.checkBox_soft_start.Size = new System.Drawing.Size(133, 29);
            this.checkBox_soft_start.TabIndex = 0;
            this.checkBox_soft_start.Text = "Soft Start";
            this.checkBox_soft_start.UseVisualStyleBackColor = true;
            this.checkBox_soft_start.CheckedChanged += new System.EventHandler(this.checkBox_soft_start_CheckedChanged);
            // 
            // btnAutoProgram
            // 
            this.btnAutoProgram.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnAutoProgram.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAutoProgram.Location = new System.Drawing.Point(587, 6);
            this.btnAutoProgram.Margin = new System.Windows.Forms.Padding(6);
            this.btnAutoProgram.Name = "btnAutoProgram";
            this.btnAutoProgram.Size = new System.Drawing.Size(364, 150);
            this.btnAutoProgram.TabIndex = 1;
            this.btnAutoProgram.Text = "&Auto Program";
            this.btnAutoProgram.UseVisualStyleBackColor = true;
            this.btnAutoProgram.Click += new System.EventHandler(this.btnAutoProgram_Click);
            // 
            // btnRead
            // 
            this.btnRead.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnRead.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRead.Location = new System.Drawing.Point(1170, 6);
            this.btnRead.Margin = new System.Windows.Forms.Padding(6);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(364, 150);
            this.btnRead.TabIndex = 2;
            this.btnRead.Text = global::OTProgramTool.StringRes.Button_Read;
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // statusStripMain
            // 
            this.statusStripMain.AutoSize = false;
            this.statusStripMain.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.statusStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabelComboxStatus,
            this.statusLabelDriverStatus,
            this.statusLabelCloudStatus,
            this.statusLabelVersion});
            this.statusStripMain.Location = new System.Drawing.Point(0, 1421);
            this.statusStripMain.Name = "statusStripMain";
            this.statusStripMain.Padding = new System.Windows.Forms.Padding(2, 0, 28, 0);
            this.statusStripMain.Size = new System.Drawing.Size(1590, 46);
            this.statusStripMain.SizingGrip = false;
            this.statusStripMain.TabIndex = 9;
            this.statusStripMain.Text = "statusStrip1";
            this.statusStripMain.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.statusStripMain_ItemClicked);
            // 
            // statusLabelComboxStatus
            // 
            this.statusLabelComboxStatus.AutoSize = false;
            this.statusLabelComboxStatus.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.statusLabelComboxStatus.Image = ((System.Drawing.Image)(resources.GetObject("statusLabelComboxStatus.Image")));
            this.statusLabelComboxStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.statusLabelComboxStatus.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.statusLabelComboxStatus.Name = "statusLabelComboxStatus";
            this.statusLabelComboxStatus.Size = new System.Drawing.Size(195, 36);
            this.statusLabelComboxStatus.Text = "statusLabelComboxStatus";
            this.statusLabelComboxStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // statusLabelDriverStatus
            // 
            this.statusLabelDriverStatus.AutoSize = false;
            this.statusLabelDriverStatus.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.statusLabelDriverStatus.Image = ((System.Drawing.Image)(resources.GetObject("statusLabelDriverStatus.Image")));
            this.statusLabelDriverStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.statusLabelDriverStatus.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.statusLabelDriverStatus.Name = "statusLabelDriverStatus";
            this.statusLabelDriverStatus.Size = new System.Drawing.Size(215, 36);
            this.statusLabelDriverStatus.Text = "statusLabelDriverStatus";
            this.statusLabelDriverStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // statusLabelCloudStatus
            // 
            this.statusLabelCloudStatus.AutoSize = false;
            this.statusLabelCloudStatus.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.statusLabelCloudStatus.Image = ((System.Drawing.Image)(resources.GetObject("statusLabelCloudStatus.Image")));
            this.statusLabelCloudStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.statusLabelCloudStatus.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.statusLabelCloudStatus.Name = "statusLabelCloudStatus";
            this.statusLabelCloudStatus.Size = new System.Drawing.Size(220, 36);
            this.statusLabelCloudStatus.Text = "Cloud Services";
            this.statusLabelCloudStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // statusLabelVersion
            // 
            this.statusLabelVersion.Name = "statusLabelVersion";
            this.statusLabelVersion.Size = new System.Drawing.Size(65, 36);
            this.statusLabelVersion.Text = "v 1.0";
            this.statusLabelVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.statusLabelVersion.Click += new System.EventHandler(this.statusLabelVersion_Click);
            // 
            // imageListLED
            // 
            this.imageListLED.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLED.ImageStream")));
            this.imageListLED.TransparentColor = System.Drawing.Color.Empty;
            this.imageListLED.Images.SetKeyName(0, "ledred.png");
            this.imageListLED.Images.SetKeyName(1, "ledyellow.png");
            this.imageListLED.Images.SetKeyName(2, "ledgreen.png");
            this.imageListLED.Images.SetKeyName(3, "ledblue.png");
            // 
            // imageListFlags
            // 
            this.imageListFlags.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListFlags.ImageStream")));
            this.imageListFlags.TransparentColor = System.Drawing.Color.Empty;
            this.imageListFlags.Images.SetKeyName(0, "United-States-Flag-icon16.png");
            this.imageListFlags.Images.SetKeyName(1, "Mexico-Flag-icon16.png");
            // 
            // gboxConstLumen
            // 
            this.gboxConstLumen.Controls.Add(this.ckboxTW_CustomLE);
            this.gboxConstLumen.Controls.Add(this.ckboxTunableWhite);
            this.gboxConstLumen.Controls.Add(this.labelRunTime);
            this.gboxConstLumen.Controls.Add(this.ckboxConstLumen);
            this.gboxConstLumen.Controls.Add(this.panelConstLumen);
            this.gboxConstLumen.Controls.Add(this.panelTW_SyrovioLE);
            this.gboxConstLumen.Controls.Add(this.panelTW_CustomLE);
            this.gboxConstLumen.Location = new System.Drawing.Point(776, 535);
            this.gboxConstLumen.Margin = new System.Windows.Forms.Padding(6);
            this.gboxConstLumen.Name = "gboxConstLumen";
            this.gboxConstLumen.Padding = new System.Windows.Forms.Padding(6);
            this.gboxConstLumen.Size = new System.Drawing.Size(750, 304);
            this.gboxConstLumen.TabIndex = 6;
            this.gboxConstLumen.TabStop = false;
            // 
            // ckboxTW_CustomLE
            // 
            this.ckboxTW_CustomLE.AutoSize = true;
            this.ckboxTW_CustomLE.Location = new System.Drawing.Point(206, 0);
            this.ckboxTW_CustomLE.Margin = new System.Windows.Forms.Padding(6);
            this.ckboxTW_CustomLE.Name = "ckboxTW_CustomLE";
            this.ckboxTW_CustomLE.Size = new System.Drawing.Size(222, 29);
            this.ckboxTW_CustomLE.TabIndex = 2;
            this.ckboxTW_CustomLE.Text = "Enable Custom LE";
            this.ckboxTW_CustomLE.UseVisualStyleBackColor = true;
            this.ckboxTW_CustomLE.Visible = false;
            this.ckboxTW_CustomLE.CheckedChanged += new System.EventHandler(this.checkBoxCustomLE_CheckedChanged);
            // 
            // ckboxTunableWhite
            // 
            this.ckboxTunableWhite.AutoSize = true;
            this.ckboxTunableWhite.Location = new System.Drawing.Point(18, 0);
            this.ckboxTunableWhite.Margin = new System.Windows.Forms.Padding(6);
            this.ckboxTunableWhite.Name = "ckboxTunableWhite";
            this.ckboxTunableWhite.Size = new System.Drawing.Size(150, 29);
            this.ckboxTunableWhite.TabIndex = 1;
            this.ckboxTunableWhite.Text = "Enable TW";
            this.ckboxTunableWhite.UseVisualStyleBackColor = true;
            this.ckboxTunableWhite.CheckedChanged += new System.EventHandler(this.checkBox_tw_CheckedChanged);
            // 
            // labelRunTime
            // 
            this.labelRunTime.AutoSize = true;
            this.labelRunTime.Location = new System.Drawing.Point(466, 0);
            this.labelRunTime.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelRunTime.Name = "labelRunTime";
            this.labelRunTime.Size = new System.Drawing.Size(266, 25);
            this.labelRunTime.TabIndex = 15;
            this.labelRunTime.Text = "Operating Time: --- kHours";
            // 
            // ckboxConstLumen
            // 
            this.ckboxConstLumen.AutoSize = true;
            this.ckboxConstLumen.Checked = true;
            this.ckboxConstLumen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckboxConstLumen.Location = new System.Drawing.Point(18, 0);
            this.ckboxConstLumen.Margin = new System.Windows.Forms.Padding(6);
            this.ckboxConstLumen.Name = "ckboxConstLumen";
            this.ckboxConstLumen.Size = new System.Drawing.Size(284, 29);
            this.ckboxConstLumen.TabIndex = 0;
            this.ckboxConstLumen.Text = " Constant Lumen Module";
            this.ckboxConstLumen.UseVisualStyleBackColor = true;
            this.ckboxConstLumen.CheckedChanged += new System.EventHandler(this.ckboxConstLumen_CheckedChanged);
            // 
            // panelConstLumen
            // 
            this.panelConstLumen.Controls.Add(this.labelConstLumen100Per);
            this.panelConstLumen.Controls.Add(this.btnViewGraphCLM);
            this.panelConstLumen.Controls.Add(this.labelkHours1);
            this.panelConstLumen.Controls.Add(this.dataGridViewConstLumen);
            this.panelConstLumen.Controls.Add(this.labelPercentCLM);
            this.panelConstLumen.Location = new System.Drawing.Point(6, 29);
            this.panelConstLumen.Margin = new System.Windows.Forms.Padding(6);
            this.panelConstLumen.Name = "panelConstLumen";
            this.panelConstLumen.Size = new System.Drawing.Size(738, 269);
            this.panelConstLumen.TabIndex = 1;
            this.panelConstLumen.Visible = false;
            // 
            // labelConstLumen100Per
            // 
            this.labelConstLumen100Per.AutoSize = true;
            this.labelConstLumen100Per.Location = new System.Drawing.Point(52, 10);
            this.labelConstLumen100Per.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelConstLumen100Per.Name = "labelConstLumen100Per";
            this.labelConstLumen100Per.Size = new System.Drawing.Size(158, 25);
            this.labelConstLumen100Per.TabIndex = 11;
            this.labelConstLumen100Per.Text = "100% = 350mA";
            // 
            // btnViewGraphCLM
            // 
            this.btnViewGraphCLM.Location = new System.Drawing.Point(356, 212);
            this.btnViewGraphCLM.Margin = new System.Windows.Forms.Padding(6);
            this.btnViewGraphCLM.Name = "btnViewGraphCLM";
            this.btnViewGraphCLM.Size = new System.Drawing.Size(274, 44);
            this.btnViewGraphCLM.TabIndex = 1;
            this.btnViewGraphCLM.Text = "View Graph";
            this.btnViewGraphCLM.UseVisualStyleBackColor = true;
            this.btnViewGraphCLM.Click += new System.EventHandler(this.btnViewGraphCLM_Click);
            // 
            // labelkHours1
            // 
            this.labelkHours1.AutoSize = true;
            this.labelkHours1.Location = new System.Drawing.Point(642, 150);
            this.labelkHours1.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelkHours1.Name = "labelkHours1";
            this.labelkHours1.Size = new System.Drawing.Size(80, 25);
            this.labelkHours1.TabIndex = 13;
            this.labelkHours1.Text = "kHours";
            // 
            // dataGridViewConstLumen
            // 
            this.dataGridViewConstLumen.AllowUserToAddRows = false;
            this.dataGridViewConstLumen.AllowUserToDeleteRows = false;
            this.dataGridViewConstLumen.AllowUserToResizeColumns = false;
            this.dataGridViewConstLumen.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewConstLumen.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewConstLumen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewConstLumen.ColumnHeadersVisible = false;
            this.dataGridViewConstLumen.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewConstLumen.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewConstLumen.Location = new System.Drawing.Point(14, 102);
            this.dataGridViewConstLumen.Margin = new System.Windows.Forms.Padding(6);
            this.dataGridViewConstLumen.MultiSelect = false;
            this.dataGridViewConstLumen.Name = "dataGridViewConstLumen";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewConstLumen.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewConstLumen.RowHeadersVisible = false;
            this.dataGridViewConstLumen.RowHeadersWidth = 82;
            this.dataGridViewConstLumen.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridViewConstLumen.Size = new System.Drawing.Size(614, 90);
            this.dataGridViewConstLumen.TabIndex = 0;
            this.dataGridViewConstLumen.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewConstLumen_CellValidated);
            this.dataGridViewConstLumen.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewConstLumen_CellValidating);
            this.dataGridViewConstLumen.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewConstLumen_KeyDown);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Column1";
            this.Column1.MaxInputLength = 3;
            this.Column1.MinimumWidth = 10;
            this.Column1.Name = "Column1";
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width = 38;
            // 
            // Column2
            // 
            this.Column2.MaxInputLength = 3;
            this.Column2.MinimumWidth = 10;
            this.Column2.Name = "Column2";
            this.Column2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column2.Width = 38;
            // 
            // Column3
            // 
            this.Column3.MaxInputLength = 3;
            this.Column3.MinimumWidth = 10;
            this.Column3.Name = "Column3";
            this.Column3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column3.Width = 38;
            // 
            // Column4
            // 
            this.Column4.MaxInputLength = 3;
            this.Column4.MinimumWidth = 10;
            this.Column4.Name = "Column4";
            this.Column4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column4.Width = 38;
            // 
            // Column5
            // 
            this.Column5.MaxInputLength = 3;
            this.Column5.MinimumWidth = 10;
            this.Column5.Name = "Column5";
            this.Column5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column5.Width = 38;
            // 
            // Column6
            // 
            this.Column6.MaxInputLength = 3;
            this.Column6.MinimumWidth = 10;
            this.Column6.Name = "Column6";
            this.Column6.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column6.Width = 38;
            // 
            // Column7
            // 
            this.Column7.MaxInputLength = 3;
            this.Column7.MinimumWidth = 10;
            this.Column7.Name = "Column7";
            this.Column7.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column7.Width = 38;
            // 
            // Column8
            // 
            this.Column8.MaxInputLength = 3;
            this.Column8.MinimumWidth = 10;
            this.Column8.Name = "Column8";
            this.Column8.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column8.Width = 38;
            // 
            // labelPercentCLM
            // 
            this.labelPercentCLM.AutoSize = true;
            this.labelPercentCLM.Location = new System.Drawing.Point(642, 112);
            this.labelPercentCLM.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelPercentCLM.Name = "labelPercentCLM";
            this.labelPercentCLM.Size = new System.Drawing.Size(31, 25);
            this.labelPercentCLM.TabIndex = 12;
            this.labelPercentCLM.Text = "%";
            // 
            // panelTW_SyrovioLE
            // 
            this.panelTW_SyrovioLE.Controls.Add(this.btnViewNAEDtoCI);
            this.panelTW_SyrovioLE.Controls.Add(this.labelTWModuleNAED);
            this.panelTW_SyrovioLE.Controls.Add(this.labelTWLumens);
            this.panelTW_SyrovioLE.Controls.Add(this.labelTWModuleQty);
            this.panelTW_SyrovioLE.Controls.Add(this.tbox_TW_NumBoards);
            this.panelTW_SyrovioLE.Controls.Add(this.tbox_TW_MaxLumens);
            this.panelTW_SyrovioLE.Controls.Add(this.cbbox_TW_SyrovioLE_NAED);
            this.panelTW_SyrovioLE.Location = new System.Drawing.Point(6, 31);
            this.panelTW_SyrovioLE.Margin = new System.Windows.Forms.Padding(6);
            this.panelTW_SyrovioLE.Name = "panelTW_SyrovioLE";
            this.panelTW_SyrovioLE.Size = new System.Drawing.Size(740, 267);
            this.panelTW_SyrovioLE.TabIndex = 16;
            this.panelTW_SyrovioLE.Visible = false;
            // 
            // btnViewNAEDtoCI
            // 
            this.btnViewNAEDtoCI.Location = new System.Drawing.Point(408, 108);
            this.btnViewNAEDtoCI.Margin = new System.Windows.Forms.Padding(6);
            this.btnViewNAEDtoCI.Name = "btnViewNAEDtoCI";
            this.btnViewNAEDtoCI.Size = new System.Drawing.Size(274, 44);
            this.btnViewNAEDtoCI.TabIndex = 12;
            this.btnViewNAEDtoCI.Text = "NAED to CI Code Conversion";
            this.btnViewNAEDtoCI.UseVisualStyleBackColor = true;
            this.btnViewNAEDtoCI.Click += new System.EventHandler(this.btnViewNAEDtoCI_Click);
            // 
            // labelTWModuleNAED
            // 
            this.labelTWModuleNAED.AutoSize = true;
            this.labelTWModuleNAED.Location = new System.Drawing.Point(10, 6);
            this.labelTWModuleNAED.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelTWModuleNAED.Name = "labelTWModuleNAED";
            this.labelTWModuleNAED.Size = new System.Drawing.Size(178, 25);
            this.labelTWModuleNAED.TabIndex = 5;
            this.labelTWModuleNAED.Text = "LED board NAED";
            // 
            // labelTWLumens
            // 
            this.labelTWLumens.AutoSize = true;
            this.labelTWLumens.Location = new System.Drawing.Point(10, 85);
            this.labelTWLumens.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelTWLumens.Name = "labelTWLumens";
            this.labelTWLumens.Size = new System.Drawing.Size(135, 25);
            this.labelTWLumens.TabIndex = 4;
            this.labelTWLumens.Text = "Max Lumens";
            // 
            // labelTWModuleQty
            // 
            this.labelTWModuleQty.AutoSize = true;
            this.labelTWModuleQty.Location = new System.Drawing.Point(10, 162);
            this.labelTWModuleQty.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelTWModuleQty.Name = "labelTWModuleQty";
            this.labelTWModuleQty.Size = new System.Drawing.Size(208, 25);
            this.labelTWModuleQty.TabIndex = 3;
            this.labelTWModuleQty.Text = "Number LED Boards";
            // 
            // tbox_TW_NumBoards
            // 
            this.tbox_TW_NumBoards.Location = new System.Drawing.Point(16, 192);
            this.tbox_TW_NumBoards.Margin = new System.Windows.Forms.Padding(6);
            this.tbox_TW_NumBoards.Name = "tbox_TW_NumBoards";
            this.tbox_TW_NumBoards.Size = new System.Drawing.Size(238, 31);
            this.tbox_TW_NumBoards.TabIndex = 2;
            this.tbox_TW_NumBoards.TextChanged += new System.EventHandler(this.tw_textBox_num_boards_max_lumen_TextChanged);
            // 
            // tbox_TW_MaxLumens
            // 
            this.tbox_TW_MaxLumens.Location = new System.Drawing.Point(16, 112);
            this.tbox_TW_MaxLumens.Margin = new System.Windows.Forms.Padding(6);
            this.tbox_TW_MaxLumens.Name = "tbox_TW_MaxLumens";
            this.tbox_TW_MaxLumens.Size = new System.Drawing.Size(238, 31);
            this.tbox_TW_MaxLumens.TabIndex = 1;
            this.tbox_TW_MaxLumens.TextChanged += new System.EventHandler(this.tw_textBox_num_boards_max_lumen_TextChanged);
            // 
            // cbbox_TW_SyrovioLE_NAED
            // 
            this.cbbox_TW_SyrovioLE_NAED.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbbox_TW_SyrovioLE_NAED.FormattingEnabled = true;
            this.cbbox_TW_SyrovioLE_NAED.Location = new System.Drawing.Point(16, 33);
            this.cbbox_TW_SyrovioLE_NAED.Margin = new System.Windows.Forms.Padding(6);
            this.cbbox_TW_SyrovioLE_NAED.Name = "cbbox_TW_SyrovioLE_NAED";
            this.cbbox_TW_SyrovioLE_NAED.Size = new System.Drawing.Size(314, 33);
            this.cbbox_TW_SyrovioLE_NAED.TabIndex = 0;
            this.cbbox_TW_SyrovioLE_NAED.TextUpdate += new System.EventHandler(this.comboBox_tw_TextUpdate);
            // 
            // panelTW_CustomLE
            // 
            this.panelTW_CustomLE.Controls.Add(this.labelVoltsUnit_CW);
            this.panelTW_CustomLE.Controls.Add(this.labelVoltsUnit_WW);
            this.panelTW_CustomLE.Controls.Add(this.tbVoltageCLE_CW);
            this.panelTW_CustomLE.Controls.Add(this.tbVoltageCLE_WW);
            this.panelTW_CustomLE.Controls.Add(labelCLE_Volts);
            this.panelTW_CustomLE.Controls.Add(this.ckboxEnCLE_Curr6);
            this.panelTW_CustomLE.Controls.Add(this.ckboxEnCLE_Curr5);
            this.panelTW_CustomLE.Controls.Add(this.tboxCurrentCW6);
            this.panelTW_CustomLE.Controls.Add(this.tboxCurrentWW6);
            this.panelTW_CustomLE.Controls.Add(this.tboxCCT6);
            this.panelTW_CustomLE.Controls.Add(this.tboxCurrentCW5);
            this.panelTW_CustomLE.Controls.Add(this.tboxCurrentWW5);
            this.panelTW_CustomLE.Controls.Add(this.tboxCCT5);
            this.panelTW_CustomLE.Controls.Add(this.tboxCurrentCW4);
            this.panelTW_CustomLE.Controls.Add(this.tboxCurrentWW4);
            this.panelTW_CustomLE.Controls.Add(this.tboxCCT4);
            this.panelTW_CustomLE.Controls.Add(this.tboxCurrentCW3);
            this.panelTW_CustomLE.Controls.Add(this.tboxCurrentCW2);
            this.panelTW_CustomLE.Controls.Add(this.tboxCurrentWW3);
            this.panelTW_CustomLE.Controls.Add(this.tboxCurrentWW2);
            this.panelTW_CustomLE.Controls.Add(this.tboxCurrentCW1);
            this.panelTW_CustomLE.Controls.Add(this.tboxCCT3);
            this.panelTW_CustomLE.Controls.Add(this.tboxCurrentWW1);
            this.panelTW_CustomLE.Controls.Add(this.tboxCCT2);
            this.panelTW_CustomLE.Controls.Add(this.tboxCCT1);
            this.panelTW_CustomLE.Controls.Add(this.labelCWCurrentHeader);
            this.panelTW_CustomLE.Controls.Add(this.labelWWCurrentHeader);
            this.panelTW_CustomLE.Controls.Add(this.labelCCTHeader);
            this.panelTW_CustomLE.Location = new System.Drawing.Point(6, 31);
            this.panelTW_CustomLE.Margin = new System.Windows.Forms.Padding(6);
            this.panelTW_CustomLE.Name = "panelTW_CustomLE";
            this.panelTW_CustomLE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.panelTW_CustomLE.Size = new System.Drawing.Size(740, 267);
            this.panelTW_CustomLE.TabIndex = 31;
            this.panelTW_CustomLE.Visible = false;
            // 
            // labelVoltsUnit_CW
            // 
            this.labelVoltsUnit_CW.AutoSize = true;
            this.labelVoltsUnit_CW.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVoltsUnit_CW.Location = new System.Drawing.Point(706, 235);
            this.labelVoltsUnit_CW.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelVoltsUnit_CW.Name = "labelVoltsUnit_CW";
            this.labelVoltsUnit_CW.Size = new System.Drawing.Size(28, 26);
            this.labelVoltsUnit_CW.TabIndex = 18;
            this.labelVoltsUnit_CW.Text = "V";
            // 
            // labelVoltsUnit_WW
            // 
            this.labelVoltsUnit_WW.AutoSize = true;
            this.labelVoltsUnit_WW.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVoltsUnit_WW.Location = new System.Drawing.Point(464, 235);
            this.labelVoltsUnit_WW.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelVoltsUnit_WW.Name = "labelVoltsUnit_WW";
            this.labelVoltsUnit_WW.Size = new System.Drawing.Size(28, 26);
            this.labelVoltsUnit_WW.TabIndex = 17;
            this.labelVoltsUnit_WW.Text = "V";
            // 
            // tbVoltageCLE_CW
            // 
            this.tbVoltageCLE_CW.Location = new System.Drawing.Point(502, 231);
            this.tbVoltageCLE_CW.Margin = new System.Windows.Forms.Padding(6);
            this.tbVoltageCLE_CW.Multiline = true;
            this.tbVoltageCLE_CW.Name = "tbVoltageCLE_CW";
            this.tbVoltageCLE_CW.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tbVoltageCLE_CW.Size = new System.Drawing.Size(196, 29);
            this.tbVoltageCLE_CW.TabIndex = 22;
            this.tbVoltageCLE_CW.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbVoltageCLE_CW.Validated += new System.EventHandler(this.CLE_Validated);
            // 
            // tbVoltageCLE_WW
            // 
            this.tbVoltageCLE_WW.Location = new System.Drawing.Point(262, 231);
            this.tbVoltageCLE_WW.Margin = new System.Windows.Forms.Padding(6);
            this.tbVoltageCLE_WW.Multiline = true;
            this.tbVoltageCLE_WW.Name = "tbVoltageCLE_WW";
            this.tbVoltageCLE_WW.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tbVoltageCLE_WW.Size = new System.Drawing.Size(196, 29);
            this.tbVoltageCLE_WW.TabIndex = 21;
            this.tbVoltageCLE_WW.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbVoltageCLE_WW.Validated += new System.EventHandler(this.CLE_Validated);
            // 
            // ckboxEnCLE_Curr6
            // 
            this.ckboxEnCLE_Curr6.AutoSize = true;
            this.ckboxEnCLE_Curr6.Checked = true;
            this.ckboxEnCLE_Curr6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckboxEnCLE_Curr6.Location = new System.Drawing.Point(10, 200);
            this.ckboxEnCLE_Curr6.Margin = new System.Windows.Forms.Padding(6);
            this.ckboxEnCLE_Curr6.Name = "ckboxEnCLE_Curr6";
            this.ckboxEnCLE_Curr6.Size = new System.Drawing.Size(28, 27);
            this.ckboxEnCLE_Curr6.TabIndex = 17;
            this.ckboxEnCLE_Curr6.UseVisualStyleBackColor = true;
            this.ckboxEnCLE_Curr6.CheckedChanged += new System.EventHandler(this.CLE_Validated);
            // 
            // ckboxEnCLE_Curr5
            // 
            this.ckboxEnCLE_Curr5.AutoSize = true;
            this.ckboxEnCLE_Curr5.Checked = true;
            this.ckboxEnCLE_Curr5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckboxEnCLE_Curr5.Location = new System.Drawing.Point(10, 171);
            this.ckboxEnCLE_Curr5.Margin = new System.Windows.Forms.Padding(6);
            this.ckboxEnCLE_Curr5.Name = "ckboxEnCLE_Curr5";
            this.ckboxEnCLE_Curr5.Size = new System.Drawing.Size(28, 27);
            this.ckboxEnCLE_Curr5.TabIndex = 13;
            this.ckboxEnCLE_Curr5.UseVisualStyleBackColor = true;
            this.ckboxEnCLE_Curr5.CheckedChanged += new System.EventHandler(this.CLE_Validated);
            // 
            // tboxCurrentCW6
            // 
            this.tboxCurrentCW6.Location = new System.Drawing.Point(502, 194);
            this.tboxCurrentCW6.Margin = new System.Windows.Forms.Padding(6);
            this.tboxCurrentCW6.Multiline = true;
            this.tboxCurrentCW6.Name = "tboxCurrentCW6";
            this.tboxCurrentCW6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tboxCurrentCW6.Size = new System.Drawing.Size(196, 29);
            this.tboxCurrentCW6.TabIndex = 20;
            this.tboxCurrentCW6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tboxCurrentCW6.Validated += new System.EventHandler(this.CLE_Validated);
            // 
            // tboxCurrentWW6
            // 
            this.tboxCurrentWW6.Location = new System.Drawing.Point(262, 196);
            this.tboxCurrentWW6.Margin = new System.Windows.Forms.Padding(6);
            this.tboxCurrentWW6.Multiline = true;
            this.tboxCurrentWW6.Name = "tboxCurrentWW6";
            this.tboxCurrentWW6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tboxCurrentWW6.Size = new System.Drawing.Size(196, 29);
            this.tboxCurrentWW6.TabIndex = 19;
            this.tboxCurrentWW6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tboxCurrentWW6.Validated += new System.EventHandler(this.CLE_Validated);
            // 
            // tboxCCT6
            // 
            this.tboxCCT6.Location = new System.Drawing.Point(46, 196);
            this.tboxCCT6.Margin = new System.Windows.Forms.Padding(6);
            this.tboxCCT6.Multiline = true;
            this.tboxCCT6.Name = "tboxCCT6";
            this.tboxCCT6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tboxCCT6.Size = new System.Drawing.Size(196, 29);
            this.tboxCCT6.TabIndex = 18;
            this.tboxCCT6.Text = "6500";
            this.tboxCCT6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tboxCCT6.Validated += new System.EventHandler(this.CLE_Validated);
            // 
            // tboxCurrentCW5
            // 
            this.tboxCurrentCW5.Location = new System.Drawing.Point(502, 162);
            this.tboxCurrentCW5.Margin = new System.Windows.Forms.Padding(6);
            this.tboxCurrentCW5.Multiline = true;
            this.tboxCurrentCW5.Name = "tboxCurrentCW5";
            this.tboxCurrentCW5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tboxCurrentCW5.Size = new System.Drawing.Size(196, 29);
            this.tboxCurrentCW5.TabIndex = 16;
            this.tboxCurrentCW5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tboxCurrentCW5.Validated += new System.EventHandler(this.CLE_Validated);
            // 
            // tboxCurrentWW5
            // 
            this.tboxCurrentWW5.Location = new System.Drawing.Point(262, 163);
            this.tboxCurrentWW5.Margin = new System.Windows.Forms.Padding(6);
            this.tboxCurrentWW5.Multiline = true;
            this.tboxCurrentWW5.Name = "tboxCurrentWW5";
            this.tboxCurrentWW5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tboxCurrentWW5.Size = new System.Drawing.Size(196, 29);
            this.tboxCurrentWW5.TabIndex = 15;
            this.tboxCurrentWW5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tboxCurrentWW5.Validated += new System.EventHandler(this.CLE_Validated);
            // 
            // tboxCCT5
            // 
            this.tboxCCT5.Location = new System.Drawing.Point(46, 163);
            this.tboxCCT5.Margin = new System.Windows.Forms.Padding(6);
            this.tboxCCT5.Multiline = true;
            this.tboxCCT5.Name = "tboxCCT5";
            this.tboxCCT5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tboxCCT5.Size = new System.Drawing.Size(196, 29);
            this.tboxCCT5.TabIndex = 14;
            this.tboxCCT5.Text = "5500";
            this.tboxCCT5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tboxCCT5.Validated += new System.EventHandler(this.CLE_Validated);
            // 
            // tboxCurrentCW4
            // 
            this.tboxCurrentCW4.Location = new System.Drawing.Point(502, 129);
            this.tboxCurrentCW4.Margin = new System.Windows.Forms.Padding(6);
            this.tboxCurrentCW4.Multiline = true;
            this.tboxCurrentCW4.Name = "tboxCurrentCW4";
            this.tboxCurrentCW4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tboxCurrentCW4.Size = new System.Drawing.Size(196, 29);
            this.tboxCurrentCW4.TabIndex = 12;
            this.tboxCurrentCW4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tboxCurrentCW4.Validated += new System.EventHandler(this.CLE_Validated);
            // 
            // tboxCurrentWW4
            // 
            this.tboxCurrentWW4.Location = new System.Drawing.Point(262, 131);
            this.tboxCurrentWW4.Margin = new System.Windows.Forms.Padding(6);
            this.tboxCurrentWW4.Multiline = true;
            this.tboxCurrentWW4.Name = "tboxCurrentWW4";
            this.tboxCurrentWW4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tboxCurrentWW4.Size = new System.Drawing.Size(196, 29);
            this.tboxCurrentWW4.TabIndex = 11;
            this.tboxCurrentWW4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tboxCurrentWW4.Validated += new System.EventHandler(this.CLE_Validated);
            // 
            // tboxCCT4
            // 
            this.tboxCCT4.Location = new System.Drawing.Point(46, 131);
            this.tboxCCT4.Margin = new System.Windows.Forms.Padding(6);
            this.tboxCCT4.Multiline = true;
            this.tboxCCT4.Name = "tboxCCT4";
            this.tboxCCT4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tboxCCT4.Size = new System.Drawing.Size(196, 29);
            this.tboxCCT4.TabIndex = 10;
            this.tboxCCT4.Text = "4500";
            this.tboxCCT4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tboxCCT4.Validated += new System.EventHandler(this.CLE_Validated);
            // 
            // tboxCurrentCW3
            // 
            this.tboxCurrentCW3.Location = new System.Drawing.Point(502, 96);
            this.tboxCurrentCW3.Margin = new System.Windows.Forms.Padding(6);
            this.tboxCurrentCW3.Multiline = true;
            this.tboxCurrentCW3.Name = "tboxCurrentCW3";
            this.tboxCurrentCW3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tboxCurrentCW3.Size = new System.Drawing.Size(196, 29);
            this.tboxCurrentCW3.TabIndex = 9;
            this.tboxCurrentCW3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tboxCurrentCW3.Validated += new System.EventHandler(this.CLE_Validated);
            // 
            // tboxCurrentCW2
            // 
            this.tboxCurrentCW2.Location = new System.Drawing.Point(502, 63);
            this.tboxCurrentCW2.Margin = new System.Windows.Forms.Padding(6);
            this.tboxCurrentCW2.Multiline = true;
            this.tboxCurrentCW2.Name = "tboxCurrentCW2";
            this.tboxCurrentCW2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tboxCurrentCW2.Size = new System.Drawing.Size(196, 29);
            this.tboxCurrentCW2.TabIndex = 6;
            this.tboxCurrentCW2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tboxCurrentCW2.Validated += new System.EventHandler(this.CLE_Validated);
            // 
            // tboxCurrentWW3
            // 
            this.tboxCurrentWW3.Location = new System.Drawing.Point(262, 98);
            this.tboxCurrentWW3.Margin = new System.Windows.Forms.Padding(6);
            this.tboxCurrentWW3.Multiline = true;
            this.tboxCurrentWW3.Name = "tboxCurrentWW3";
            this.tboxCurrentWW3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tboxCurrentWW3.Size = new System.Drawing.Size(196, 29);
            this.tboxCurrentWW3.TabIndex = 8;
            this.tboxCurrentWW3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tboxCurrentWW3.Validated += new System.EventHandler(this.CLE_Validated);
            // 
            // tboxCurrentWW2
            // 
            this.tboxCurrentWW2.Location = new System.Drawing.Point(262, 65);
            this.tboxCurrentWW2.Margin = new System.Windows.Forms.Padding(6);
            this.tboxCurrentWW2.Multiline = true;
            this.tboxCurrentWW2.Name = "tboxCurrentWW2";
            this.tboxCurrentWW2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tboxCurrentWW2.Size = new System.Drawing.Size(196, 29);
            this.tboxCurrentWW2.TabIndex = 5;
            this.tboxCurrentWW2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tboxCurrentWW2.Validated += new System.EventHandler(this.CLE_Validated);
            // 
            // tboxCurrentCW1
            // 
            this.tboxCurrentCW1.Location = new System.Drawing.Point(502, 31);
            this.tboxCurrentCW1.Margin = new System.Windows.Forms.Padding(6);
            this.tboxCurrentCW1.Multiline = true;
            this.tboxCurrentCW1.Name = "tboxCurrentCW1";
            this.tboxCurrentCW1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tboxCurrentCW1.Size = new System.Drawing.Size(196, 29);
            this.tboxCurrentCW1.TabIndex = 3;
            this.tboxCurrentCW1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tboxCurrentCW1.Validated += new System.EventHandler(this.CLE_Validated);
            // 
            // tboxCCT3
            // 
            this.tboxCCT3.Location = new System.Drawing.Point(46, 98);
            this.tboxCCT3.Margin = new System.Windows.Forms.Padding(6);
            this.tboxCCT3.Multiline = true;
            this.tboxCCT3.Name = "tboxCCT3";
            this.tboxCCT3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tboxCCT3.Size = new System.Drawing.Size(196, 29);
            this.tboxCCT3.TabIndex = 7;
            this.tboxCCT3.Text = "4000";
            this.tboxCCT3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tboxCCT3.Validated += new System.EventHandler(this.CLE_Validated);
            // 
            // tboxCurrentWW1
            // 
            this.tboxCurrentWW1.Location = new System.Drawing.Point(262, 33);
            this.tboxCurrentWW1.Margin = new System.Windows.Forms.Padding(6);
            this.tboxCurrentWW1.Multiline = true;
            this.tboxCurrentWW1.Name = "tboxCurrentWW1";
            this.tboxCurrentWW1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tboxCurrentWW1.Size = new System.Drawing.Size(196, 29);
            this.tboxCurrentWW1.TabIndex = 2;
            this.tboxCurrentWW1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tboxCurrentWW1.Validated += new System.EventHandler(this.CLE_Validated);
            // 
            // tboxCCT2
            // 
            this.tboxCCT2.Location = new System.Drawing.Point(46, 65);
            this.tboxCCT2.Margin = new System.Windows.Forms.Padding(6);
            this.tboxCCT2.Multiline = true;
            this.tboxCCT2.Name = "tboxCCT2";
            this.tboxCCT2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tboxCCT2.Size = new System.Drawing.Size(196, 29);
            this.tboxCCT2.TabIndex = 4;
            this.tboxCCT2.Text = "3500";
            this.tboxCCT2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tboxCCT2.Validated += new System.EventHandler(this.CLE_Validated);
            // 
            // tboxCCT1
            // 
            this.tboxCCT1.Location = new System.Drawing.Point(46, 33);
            this.tboxCCT1.Margin = new System.Windows.Forms.Padding(6);
            this.tboxCCT1.Multiline = true;
            this.tboxCCT1.Name = "tboxCCT1";
            this.tboxCCT1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tboxCCT1.Size = new System.Drawing.Size(196, 29);
            this.tboxCCT1.TabIndex = 1;
            this.tboxCCT1.Text = "2700";
            this.tboxCCT1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tboxCCT1.Validated += new System.EventHandler(this.CLE_Validated);
            // 
            // labelCWCurrentHeader
            // 
            this.labelCWCurrentHeader.AutoSize = true;
            this.labelCWCurrentHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCWCurrentHeader.Location = new System.Drawing.Point(502, 4);
            this.labelCWCurrentHeader.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelCWCurrentHeader.Name = "labelCWCurrentHeader";
            this.labelCWCurrentHeader.Size = new System.Drawing.Size(196, 26);
            this.labelCWCurrentHeader.TabIndex = 0;
            this.labelCWCurrentHeader.Text = "Current CW (mA)";
            this.labelCWCurrentHeader.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelWWCurrentHeader
            // 
            this.labelWWCurrentHeader.AutoSize = true;
            this.labelWWCurrentHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWWCurrentHeader.Location = new System.Drawing.Point(258, 4);
            this.labelWWCurrentHeader.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelWWCurrentHeader.Name = "labelWWCurrentHeader";
            this.labelWWCurrentHeader.Size = new System.Drawing.Size(201, 26);
            this.labelWWCurrentHeader.TabIndex = 0;
            this.labelWWCurrentHeader.Text = "Current WW (mA)";
            this.labelWWCurrentHeader.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCCTHeader
            // 
            this.labelCCTHeader.AutoSize = true;
            this.labelCCTHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCCTHeader.Location = new System.Drawing.Point(96, 4);
            this.labelCCTHeader.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelCCTHeader.Name = "labelCCTHeader";
            this.labelCCTHeader.Size = new System.Drawing.Size(98, 26);
            this.labelCCTHeader.TabIndex = 0;
            this.labelCCTHeader.Text = "CCT (K)";
            this.labelCCTHeader.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // gboxEndOfLife
            // 
            this.gboxEndOfLife.Controls.Add(this.ckboxEndOfLife);
            this.gboxEndOfLife.Controls.Add(this.panelEndOfLife);
            this.gboxEndOfLife.Location = new System.Drawing.Point(6, 6);
            this.gboxEndOfLife.Margin = new System.Windows.Forms.Padding(6);
            this.gboxEndOfLife.Name = "gboxEndOfLife";
            this.gboxEndOfLife.Padding = new System.Windows.Forms.Padding(6);
            this.gboxEndOfLife.Size = new System.Drawing.Size(750, 113);
            this.gboxEndOfLife.TabIndex = 7;
            this.gboxEndOfLife.TabStop = false;
            // 
            // ckboxEndOfLife
            // 
            this.ckboxEndOfLife.AutoSize = true;
            this.ckboxEndOfLife.Checked = true;
            this.ckboxEndOfLife.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckboxEndOfLife.Location = new System.Drawing.Point(18, -2);
            this.ckboxEndOfLife.Margin = new System.Windows.Forms.Padding(6);
            this.ckboxEndOfLife.Name = "ckboxEndOfLife";
            this.ckboxEndOfLife.Size = new System.Drawing.Size(241, 29);
            this.ckboxEndOfLife.TabIndex = 0;
            this.ckboxEndOfLife.Text = "End-Of-Life Indicator";
            this.ckboxEndOfLife.UseVisualStyleBackColor = true;
            this.ckboxEndOfLife.CheckedChanged += new System.EventHandler(this.ckboxEndOfLife_CheckedChanged);
            // 
            // panelEndOfLife
            // 
            this.panelEndOfLife.Controls.Add(this.labelkHours2);
            this.panelEndOfLife.Controls.Add(this.labelSetEndOfLife);
            this.panelEndOfLife.Controls.Add(this.tboxEndOfLifekHours);
            this.panelEndOfLife.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEndOfLife.Location = new System.Drawing.Point(6, 30);
            this.panelEndOfLife.Margin = new System.Windows.Forms.Padding(6);
            this.panelEndOfLife.Name = "panelEndOfLife";
            this.panelEndOfLife.Size = new System.Drawing.Size(738, 77);
            this.panelEndOfLife.TabIndex = 1;
            // 
            // labelkHours2
            // 
            this.labelkHours2.AutoSize = true;
            this.labelkHours2.Location = new System.Drawing.Point(648, 21);
            this.labelkHours2.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelkHours2.Name = "labelkHours2";
            this.labelkHours2.Size = new System.Drawing.Size(80, 25);
            this.labelkHours2.TabIndex = 15;
            this.labelkHours2.Text = "kHours";
            // 
            // labelSetEndOfLife
            // 
            this.labelSetEndOfLife.AutoSize = true;
            this.labelSetEndOfLife.Location = new System.Drawing.Point(14, 21);
            this.labelSetEndOfLife.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelSetEndOfLife.Name = "labelSetEndOfLife";
            this.labelSetEndOfLife.Size = new System.Drawing.Size(263, 25);
            this.labelSetEndOfLife.TabIndex = 14;
            this.labelSetEndOfLife.Text = "Set LED end-of-life time to";
            // 
            // tboxEndOfLifekHours
            // 
            this.tboxEndOfLifekHours.Location = new System.Drawing.Point(362, 17);
            this.tboxEndOfLifekHours.Margin = new System.Windows.Forms.Padding(6);
            this.tboxEndOfLifekHours.Name = "tboxEndOfLifekHours";
            this.tboxEndOfLifekHours.Size = new System.Drawing.Size(270, 31);
            this.tboxEndOfLifekHours.TabIndex = 0;
            this.tboxEndOfLifekHours.Text = "250";
            this.tboxEndOfLifekHours.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tboxEndOfLifekHours.Validated += new System.EventHandler(this.tboxEndOfLifekHours_Validated);
            // 
            // panelLumenError
            // 
            this.panelLumenError.Controls.Add(this.tBoxLumenError);
            this.panelLumenError.Location = new System.Drawing.Point(0, 0);
            this.panelLumenError.Margin = new System.Windows.Forms.Padding(6);
            this.panelLumenError.Name = "panelLumenError";
            this.panelLumenError.Size = new System.Drawing.Size(762, 119);
            this.panelLumenError.TabIndex = 2;
            this.panelLumenError.Visible = false;
            // 
            // tBoxLumenError
            // 
            this.tBoxLumenError.BackColor = System.Drawing.SystemColors.Control;
            this.tBoxLumenError.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tBoxLumenError.Location = new System.Drawing.Point(10, 15);
            this.tBoxLumenError.Margin = new System.Windows.Forms.Padding(6);
            this.tBoxLumenError.Multiline = true;
            this.tBoxLumenError.Name = "tBoxLumenError";
            this.tBoxLumenError.ReadOnly = true;
            this.tBoxLumenError.Size = new System.Drawing.Size(744, 64);
            this.tBoxLumenError.TabIndex = 2;
            this.tBoxLumenError.TabStop = false;
            // 
            // gbox_DriverOTP
            // 
            this.gbox_DriverOTP.Controls.Add(this.driver_thermap_protection_checkBox);
            this.gbox_DriverOTP.Location = new System.Drawing.Point(388, 6);
            this.gbox_DriverOTP.Margin = new System.Windows.Forms.Padding(6);
            this.gbox_DriverOTP.Name = "gbox_DriverOTP";
            this.gbox_DriverOTP.Padding = new System.Windows.Forms.Padding(6);
            this.gbox_DriverOTP.Size = new System.Drawing.Size(368, 110);
            this.gbox_DriverOTP.TabIndex = 7;
            this.gbox_DriverOTP.TabStop = false;
            this.gbox_DriverOTP.Text = "Driver Thermal Protection";
            // 
            // driver_thermap_protection_checkBox
            // 
            this.driver_thermap_protection_checkBox.AutoSize = true;
            this.driver_thermap_protection_checkBox.Location = new System.Drawing.Point(14, 38);
            this.driver_thermap_protection_checkBox.Margin = new System.Windows.Forms.Padding(6);
            this.driver_thermap_protection_checkBox.Name = "driver_thermap_protection_checkBox";
            this.driver_thermap_protection_checkBox.Size = new System.Drawing.Size(111, 29);
            this.driver_thermap_protection_checkBox.TabIndex = 0;
            this.driver_thermap_protection_checkBox.Text = "Enable";
            this.driver_thermap_protection_checkBox.UseVisualStyleBackColor = true;
            this.driver_thermap_protection_checkBox.CheckedChanged += new System.EventHandler(this.driver_thermap_protection_checkBox_CheckedChanged);
            // 
            // gboxArchFeatures
            // 
            this.gboxArchFeatures.Controls.Add(this.labelDim2OffWarning);
            this.gboxArchFeatures.Controls.Add(this.checkBox_dim_to_off);
            this.gboxArchFeatures.Controls.Add(this.checkBox_soft_start);
            this.errorProvider_em_warranty.SetIconAlignment(this.gboxArchFeatures, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.gboxArchFeatures.Location = new System.Drawing.Point(6, 6);
            this.gboxArchFeatures.Margin = new System.Windows.Forms.Padding(6);
            this.gboxArchFeatures.Name = "gboxArchFeatures";
            this.gboxArchFeatures.Padding = new System.Windows.Forms.Padding(6);
            this.gboxArchFeatures.Size = new System.Drawing.Size(370, 110);
            this.gboxArchFeatures.TabIndex = 1;
            this.gboxArchFeatures.TabStop = false;
            this.gboxArchFeatures.Text = "Architectural Features";
            // 
            // labelDim2OffWarning
            // 
            this.labelDim2OffWarning.AccessibleRole = System.Windows.Forms.AccessibleRole.Text;
            this.labelDim2OffWarning.AutoEllipsis = true;
            this.labelDim2OffWarning.AutoSize = true;
            this.labelDim2OffWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider_Dim2OffWarn.SetIconAlignment(this.labelDim2OffWarning, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.errorProvider_em_warranty.SetIconAlignment(this.labelDim2OffWarning, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.labelDim2OffWarning.Location = new System.Drawing.Point(194, 58);
            this.labelDim2OffWarning.Margin = new System.Windows.Forms.Padding(0);
            this.labelDim2OffWarning.MaximumSize = new System.Drawing.Size(174, 46);
            this.labelDim2OffWarning.Name = "labelDim2OffWarning";
            this.labelDim2OffWarning.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelDim2OffWarning.Size = new System.Drawing.Size(156, 44);
            this.labelDim2OffWarning.TabIndex = 2;
            this.labelDim2OffWarning.Text = "Enable Dim to Off for control devices";
            // 
            // gboxCol1Row1
            // 
            this.gboxCol1Row1.Controls.Add(this.panelPowerCycleMode);
            this.gboxCol1Row1.Controls.Add(this.panelEmergency);
            this.gboxCol1Row1.Controls.Add(this.panelCustomHEXFields);
            this.gboxCol1Row1.Location = new System.Drawing.Point(776, 410);
            this.gboxCol1Row1.Margin = new System.Windows.Forms.Padding(6);
            this.gboxCol1Row1.Name = "gboxCol1Row1";
            this.gboxCol1Row1.Padding = new System.Windows.Forms.Padding(6);
            this.gboxCol1Row1.Size = new System.Drawing.Size(750, 110);
            this.gboxCol1Row1.TabIndex = 5;
            this.gboxCol1Row1.TabStop = false;
            this.gboxCol1Row1.Text = "Emergency Output";
            // 
            // panelPowerCycleMode
            // 
            this.panelPowerCycleMode.Controls.Add(this.power_cycle_mode3);
            this.panelPowerCycleMode.Controls.Add(this.power_cycle_mode2);
            this.panelPowerCycleMode.Controls.Add(this.power_cycle_mode1);
            this.panelPowerCycleMode.Location = new System.Drawing.Point(16, 23);
            this.panelPowerCycleMode.Margin = new System.Windows.Forms.Padding(6);
            this.panelPowerCycleMode.Name = "panelPowerCycleMode";
            this.panelPowerCycleMode.Size = new System.Drawing.Size(730, 81);
            this.panelPowerCycleMode.TabIndex = 10;
            // 
            // power_cycle_mode3
            // 
            this.power_cycle_mode3.AutoSize = true;
            this.power_cycle_mode3.Location = new System.Drawing.Point(510, 21);
            this.power_cycle_mode3.Margin = new System.Windows.Forms.Padding(6);
            this.power_cycle_mode3.Name = "power_cycle_mode3";
            this.power_cycle_mode3.Size = new System.Drawing.Size(179, 29);
            this.power_cycle_mode3.TabIndex = 2;
            this.power_cycle_mode3.TabStop = true;
            this.power_cycle_mode3.Text = "DALI standard";
            this.power_cycle_mode3.UseVisualStyleBackColor = true;
            this.power_cycle_mode3.CheckedChanged += new System.EventHandler(this.power_cycle_mode3_CheckedChanged);
            // 
            // power_cycle_mode2
            // 
            this.power_cycle_mode2.AutoSize = true;
            this.power_cycle_mode2.Location = new System.Drawing.Point(274, 21);
            this.power_cycle_mode2.Margin = new System.Windows.Forms.Padding(6);
            this.power_cycle_mode2.Name = "power_cycle_mode2";
            this.power_cycle_mode2.Size = new System.Drawing.Size(167, 29);
            this.power_cycle_mode2.TabIndex = 1;
            this.power_cycle_mode2.TabStop = true;
            this.power_cycle_mode2.Text = "Recall scene";
            this.power_cycle_mode2.UseVisualStyleBackColor = true;
            this.power_cycle_mode2.CheckedChanged += new System.EventHandler(this.power_cycle_mode2_CheckedChanged);
            // 
            // power_cycle_mode1
            // 
            this.power_cycle_mode1.AutoSize = true;
            this.power_cycle_mode1.Location = new System.Drawing.Point(34, 21);
            this.power_cycle_mode1.Margin = new System.Windows.Forms.Padding(6);
            this.power_cycle_mode1.Name = "power_cycle_mode1";
            this.power_cycle_mode1.Size = new System.Drawing.Size(140, 29);
            this.power_cycle_mode1.TabIndex = 0;
            this.power_cycle_mode1.TabStop = true;
            this.power_cycle_mode1.Text = "Zero Light";
            this.power_cycle_mode1.UseVisualStyleBackColor = true;
            this.power_cycle_mode1.CheckedChanged += new System.EventHandler(this.power_cycle_mode1_CheckedChanged);
            // 
            // panelEmergency
            // 
            this.panelEmergency.Controls.Add(this.label22);
            this.panelEmergency.Controls.Add(this.label21);
            this.panelEmergency.Controls.Add(this.label20);
            this.panelEmergency.Controls.Add(this.em_warranty_label);
            this.panelEmergency.Controls.Add(this.em_power_textBox);
            this.panelEmergency.Controls.Add(this.em_power_label);
            this.panelEmergency.Controls.Add(this.em_voltage_label);
            this.panelEmergency.Controls.Add(this.em_current_label);
            this.panelEmergency.Controls.Add(this.em_voltage_textBox);
            this.panelEmergency.Controls.Add(this.em_current_textBox);
            this.panelEmergency.Location = new System.Drawing.Point(16, 23);
            this.panelEmergency.Margin = new System.Windows.Forms.Padding(6);
            this.panelEmergency.Name = "panelEmergency";
            this.panelEmergency.Size = new System.Drawing.Size(730, 81);
            this.panelEmergency.TabIndex = 11;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(178, 13);
            this.label22.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(43, 25);
            this.label22.TabIndex = 9;
            this.label22.Text = "mA";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(486, 15);
            this.label21.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(26, 25);
            this.label21.TabIndex = 8;
            this.label21.Text = "V";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(692, 15);
            this.label20.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(32, 25);
            this.label20.TabIndex = 7;
            this.label20.Text = "W";
            // 
            // em_warranty_label
            // 
            this.em_warranty_label.AutoSize = true;
            this.em_warranty_label.Location = new System.Drawing.Point(2, 50);
            this.em_warranty_label.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.em_warranty_label.Name = "em_warranty_label";
            this.em_warranty_label.Size = new System.Drawing.Size(420, 25);
            this.em_warranty_label.TabIndex = 6;
            this.em_warranty_label.Text = "No warranty available for this configuration";
            // 
            // em_power_textBox
            // 
            this.em_power_textBox.Enabled = false;
            this.em_power_textBox.Location = new System.Drawing.Point(622, 8);
            this.em_power_textBox.Margin = new System.Windows.Forms.Padding(6);
            this.em_power_textBox.Name = "em_power_textBox";
            this.em_power_textBox.Size = new System.Drawing.Size(66, 31);
            this.em_power_textBox.TabIndex = 5;
            // 
            // em_power_label
            // 
            this.em_power_label.AutoSize = true;
            this.em_power_label.Location = new System.Drawing.Point(520, 15);
            this.em_power_label.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.em_power_label.Name = "em_power_label";
            this.em_power_label.Size = new System.Drawing.Size(72, 25);
            this.em_power_label.TabIndex = 4;
            this.em_power_label.Text = "Power";
            // 
            // em_voltage_label
            // 
            this.em_voltage_label.AutoSize = true;
            this.em_voltage_label.Location = new System.Drawing.Point(232, 13);
            this.em_voltage_label.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.em_voltage_label.Name = "em_voltage_label";
            this.em_voltage_label.Size = new System.Drawing.Size(155, 25);
            this.em_voltage_label.TabIndex = 3;
            this.em_voltage_label.Text = "Output Voltage";
            // 
            // em_current_label
            // 
            this.em_current_label.AutoSize = true;
            this.em_current_label.Location = new System.Drawing.Point(2, 13);
            this.em_current_label.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.em_current_label.Name = "em_current_label";
            this.em_current_label.Size = new System.Drawing.Size(83, 25);
            this.em_current_label.TabIndex = 2;
            this.em_current_label.Text = "Current";
            // 
            // em_voltage_textBox
            // 
            this.em_voltage_textBox.Location = new System.Drawing.Point(398, 8);
            this.em_voltage_textBox.Margin = new System.Windows.Forms.Padding(6);
            this.em_voltage_textBox.Name = "em_voltage_textBox";
            this.em_voltage_textBox.Size = new System.Drawing.Size(80, 31);
            this.em_voltage_textBox.TabIndex = 1;
            this.em_voltage_textBox.TextChanged += new System.EventHandler(this.em_voltage_textBox_TextChanged);
            // 
            // em_current_textBox
            // 
            this.em_current_textBox.Location = new System.Drawing.Point(100, 6);
            this.em_current_textBox.Margin = new System.Windows.Forms.Padding(6);
            this.em_current_textBox.Name = "em_current_textBox";
            this.em_current_textBox.Size = new System.Drawing.Size(70, 31);
            this.em_current_textBox.TabIndex = 0;
            this.em_current_textBox.TextChanged += new System.EventHandler(this.em_current_textBox_TextChanged);
            // 
            // panelCustomHEXFields
            // 
            this.panelCustomHEXFields.Controls.Add(this.textBoxCustomHexShortAddress);
            this.panelCustomHEXFields.Controls.Add(this.label19);
            this.panelCustomHEXFields.Controls.Add(this.label18);
            this.panelCustomHEXFields.Controls.Add(this.label17);
            this.panelCustomHEXFields.Controls.Add(this.label16);
            this.panelCustomHEXFields.Controls.Add(this.label15);
            this.panelCustomHEXFields.Controls.Add(this.textBoxCustomHex3);
            this.panelCustomHEXFields.Controls.Add(this.label14);
            this.panelCustomHEXFields.Controls.Add(this.textBoxCustomHex2);
            this.panelCustomHEXFields.Controls.Add(this.label13);
            this.panelCustomHEXFields.Controls.Add(this.textBoxCustomHex1);
            this.panelCustomHEXFields.Controls.Add(this.label12);
            this.panelCustomHEXFields.Location = new System.Drawing.Point(16, 23);
            this.panelCustomHEXFields.Margin = new System.Windows.Forms.Padding(6);
            this.panelCustomHEXFields.Name = "panelCustomHEXFields";
            this.panelCustomHEXFields.Size = new System.Drawing.Size(730, 81);
            this.panelCustomHEXFields.TabIndex = 10;
            // 
            // textBoxCustomHexShortAddress
            // 
            this.textBoxCustomHexShortAddress.Location = new System.Drawing.Point(458, 37);
            this.textBoxCustomHexShortAddress.Margin = new System.Windows.Forms.Padding(6);
            this.textBoxCustomHexShortAddress.MaxLength = 2;
            this.textBoxCustomHexShortAddress.Name = "textBoxCustomHexShortAddress";
            this.textBoxCustomHexShortAddress.Size = new System.Drawing.Size(42, 31);
            this.textBoxCustomHexShortAddress.TabIndex = 18;
            this.textBoxCustomHexShortAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCustomHex_KeyPress);
            this.textBoxCustomHexShortAddress.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxCustomHex_Validating);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(420, 38);
            this.label19.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(42, 31);
            this.label19.TabIndex = 19;
            this.label19.Text = "0x";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(420, 10);
            this.label18.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(148, 25);
            this.label18.TabIndex = 17;
            this.label18.Text = "Short Address";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(248, 10);
            this.label17.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(103, 25);
            this.label17.TabIndex = 16;
            this.label17.Text = "Scene 13";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(134, 10);
            this.label16.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(103, 25);
            this.label16.TabIndex = 15;
            this.label16.Text = "Scene 12";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(22, 10);
            this.label15.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(103, 25);
            this.label15.TabIndex = 14;
            this.label15.Text = "Scene 11";
            // 
            // textBoxCustomHex3
            // 
            this.textBoxCustomHex3.Location = new System.Drawing.Point(284, 37);
            this.textBoxCustomHex3.Margin = new System.Windows.Forms.Padding(6);
            this.textBoxCustomHex3.MaxLength = 2;
            this.textBoxCustomHex3.Name = "textBoxCustomHex3";
            this.textBoxCustomHex3.Size = new System.Drawing.Size(42, 31);
            this.textBoxCustomHex3.TabIndex = 13;
            this.textBoxCustomHex3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCustomHex_KeyPress);
            this.textBoxCustomHex3.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxCustomHex_Validating);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(246, 38);
            this.label14.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(42, 31);
            this.label14.TabIndex = 12;
            this.label14.Text = "0x";
            // 
            // textBoxCustomHex2
            // 
            this.textBoxCustomHex2.Location = new System.Drawing.Point(172, 37);
            this.textBoxCustomHex2.Margin = new System.Windows.Forms.Padding(6);
            this.textBoxCustomHex2.MaxLength = 2;
            this.textBoxCustomHex2.Name = "textBoxCustomHex2";
            this.textBoxCustomHex2.Size = new System.Drawing.Size(40, 31);
            this.textBoxCustomHex2.TabIndex = 11;
            this.textBoxCustomHex2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCustomHex_KeyPress);
            this.textBoxCustomHex2.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxCustomHex_Validating);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(134, 38);
            this.label13.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(42, 31);
            this.label13.TabIndex = 10;
            this.label13.Text = "0x";
            // 
            // textBoxCustomHex1
            // 
            this.textBoxCustomHex1.Location = new System.Drawing.Point(60, 37);
            this.textBoxCustomHex1.Margin = new System.Windows.Forms.Padding(6);
            this.textBoxCustomHex1.MaxLength = 2;
            this.textBoxCustomHex1.Name = "textBoxCustomHex1";
            this.textBoxCustomHex1.Size = new System.Drawing.Size(40, 31);
            this.textBoxCustomHex1.TabIndex = 9;
            this.textBoxCustomHex1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCustomHex_KeyPress);
            this.textBoxCustomHex1.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxCustomHex_Validating);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(22, 38);
            this.label12.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(42, 31);
            this.label12.TabIndex = 8;
            this.label12.Text = "0x";
            // 
            // btnBarcode
            // 
            this.btnBarcode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBarcode.Image = ((System.Drawing.Image)(resources.GetObject("btnBarcode.Image")));
            this.btnBarcode.Location = new System.Drawing.Point(6, 6);
            this.btnBarcode.Margin = new System.Windows.Forms.Padding(6);
            this.btnBarcode.Name = "btnBarcode";
            this.btnBarcode.Size = new System.Drawing.Size(364, 150);
            this.btnBarcode.TabIndex = 0;
            this.btnBarcode.Text = "&Load Profile";
            this.btnBarcode.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnBarcode.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.btnBarcode.UseVisualStyleBackColor = true;
            this.btnBarcode.Click += new System.EventHandler(this.btnBarcode_Click);
            // 
            // errorProvider_em_warranty
            // 
            this.errorProvider_em_warranty.ContainerControl = this;
            // 
            // DimLimits
            // 
            this.DimLimits.Controls.Add(this.label26);
            this.DimLimits.Controls.Add(this.label25);
            this.DimLimits.Controls.Add(this.radioButton_eldoLED_Dim);
            this.DimLimits.Controls.Add(this.radioButton_OT_Dim);
            this.DimLimits.Location = new System.Drawing.Point(776, 977);
            this.DimLimits.Margin = new System.Windows.Forms.Padding(6);
            this.DimLimits.Name = "DimLimits";
            this.DimLimits.Padding = new System.Windows.Forms.Padding(6);
            this.DimLimits.Size = new System.Drawing.Size(758, 84);
            this.DimLimits.TabIndex = 13;
            this.DimLimits.TabStop = false;
            this.DimLimits.Text = "0-10V Dimming Thresholds";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new System.Drawing.Point(400, 53);
            this.label26.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(194, 24);
            this.label26.TabIndex = 15;
            this.label26.Text = "OFF / ON: 0.5V / 0.6V";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new System.Drawing.Point(45, 53);
            this.label25.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(194, 24);
            this.label25.TabIndex = 14;
            this.label25.Text = "OFF / ON: 0.7V / 1.0V";
            this.label25.Click += new System.EventHandler(this.label25_Click);
            // 
            // radioButton_eldoLED_Dim
            // 
            this.radioButton_eldoLED_Dim.AutoSize = true;
            this.radioButton_eldoLED_Dim.Location = new System.Drawing.Point(368, 29);
            this.radioButton_eldoLED_Dim.Margin = new System.Windows.Forms.Padding(6);
            this.radioButton_eldoLED_Dim.Name = "radioButton_eldoLED_Dim";
            this.radioButton_eldoLED_Dim.Size = new System.Drawing.Size(168, 29);
            this.radioButton_eldoLED_Dim.TabIndex = 2;
            this.radioButton_eldoLED_Dim.Text = "eldoLED Dim";
            this.radioButton_eldoLED_Dim.UseVisualStyleBackColor = true;
            this.radioButton_eldoLED_Dim.CheckedChanged += new System.EventHandler(this.eldo_Dim_Limits_CheckedChanged);
            // 
            // radioButton_OT_Dim
            // 
            this.radioButton_OT_Dim.AutoSize = true;
            this.radioButton_OT_Dim.Checked = true;
            this.radioButton_OT_Dim.Location = new System.Drawing.Point(13, 29);
            this.radioButton_OT_Dim.Margin = new System.Windows.Forms.Padding(6);
            this.radioButton_OT_Dim.Name = "radioButton_OT_Dim";
            this.radioButton_OT_Dim.Size = new System.Drawing.Size(115, 29);
            this.radioButton_OT_Dim.TabIndex = 1;
            this.radioButton_OT_Dim.TabStop = true;
            this.radioButton_OT_Dim.Text = "OT Dim\r\n";
            this.radioButton_OT_Dim.UseVisualStyleBackColor = true;
            this.radioButton_OT_Dim.CheckedChanged += new System.EventHandler(this.OT_Dim_Limits_CheckedChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Controls.Add(this.btnBarcode, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnRead, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnAutoProgram, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(24, 1221);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(6);
            this.tableLayoutPanel1.MinimumSize = new System.Drawing.Size(1540, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1540, 162);
            this.tableLayoutPanel1.TabIndex = 10;
            // 
            // tableLayoutPanelFeatures
            // 
            this.tableLayoutPanelFeatures.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tableLayoutPanelFeatures.AutoSize = true;
            this.tableLayoutPanelFeatures.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelFeatures.ColumnCount = 2;
            this.tableLayoutPanelFeatures.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelFeatures.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelFeatures.Controls.Add(this.DimLimits, 0, 4);
            this.tableLayoutPanelFeatures.Controls.Add(this.gboxDimming, 0, 2);
            this.tableLayoutPanelFeatures.Controls.Add(this.gboxOutputCurrent, 0, 0);
            this.tableLayoutPanelFeatures.Controls.Add(this.gboxConstLumen, 1, 2);
            this.tableLayoutPanelFeatures.Controls.Add(this.gboxCol1Row1, 1, 1);
            this.tableLayoutPanelFeatures.Controls.Add(this.gboxLEDTemp, 1, 0);
            this.tableLayoutPanelFeatures.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.tableLayoutPanelFeatures.Controls.Add(this.panelCol1Row3, 1, 3);
            this.tableLayoutPanelFeatures.Controls.Add(this.gboxVaux, 0, 3);
            this.tableLayoutPanelFeatures.Controls.Add(this.gboxLumi, 0, 4);
            this.tableLayoutPanelFeatures.Location = new System.Drawing.Point(24, 150);
            this.tableLayoutPanelFeatures.Margin = new System.Windows.Forms.Padding(6);
            this.tableLayoutPanelFeatures.Name = "tableLayoutPanelFeatures";
            this.tableLayoutPanelFeatures.RowCount = 5;
            this.tableLayoutPanelFeatures.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 404F));
            this.tableLayoutPanelFeatures.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tableLayoutPanelFeatures.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 317F));
            this.tableLayoutPanelFeatures.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tableLayoutPanelFeatures.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.tableLayoutPanelFeatures.Size = new System.Drawing.Size(1540, 1067);
            this.tableLayoutPanelFeatures.TabIndex = 11;
            // 
            // gboxLEDTemp
            // 
            this.gboxLEDTemp.Controls.Add(this.panelConfigThermalProtections);
            this.gboxLEDTemp.Controls.Add(this.ckboxEnableLEDTemp);
            this.gboxLEDTemp.Location = new System.Drawing.Point(776, 6);
            this.gboxLEDTemp.Margin = new System.Windows.Forms.Padding(6);
            this.gboxLEDTemp.Name = "gboxLEDTemp";
            this.gboxLEDTemp.Padding = new System.Windows.Forms.Padding(6);
            this.gboxLEDTemp.Size = new System.Drawing.Size(750, 392);
            this.gboxLEDTemp.TabIndex = 4;
            this.gboxLEDTemp.TabStop = false;
            // 
            // panelConfigThermalProtections
            // 
            this.panelConfigThermalProtections.Controls.Add(this.rbtnUseLEDNTCValues);
            this.panelConfigThermalProtections.Controls.Add(this.rbtnUseInternalValues);
            this.panelConfigThermalProtections.Controls.Add(this.panelLEDDerate);
            this.panelConfigThermalProtections.Location = new System.Drawing.Point(4, 37);
            this.panelConfigThermalProtections.Margin = new System.Windows.Forms.Padding(6);
            this.panelConfigThermalProtections.Name = "panelConfigThermalProtections";
            this.panelConfigThermalProtections.Size = new System.Drawing.Size(742, 350);
            this.panelConfigThermalProtections.TabIndex = 2;
            this.panelConfigThermalProtections.Visible = false;
            // 
            // rbtnUseLEDNTCValues
            // 
            this.rbtnUseLEDNTCValues.AutoSize = true;
            this.rbtnUseLEDNTCValues.Checked = true;
            this.rbtnUseLEDNTCValues.Location = new System.Drawing.Point(12, 17);
            this.rbtnUseLEDNTCValues.Margin = new System.Windows.Forms.Padding(6);
            this.rbtnUseLEDNTCValues.Name = "rbtnUseLEDNTCValues";
            this.rbtnUseLEDNTCValues.Size = new System.Drawing.Size(296, 29);
            this.rbtnUseLEDNTCValues.TabIndex = 0;
            this.rbtnUseLEDNTCValues.TabStop = true;
            this.rbtnUseLEDNTCValues.Text = "Fixture Thermal Protection";
            this.rbtnUseLEDNTCValues.UseVisualStyleBackColor = true;
            this.rbtnUseLEDNTCValues.CheckedChanged += new System.EventHandler(this.ThermalProtectionCheck_changed);
            // 
            // rbtnUseInternalValues
            // 
            this.rbtnUseInternalValues.AutoSize = true;
            this.rbtnUseInternalValues.Location = new System.Drawing.Point(378, 17);
            this.rbtnUseInternalValues.Margin = new System.Windows.Forms.Padding(6);
            this.rbtnUseInternalValues.Name = "rbtnUseInternalValues";
            this.rbtnUseInternalValues.Size = new System.Drawing.Size(287, 29);
            this.rbtnUseInternalValues.TabIndex = 1;
            this.rbtnUseInternalValues.Text = global::OTProgramTool.StringRes.Driver_Thermal_Protection;
            this.rbtnUseInternalValues.UseVisualStyleBackColor = true;
            this.rbtnUseInternalValues.CheckedChanged += new System.EventHandler(this.rbtnUseInternalValues_CheckedChanged);
            // 
            // panelLEDDerate
            // 
            this.panelLEDDerate.Controls.Add(this.labelDummy);
            this.panelLEDDerate.Controls.Add(this.labelFlash);
            this.panelLEDDerate.Controls.Add(this.panelInternalDerate);
            this.panelLEDDerate.Controls.Add(this.btnViewNTCDeratingCurve);
            this.panelLEDDerate.Controls.Add(this.label6);
            this.panelLEDDerate.Controls.Add(this.tboxLEDDerateMinLevel);
            this.panelLEDDerate.Controls.Add(this.labelNTCDerateMinLevel);
            this.panelLEDDerate.Controls.Add(this.label5);
            this.panelLEDDerate.Controls.Add(this.label4);
            this.panelLEDDerate.Controls.Add(this.tboxResistanceEnd);
            this.panelLEDDerate.Controls.Add(this.tboxResistanceStart);
            this.panelLEDDerate.Controls.Add(this.labelTempEnd);
            this.panelLEDDerate.Controls.Add(this.labelTempStart);
            this.panelLEDDerate.Location = new System.Drawing.Point(8, 40);
            this.panelLEDDerate.Margin = new System.Windows.Forms.Padding(6);
            this.panelLEDDerate.Name = "panelLEDDerate";
            this.panelLEDDerate.Size = new System.Drawing.Size(726, 292);
            this.panelLEDDerate.TabIndex = 0;
            // 
            // labelDummy
            // 
            this.labelDummy.AutoSize = true;
            this.labelDummy.Location = new System.Drawing.Point(8, 260);
            this.labelDummy.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelDummy.Name = "labelDummy";
            this.labelDummy.Size = new System.Drawing.Size(0, 25);
            this.labelDummy.TabIndex = 15;
            // 
            // labelFlash
            // 
            this.labelFlash.AutoSize = true;
            this.labelFlash.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFlash.ForeColor = System.Drawing.Color.Red;
            this.labelFlash.Location = new System.Drawing.Point(34, 260);
            this.labelFlash.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelFlash.Name = "labelFlash";
            this.labelFlash.Size = new System.Drawing.Size(0, 26);
            this.labelFlash.TabIndex = 14;
            this.labelFlash.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelFlash.Visible = false;
            // 
            // panelInternalDerate
            // 
            this.panelInternalDerate.Controls.Add(this.label10);
            this.panelInternalDerate.Controls.Add(this.tboxNTCDerateMinLevel);
            this.panelInternalDerate.Controls.Add(this.label23);
            this.panelInternalDerate.Controls.Add(this.label24);
            this.panelInternalDerate.Controls.Add(this.tboxInternalNTCEndT);
            this.panelInternalDerate.Controls.Add(this.tboxInternalNTCStartT);
            this.panelInternalDerate.Location = new System.Drawing.Point(320, 21);
            this.panelInternalDerate.Margin = new System.Windows.Forms.Padding(6);
            this.panelInternalDerate.Name = "panelInternalDerate";
            this.panelInternalDerate.Size = new System.Drawing.Size(384, 171);
            this.panelInternalDerate.TabIndex = 13;
            this.panelInternalDerate.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(336, 123);
            this.label10.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(31, 25);
            this.label10.TabIndex = 18;
            this.label10.Text = "%";
            // 
            // tboxNTCDerateMinLevel
            // 
            this.tboxNTCDerateMinLevel.Location = new System.Drawing.Point(50, 115);
            this.tboxNTCDerateMinLevel.Margin = new System.Windows.Forms.Padding(6);
            this.tboxNTCDerateMinLevel.MaxLength = 2;
            this.tboxNTCDerateMinLevel.Name = "tboxNTCDerateMinLevel";
            this.tboxNTCDerateMinLevel.Size = new System.Drawing.Size(270, 31);
            this.tboxNTCDerateMinLevel.TabIndex = 15;
            this.tboxNTCDerateMinLevel.Text = "20";
            this.tboxNTCDerateMinLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tboxNTCDerateMinLevel.Validated += new System.EventHandler(this.InternalNTCDerateTextBox_Validated);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(336, 71);
            this.label23.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(35, 25);
            this.label23.TabIndex = 17;
            this.label23.Text = "°C";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(336, 21);
            this.label24.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(35, 25);
            this.label24.TabIndex = 16;
            this.label24.Text = "°C";
            // 
            // tboxInternalNTCEndT
            // 
            this.tboxInternalNTCEndT.Location = new System.Drawing.Point(50, 65);
            this.tboxInternalNTCEndT.Margin = new System.Windows.Forms.Padding(6);
            this.tboxInternalNTCEndT.Name = "tboxInternalNTCEndT";
            this.tboxInternalNTCEndT.Size = new System.Drawing.Size(270, 31);
            this.tboxInternalNTCEndT.TabIndex = 14;
            this.tboxInternalNTCEndT.Text = "30";
            this.tboxInternalNTCEndT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tboxInternalNTCEndT.Validated += new System.EventHandler(this.InternalNTCDerateTextBox_Validated);
            // 
            // tboxInternalNTCStartT
            // 
            this.tboxInternalNTCStartT.Location = new System.Drawing.Point(50, 17);
            this.tboxInternalNTCStartT.Margin = new System.Windows.Forms.Padding(6);
            this.tboxInternalNTCStartT.Name = "tboxInternalNTCStartT";
            this.tboxInternalNTCStartT.Size = new System.Drawing.Size(270, 31);
            this.tboxInternalNTCStartT.TabIndex = 13;
            this.tboxInternalNTCStartT.Text = "40";
            this.tboxInternalNTCStartT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tboxInternalNTCStartT.TextChanged += new System.EventHandler(this.tboxInternalNTCStartT_TextChanged);
            this.tboxInternalNTCStartT.Validated += new System.EventHandler(this.InternalNTCDerateTextBox_Validated);
            // 
            // btnViewNTCDeratingCurve
            // 
            this.btnViewNTCDeratingCurve.Location = new System.Drawing.Point(370, 198);
            this.btnViewNTCDeratingCurve.Margin = new System.Windows.Forms.Padding(6);
            this.btnViewNTCDeratingCurve.Name = "btnViewNTCDeratingCurve";
            this.btnViewNTCDeratingCurve.Size = new System.Drawing.Size(274, 44);
            this.btnViewNTCDeratingCurve.TabIndex = 5;
            this.btnViewNTCDeratingCurve.Text = "View Derating Curve";
            this.btnViewNTCDeratingCurve.UseVisualStyleBackColor = true;
            this.btnViewNTCDeratingCurve.Click += new System.EventHandler(this.btnViewNTCDeratingCurve_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(656, 144);
            this.label6.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(31, 25);
            this.label6.TabIndex = 12;
            this.label6.Text = "%";
            // 
            // tboxLEDDerateMinLevel
            // 
            this.tboxLEDDerateMinLevel.Location = new System.Drawing.Point(370, 137);
            this.tboxLEDDerateMinLevel.Margin = new System.Windows.Forms.Padding(6);
            this.tboxLEDDerateMinLevel.MaxLength = 2;
            this.tboxLEDDerateMinLevel.Name = "tboxLEDDerateMinLevel";
            this.tboxLEDDerateMinLevel.Size = new System.Drawing.Size(270, 31);
            this.tboxLEDDerateMinLevel.TabIndex = 4;
            this.tboxLEDDerateMinLevel.Text = "20";
            this.tboxLEDDerateMinLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tboxLEDDerateMinLevel.Validated += new System.EventHandler(this.NTCDerateTextBox_Validated);
            // 
            // labelNTCDerateMinLevel
            // 
            this.labelNTCDerateMinLevel.AutoSize = true;
            this.labelNTCDerateMinLevel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelNTCDerateMinLevel.Location = new System.Drawing.Point(8, 144);
            this.labelNTCDerateMinLevel.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelNTCDerateMinLevel.Name = "labelNTCDerateMinLevel";
            this.labelNTCDerateMinLevel.Size = new System.Drawing.Size(239, 25);
            this.labelNTCDerateMinLevel.TabIndex = 10;
            this.labelNTCDerateMinLevel.Text = "Minimum derating level:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(656, 92);
            this.label5.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(39, 25);
            this.label5.TabIndex = 9;
            this.label5.Text = "kΩ";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(656, 42);
            this.label4.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(39, 25);
            this.label4.TabIndex = 8;
            this.label4.Text = "kΩ";
            // 
            // tboxResistanceEnd
            // 
            this.tboxResistanceEnd.Location = new System.Drawing.Point(370, 87);
            this.tboxResistanceEnd.Margin = new System.Windows.Forms.Padding(6);
            this.tboxResistanceEnd.Name = "tboxResistanceEnd";
            this.tboxResistanceEnd.Size = new System.Drawing.Size(270, 31);
            this.tboxResistanceEnd.TabIndex = 3;
            this.tboxResistanceEnd.Text = "30";
            this.tboxResistanceEnd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tboxResistanceEnd.Validated += new System.EventHandler(this.NTCDerateTextBox_Validated);
            // 
            // tboxResistanceStart
            // 
            this.tboxResistanceStart.Location = new System.Drawing.Point(370, 38);
            this.tboxResistanceStart.Margin = new System.Windows.Forms.Padding(6);
            this.tboxResistanceStart.Name = "tboxResistanceStart";
            this.tboxResistanceStart.Size = new System.Drawing.Size(270, 31);
            this.tboxResistanceStart.TabIndex = 2;
            this.tboxResistanceStart.Text = "40";
            this.tboxResistanceStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tboxResistanceStart.Validated += new System.EventHandler(this.NTCDerateTextBox_Validated);
            // 
            // labelTempEnd
            // 
            this.labelTempEnd.AutoSize = true;
            this.labelTempEnd.Location = new System.Drawing.Point(8, 92);
            this.labelTempEnd.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelTempEnd.Name = "labelTempEnd";
            this.labelTempEnd.Size = new System.Drawing.Size(301, 25);
            this.labelTempEnd.TabIndex = 2;
            this.labelTempEnd.Text = "Temperature derating ends at:";
            this.labelTempEnd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelTempStart
            // 
            this.labelTempStart.AutoSize = true;
            this.labelTempStart.Location = new System.Drawing.Point(8, 44);
            this.labelTempStart.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelTempStart.Name = "labelTempStart";
            this.labelTempStart.Size = new System.Drawing.Size(307, 25);
            this.labelTempStart.TabIndex = 1;
            this.labelTempStart.Text = "Temperature derating starts at:";
            this.labelTempStart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckboxEnableLEDTemp
            // 
            this.ckboxEnableLEDTemp.AutoSize = true;
            this.ckboxEnableLEDTemp.Location = new System.Drawing.Point(18, -2);
            this.ckboxEnableLEDTemp.Margin = new System.Windows.Forms.Padding(6);
            this.ckboxEnableLEDTemp.Name = "ckboxEnableLEDTemp";
            this.ckboxEnableLEDTemp.Size = new System.Drawing.Size(353, 29);
            this.ckboxEnableLEDTemp.TabIndex = 0;
            this.ckboxEnableLEDTemp.Text = "Configurable Thermal Protection";
            this.ckboxEnableLEDTemp.UseVisualStyleBackColor = true;
            this.ckboxEnableLEDTemp.CheckedChanged += new System.EventHandler(this.ckboxEnableLEDTemp_CheckedChanged);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.gboxArchFeatures);
            this.flowLayoutPanel1.Controls.Add(this.gbox_DriverOTP);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 404);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(762, 119);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // panelCol1Row3
            // 
            this.panelCol1Row3.Controls.Add(this.panelLumenError);
            this.panelCol1Row3.Controls.Add(this.gboxEndOfLife);
            this.panelCol1Row3.Location = new System.Drawing.Point(770, 846);
            this.panelCol1Row3.Margin = new System.Windows.Forms.Padding(0);
            this.panelCol1Row3.Name = "panelCol1Row3";
            this.panelCol1Row3.Size = new System.Drawing.Size(762, 125);
            this.panelCol1Row3.TabIndex = 7;
            // 
            // gboxVaux
            // 
            this.gboxVaux.Controls.Add(this.checkBox_enable_vaux);
            this.gboxVaux.Controls.Add(this.panelVaux);
            this.gboxVaux.Location = new System.Drawing.Point(6, 852);
            this.gboxVaux.Margin = new System.Windows.Forms.Padding(6);
            this.gboxVaux.Name = "gboxVaux";
            this.gboxVaux.Padding = new System.Windows.Forms.Padding(6);
            this.gboxVaux.Size = new System.Drawing.Size(750, 113);
            this.gboxVaux.TabIndex = 8;
            this.gboxVaux.TabStop = false;
            this.gboxVaux.Text = "Auxiliary Output";
            // 
            // checkBox_enable_vaux
            // 
            this.checkBox_enable_vaux.AutoSize = true;
            this.checkBox_enable_vaux.Location = new System.Drawing.Point(18, -2);
            this.checkBox_enable_vaux.Margin = new System.Windows.Forms.Padding(6);
            this.checkBox_enable_vaux.Name = "checkBox_enable_vaux";
            this.checkBox_enable_vaux.Size = new System.Drawing.Size(269, 29);
            this.checkBox_enable_vaux.TabIndex = 0;
            this.checkBox_enable_vaux.Text = "Enable Auxiliary Output";
            this.checkBox_enable_vaux.UseVisualStyleBackColor = true;
            this.checkBox_enable_vaux.CheckedChanged += new System.EventHandler(this.checkBox_enable_vaux_CheckedChanged);
            // 
            // panelVaux
            // 
            this.panelVaux.Location = new System.Drawing.Point(14, 31);
            this.panelVaux.Margin = new System.Windows.Forms.Padding(6);
            this.panelVaux.Name = "panelVaux";
            this.panelVaux.Size = new System.Drawing.Size(730, 71);
            this.panelVaux.TabIndex = 0;
            // 
            // gboxLumi
            // 
            this.gboxLumi.Controls.Add(this.btnConfigLumiDIM);
            this.gboxLumi.Controls.Add(this.checkBoxLumi);
            this.gboxLumi.Location = new System.Drawing.Point(6, 977);
            this.gboxLumi.Margin = new System.Windows.Forms.Padding(6);
            this.gboxLumi.Name = "gboxLumi";
            this.gboxLumi.Padding = new System.Windows.Forms.Padding(6);
            this.gboxLumi.Size = new System.Drawing.Size(748, 84);
            this.gboxLumi.TabIndex = 12;
            this.gboxLumi.TabStop = false;
            this.gboxLumi.Visible = false;
            // 
            // btnConfigLumiDIM
            // 
            this.btnConfigLumiDIM.Enabled = false;
            this.btnConfigLumiDIM.Location = new System.Drawing.Point(438, 29);
            this.btnConfigLumiDIM.Margin = new System.Windows.Forms.Padding(6);
            this.btnConfigLumiDIM.Name = "btnConfigLumiDIM";
            this.btnConfigLumiDIM.Size = new System.Drawing.Size(228, 44);
            this.btnConfigLumiDIM.TabIndex = 1;
            this.btnConfigLumiDIM.Text = "Luminaire Info";
            this.btnConfigLumiDIM.UseVisualStyleBackColor = true;
            this.btnConfigLumiDIM.Click += new System.EventHandler(this.btnConfigLumiDIM_Click);
            // 
            // checkBoxLumi
            // 
            this.checkBoxLumi.AutoSize = true;
            this.checkBoxLumi.Location = new System.Drawing.Point(16, 0);
            this.checkBoxLumi.Margin = new System.Windows.Forms.Padding(6);
            this.checkBoxLumi.Name = "checkBoxLumi";
            this.checkBoxLumi.Size = new System.Drawing.Size(252, 29);
            this.checkBoxLumi.TabIndex = 0;
            this.checkBoxLumi.Text = global::OTProgramTool.StringRes.Enable_LUMI;
            this.checkBoxLumi.UseVisualStyleBackColor = true;
            this.checkBoxLumi.CheckedChanged += new System.EventHandler(this.checkBoxLumi_CheckedChanged);
            // 
            // panelintNTCDerate
            // 
            this.panelintNTCDerate.Location = new System.Drawing.Point(0, 0);
            this.panelintNTCDerate.Name = "panelintNTCDerate";
            this.panelintNTCDerate.Size = new System.Drawing.Size(200, 100);
            this.panelintNTCDerate.TabIndex = 0;
            // 
            // errorProvider_Dim2OffWarn
            // 
            this.errorProvider_Dim2OffWarn.ContainerControl = this;
            // 
            // errorProviderThermalProtect
            // 
            this.errorProviderThermalProtect.ContainerControl = this;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1590, 1467);
            this.Controls.Add(this.tableLayoutPanelFeatures);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.statusStripMain);
            this.Controls.Add(this.panelOTSelect);
            this.Controls.Add(this.MainMenu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.MainMenu;
            this.Margin = new System.Windows.Forms.Padding(6);
            this.MinimumSize = new System.Drawing.Size(1596, 1475);
            this.Name = "MainForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.MainMenu.ResumeLayout(false);
            this.MainMenu.PerformLayout();
            this.panelOTSelect.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBrarinexLogo)).EndInit();
            this.gboxOutputCurrent.ResumeLayout(false);
            this.gboxOutputCurrent.PerformLayout();
            this.panelOutputCurrentTW.ResumeLayout(false);
            this.panelOutputCurrentTW.PerformLayout();
            this.panelOutputCurrent.ResumeLayout(false);
            this.panelOutputCurrent.PerformLayout();
            this.gboxDimming.ResumeLayout(false);
            this.gboxDimming.PerformLayout();
            this.panelDimming.ResumeLayout(false);
            this.panelDimming.PerformLayout();
            this.panelDALI.ResumeLayout(false);
            this.panelDALI.PerformLayout();
            this.panel0_10VDimming.ResumeLayout(false);
            this.panel0_10VDimming.PerformLayout();
            this.panelAstroDIM.ResumeLayout(false);
            this.statusStripMain.ResumeLayout(false);
            this.statusStripMain.PerformLayout();
            this.gboxConstLumen.ResumeLayout(false);
            this.gboxConstLumen.PerformLayout();
            this.panelConstLumen.ResumeLayout(false);
            this.panelConstLumen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewConstLumen)).EndInit();
            this.panelTW_SyrovioLE.ResumeLayout(false);
            this.panelTW_SyrovioLE.PerformLayout();
            this.panelTW_CustomLE.ResumeLayout(false);
            this.panelTW_CustomLE.PerformLayout();
            this.gboxEndOfLife.ResumeLayout(false);
            this.gboxEndOfLife.PerformLayout();
            this.panelEndOfLife.ResumeLayout(false);
            this.panelEndOfLife.PerformLayout();
            this.panelLumenError.ResumeLayout(false);
            this.panelLumenError.PerformLayout();
            this.gbox_DriverOTP.ResumeLayout(false);
            this.gbox_DriverOTP.PerformLayout();
            this.gboxArchFeatures.ResumeLayout(false);
            this.gboxArchFeatures.PerformLayout();
            this.gboxCol1Row1.ResumeLayout(false);
            this.panelPowerCycleMode.ResumeLayout(false);
            this.panelPowerCycleMode.PerformLayout();
            this.panelEmergency.ResumeLayout(false);
            this.panelEmergency.PerformLayout();
            this.panelCustomHEXFields.ResumeLayout(false);
            this.panelCustomHEXFields.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider_em_warranty)).EndInit();
            this.DimLimits.ResumeLayout(false);
            this.DimLimits.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanelFeatures.ResumeLayout(false);
            this.gboxLEDTemp.ResumeLayout(false);
            this.gboxLEDTemp.PerformLayout();
            this.panelConfigThermalProtections.ResumeLayout(false);
            this.panelConfigThermalProtections.PerformLayout();
            this.panelLEDDerate.ResumeLayout(false);
            this.panelLEDDerate.PerformLayout();
            this.panelInternalDerate.ResumeLayout(false);
            this.panelInternalDerate.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panelCol1Row3.ResumeLayout(false);
            this.gboxVaux.ResumeLayout(false);
            this.gboxVaux.PerformLayout();
            this.gboxLumi.ResumeLayout(false);
            this.gboxLumi.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider_Dim2OffWarn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderThermalProtect)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip MainMenu;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newProfileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openProfileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveProfileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dashboardSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem diagnosticsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem temperatureToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem manualToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem debugToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFlag;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUS;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMexico;
        private System.Windows.Forms.Panel panelOTSelect;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label labelSelectModel;
        private System.Windows.Forms.PictureBox pictureBoxBrarinexLogo;
        private System.Windows.Forms.Label labelNAED;
        private System.Windows.Forms.ComboBox cbboxOTModels;
        private System.Windows.Forms.Label labelShowNAED;
        private System.Windows.Forms.GroupBox gboxOutputCurrent;
        private System.Windows.Forms.CheckBox ckboxLEDSET;
        private System.Windows.Forms.Label labelShowMinCurrent;
        private System.Windows.Forms.TextBox tboxMinCurrent;
        private System.Windows.Forms.Label labelShowMaxCurrent;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tboxMaxCurrent;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panelOutputCurrentTW;
        private System.Windows.Forms.TextBox tboxTotalP;
        private System.Windows.Forms.Label labelCh1VoltageUnit;
        private System.Windows.Forms.TextBox tboxSetVoltageCh2;
        private System.Windows.Forms.TextBox tboxSetVoltageCh1;
        private System.Windows.Forms.Label labelCh1Voltage;
        private System.Windows.Forms.Label labelCh2CurrentUnit;
        private System.Windows.Forms.Label labelCh1CurrentUnit;
        private System.Windows.Forms.TextBox tboxSetCurrentCh1;
        private System.Windows.Forms.Label labelCh2Current;
        private System.Windows.Forms.Label labelCh1Current;
        private System.Windows.Forms.TextBox tboxSetCurrentCh2;
        private System.Windows.Forms.Label labelCh2Voltage;
        private System.Windows.Forms.Label labelCh2VoltageUnit;
        private System.Windows.Forms.Panel panelOutputCurrent;
        private System.Windows.Forms.Label labelOutputPWMMode;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tboxCustomSetCurrent;
        private System.Windows.Forms.CheckBox ckboxCustomSetCurrent;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbboxSetCurrent;
        private System.Windows.Forms.Label labelSetOutputCurrent;
        private System.Windows.Forms.GroupBox gboxDimming;
        private System.Windows.Forms.Panel panelDimming;
        private System.Windows.Forms.CheckBox EnableDEXAL;
        private System.Windows.Forms.RadioButton rbtnUseSensorDIM;
        private System.Windows.Forms.Label labelDimBorder;
        private System.Windows.Forms.RadioButton rbtnUseDALI;
        private System.Windows.Forms.RadioButton rbtnUseAstroDim;
        private System.Windows.Forms.RadioButton rbtnUse0_10VDimming;
        private System.Windows.Forms.Panel panelDALI;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btnViewDALIDimChart;
        private System.Windows.Forms.TextBox textBoxDaliInput;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.RadioButton radioDaliLog;
        private System.Windows.Forms.RadioButton radioDaliLinear;
        private System.Windows.Forms.Panel panel0_10VDimming;
        private System.Windows.Forms.RadioButton rbtnDimFloorStandart;
        private System.Windows.Forms.RadioButton rbtnDimFloorTrue1;
        private System.Windows.Forms.Label labelOutputPWMMode_2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnView0_10VDimChart;
        private System.Windows.Forms.Label labelDimmingMinLevel;
        private System.Windows.Forms.TextBox tboxDimmingMinLevel;
        private System.Windows.Forms.Panel panelAstroDIM;
        private System.Windows.Forms.Button btnConfigAstroDIM;
        private System.Windows.Forms.CheckBox ckboxEnableDimming;
        private System.Windows.Forms.CheckBox checkBox_dim_to_off;
        private System.Windows.Forms.CheckBox checkBox_soft_start;
        private System.Windows.Forms.Button btnAutoProgram;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.StatusStrip statusStripMain;
        private System.Windows.Forms.ToolStripStatusLabel statusLabelComboxStatus;
        private System.Windows.Forms.ToolStripStatusLabel statusLabelDriverStatus;
        private System.Windows.Forms.ToolStripStatusLabel statusLabelCloudStatus;
        private System.Windows.Forms.ToolStripStatusLabel statusLabelVersion;
        private System.Windows.Forms.ImageList imageListLED;
        private System.Windows.Forms.ImageList imageListFlags;
        private System.Windows.Forms.GroupBox gboxConstLumen;
        private System.Windows.Forms.CheckBox ckboxTW_CustomLE;
        private System.Windows.Forms.CheckBox ckboxTunableWhite;
        private System.Windows.Forms.Label labelRunTime;
        private System.Windows.Forms.CheckBox ckboxConstLumen;
        private System.Windows.Forms.Panel panelConstLumen;
        private System.Windows.Forms.Label labelConstLumen100Per;
        private System.Windows.Forms.Button btnViewGraphCLM;
        private System.Windows.Forms.Label labelkHours1;
        private System.Windows.Forms.DataGridView dataGridViewConstLumen;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.Label labelPercentCLM;
        private System.Windows.Forms.Panel panelTW_SyrovioLE;
        private System.Windows.Forms.Button btnViewNAEDtoCI;
        private System.Windows.Forms.Label labelTWModuleNAED;
        private System.Windows.Forms.Label labelTWLumens;
        private System.Windows.Forms.Label labelTWModuleQty;
        private System.Windows.Forms.TextBox tbox_TW_NumBoards;
        private System.Windows.Forms.TextBox tbox_TW_MaxLumens;
        private System.Windows.Forms.ComboBox cbbox_TW_SyrovioLE_NAED;
        private System.Windows.Forms.Panel panelTW_CustomLE;
        private System.Windows.Forms.Label labelVoltsUnit_CW;
        private System.Windows.Forms.Label labelVoltsUnit_WW;
        private System.Windows.Forms.TextBox tbVoltageCLE_CW;
        private System.Windows.Forms.TextBox tbVoltageCLE_WW;
        private System.Windows.Forms.CheckBox ckboxEnCLE_Curr6;
        private System.Windows.Forms.CheckBox ckboxEnCLE_Curr5;
        private System.Windows.Forms.TextBox tboxCurrentCW6;
        private System.Windows.Forms.TextBox tboxCurrentWW6;
        private System.Windows.Forms.TextBox tboxCCT6;
        private System.Windows.Forms.TextBox tboxCurrentCW5;
        private System.Windows.Forms.TextBox tboxCurrentWW5;
        private System.Windows.Forms.TextBox tboxCCT5;
        private System.Windows.Forms.TextBox tboxCurrentCW4;
        private System.Windows.Forms.TextBox tboxCurrentWW4;
        private System.Windows.Forms.TextBox tboxCCT4;
        private System.Windows.Forms.TextBox tboxCurrentCW3;
        private System.Windows.Forms.TextBox tboxCurrentCW2;
        private System.Windows.Forms.TextBox tboxCurrentWW3;
        private System.Windows.Forms.TextBox tboxCurrentWW2;
        private System.Windows.Forms.TextBox tboxCurrentCW1;
        private System.Windows.Forms.TextBox tboxCCT3;
        private System.Windows.Forms.TextBox tboxCurrentWW1;
        private System.Windows.Forms.TextBox tboxCCT2;
        private System.Windows.Forms.TextBox tboxCCT1;
        private System.Windows.Forms.Label labelCWCurrentHeader;
        private System.Windows.Forms.Label labelWWCurrentHeader;
        private System.Windows.Forms.Label labelCCTHeader;
        private System.Windows.Forms.GroupBox gboxEndOfLife;
        private System.Windows.Forms.CheckBox ckboxEndOfLife;
        private System.Windows.Forms.Panel panelEndOfLife;
        private System.Windows.Forms.Label labelkHours2;
        private System.Windows.Forms.Label labelSetEndOfLife;
        private System.Windows.Forms.TextBox tboxEndOfLifekHours;
        private System.Windows.Forms.Panel panelLumenError;
        private System.Windows.Forms.TextBox tBoxLumenError;
        private System.Windows.Forms.GroupBox gbox_DriverOTP;
        private System.Windows.Forms.CheckBox driver_thermap_protection_checkBox;
        private System.Windows.Forms.GroupBox gboxArchFeatures;
        private System.Windows.Forms.Label labelDim2OffWarning;
        private System.Windows.Forms.GroupBox gboxCol1Row1;
        private System.Windows.Forms.Panel panelPowerCycleMode;
        private System.Windows.Forms.RadioButton power_cycle_mode3;
        private System.Windows.Forms.RadioButton power_cycle_mode2;
        private System.Windows.Forms.RadioButton power_cycle_mode1;
        private System.Windows.Forms.Panel panelEmergency;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label em_warranty_label;
        private System.Windows.Forms.TextBox em_power_textBox;
        private System.Windows.Forms.Label em_power_label;
        private System.Windows.Forms.Label em_voltage_label;
        private System.Windows.Forms.Label em_current_label;
        private System.Windows.Forms.TextBox em_voltage_textBox;
        private System.Windows.Forms.TextBox em_current_textBox;
        private System.Windows.Forms.Panel panelCustomHEXFields;
        private System.Windows.Forms.TextBox textBoxCustomHexShortAddress;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox textBoxCustomHex3;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox textBoxCustomHex2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBoxCustomHex1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btnBarcode;
        private System.Windows.Forms.ErrorProvider errorProvider_em_warranty;
        private System.Windows.Forms.GroupBox DimLimits;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.RadioButton radioButton_eldoLED_Dim;
        private System.Windows.Forms.RadioButton radioButton_OT_Dim;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelFeatures;
        private System.Windows.Forms.GroupBox gboxLEDTemp;
        private System.Windows.Forms.Panel panelConfigThermalProtections;
        private System.Windows.Forms.RadioButton rbtnUseLEDNTCValues;
        private System.Windows.Forms.RadioButton rbtnUseInternalValues;
        private System.Windows.Forms.Panel panelLEDDerate;
        private System.Windows.Forms.Label labelDummy;
        private System.Windows.Forms.Label labelFlash;
        private System.Windows.Forms.Panel panelInternalDerate;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tboxNTCDerateMinLevel;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox tboxInternalNTCEndT;
        private System.Windows.Forms.TextBox tboxInternalNTCStartT;
        private System.Windows.Forms.Button btnViewNTCDeratingCurve;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tboxLEDDerateMinLevel;
        private System.Windows.Forms.Label labelNTCDerateMinLevel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tboxResistanceEnd;
        private System.Windows.Forms.TextBox tboxResistanceStart;
        private System.Windows.Forms.Label labelTempEnd;
        private System.Windows.Forms.Label labelTempStart;
        private System.Windows.Forms.CheckBox ckboxEnableLEDTemp;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panelCol1Row3;
        private System.Windows.Forms.GroupBox gboxVaux;
        private System.Windows.Forms.CheckBox checkBox_enable_vaux;
        private System.Windows.Forms.Panel panelVaux;
        private System.Windows.Forms.GroupBox gboxLumi;
        private System.Windows.Forms.Button btnConfigLumiDIM;
        private System.Windows.Forms.CheckBox checkBoxLumi;
        private System.Windows.Forms.Panel panelintNTCDerate;
        private System.Windows.Forms.ErrorProvider errorProvider_Dim2OffWarn;
        private System.Windows.Forms.ErrorProvider errorProviderThermalProtect;
    }
}
