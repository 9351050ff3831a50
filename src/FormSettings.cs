/*
 * Settings dialog that edits application options and persists most of them. The owner builds it
 * with its MainForm, loads current values through the public properties, shows it modally and
 * reads the properties back after OK. Each property reads or writes its control directly, so
 * values exist only while the form is open. On OK the folder paths are checked, the checkbox
 * options and logging folder are written to Settings.Default and saved, and the form closes with
 * DialogResult.OK. The custom-part-number flag and profile folder are not saved here; the owner
 * must read them through their properties.
 */
using System;
using System.IO;
using System.Windows.Forms;
using OTProgramTool.Properties;

namespace OTProgramTool
{
    public partial class FormSettings : Form
    {
        /// <summary>
        /// Main window reference: its ProductionMode is read in the constructor, and it is passed
        /// to the part list editor.
        /// </summary>
        private MainForm formMain;
        /// <summary>
        /// Latches true once any part list editor session reports a save. A later session without a
        /// save does not reset it.
        /// </summary>
        public bool PartListSaved;

        /// <summary>
        /// Chains into the MainForm constructor with null, so it takes the early-return path there.
        /// </summary>
        public FormSettings() : this(null) { }

        public FormSettings(MainForm form)
        {
            if (form == null)
            {
                MessageBox.Show("Critical Error: MainForm not found!");
                return;
            }
            InitializeComponent();

            // With DialogResult None, pressing OK or Enter (OK is the AcceptButton) does not close
            // the dialog by itself. btnOK_Click sets OK only after validation passes.
            btnOK.DialogResult = DialogResult.None;
            btnCancel.DialogResult = DialogResult.Cancel;
            // Runs after InitializeComponent because it overwrites the designer texts with
            // StringRes strings.
            ApplyStringLanguage();

            formMain = form;
            // In production mode the whole custom part number group, including its Define button,
            // is disabled.
            gboxCustomPartNumber.Enabled = !formMain.ProductionMode;
            PartListSaved = false;
        }
        
        /// <summary>
        /// Accessor to the checkbox indicating whether custom part numbers are enabled or not
        /// </summary>
        public bool UseCustomPartNumbers
        {
            get { return ckboxUseCustomPartNumbers.Checked; }
            set { ckboxUseCustomPartNumbers.Checked = value; }
        }
        /// <summary>
        /// Accessor to the default program profile folder path
        /// </summary>
        public string DefaultProfileFolder
        {
            get { return tboxProfileFolder.Text; }
            set { tboxProfileFolder.Text = value; }
        }

        /// <summary>
        /// Setting this to a different value raises CheckedChanged, which enables or disables the
        /// logging path box and its Browse button to match.
        /// </summary>
        public bool LoggingEnabled
        {
            get { return checkBoxLogging.Checked; }
            set { checkBoxLogging.Checked = value; }
        }

        public string LoggingFolder
        {
            get { return textBoxLogging.Text; }
            set { textBoxLogging.Text = value; }
        }

        public bool StartBarcodeEnabled
        {
            get { return checkBoxStartBarcode.Checked; }
            set { checkBoxStartBarcode.Checked = value; }
        }

        public bool BarcodeInteruptionEnabled
        {
            get { return checkBoxBarcodeInteruption.Checked; }
            set { checkBoxBarcodeInteruption.Checked = value; }
        }

        public bool POInterruptionEnabled
        {
            get { return checkBoxPOInterruption.Checked; }
            set { checkBoxPOInterruption.Checked = value; }
        }

        /// <summary>
        /// The four filter properties map in order to the Compact, Linear, Outdoor and DALI boxes.
        /// The DALI box is hidden, but it is still read and saved.
        /// </summary>
        public bool check_dr_filter1_Enabled
        {
            get { return check_dr_filter1.Checked; }
            set { check_dr_filter1.Checked = value; }
        }

        public bool check_dr_filter2_Enabled
        {
            get { return check_dr_filter2.Checked; }
            set { check_dr_filter2.Checked = value; }
        }

        public bool check_dr_filter3_Enabled
        {
            get { return check_dr_filter3.Checked; }
            set { check_dr_filter3.Checked = value; }
        }

        public bool check_dr_filter4_Enabled
        {
            get { return check_dr_filter4.Checked; }
            set { check_dr_filter4.Checked = value; }
        }

        public bool check_profile_barcode_Enabled
        {
            get { return checkBox_barcode.Checked; }
            set { checkBox_barcode.Checked = value; }
        }

        /// <summary>
        /// Event to handle the Define Custom Part Number button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDefinePartNumbers_Click(object sender, EventArgs e)
        {
            // The editor runs modally and is disposed by the using block. Only a reported save
            // sets the flag; it is never cleared here.
            using (PartListEditorForm f = new PartListEditorForm(formMain))
            {
                f.ShowDialog();
                if (f.PartListSaved)
                {
                    PartListSaved = true;
                }
            }
        }

        /// <summary>
        /// Replaces the designer texts with localized strings. The titles of groupBox4 and
        /// groupBox6 and the DALI box keep their designer text.
        /// </summary>
        private void ApplyStringLanguage()
        {
            this.Text = StringRes.FormSettings_Title;
            gboxCustomPartNumber.Text = StringRes.FormSettings_GroupBox_CustomPart;
            ckboxUseCustomPartNumbers.Text = StringRes.FormSettings_CheckBox_DisplayCustomPart;
            btnDefinePartNumbers.Text = StringRes.FormSettings_Button_DefineCustomPart;
            btnOK.Text = StringRes.OK;
            btnCancel.Text = StringRes.Cancel;
            gboxProfileFolder.Text = StringRes.FormSettings_Groupbox_DefaultProfileFolder;
            btnBrowseFolder.Text = StringRes.FormSettings_Btn_Browse;
            /***************Data Log************************/
            groupBox1.Text = StringRes.Data_Log;
            checkBoxLogging.Text = StringRes.Enable;
            buttonLogging.Text = StringRes.FormSettings_Btn_Browse;
            /***************Barcode Options******************/
            groupBox2.Text = StringRes.Start_Up_Barcode_Mode;
            checkBoxStartBarcode.Text = StringRes.Enable;
            checkBoxBarcodeInteruption.Text = StringRes.Enable;
            checkBoxPOInterruption.Text = StringRes.Enable;
            checkBox_barcode.Text = StringRes.Enable;
            groupBox3.Text = StringRes.FormSettings_DriverFilterList;
            check_dr_filter1.Text = StringRes.FormSettings_Compact;
            check_dr_filter2.Text = StringRes.FormSettings_Linear;
            check_dr_filter3.Text = StringRes.FormSettings_Outdoor;
            groupBox5.Text = StringRes.FormSettings_SaveProfileBarcode;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            bool error = false;
            // The profile folder is always checked. An empty path fails because Directory.Exists
            // returns false for it.
            if (!Directory.Exists(tboxProfileFolder.Text)) // wrong user path
            {
                error = true;
                MessageBox.Show("wrong profile folder");
                tboxProfileFolder.Focus();
                tboxProfileFolder.SelectAll();
            }
            // A missing logging folder counts as an error only while logging is enabled. If both
            // checks fail, two messages appear, and focus ends on the logging box.
            if (!Directory.Exists(textBoxLogging.Text)) // wrong user path
            {
                if (checkBoxLogging.Checked == true)
                {
                    error = true;
                    MessageBox.Show("Specified folder not found. Please specify a folder location.");
                    textBoxLogging.Focus();
                    textBoxLogging.SelectAll();
                }
            }
            //validate all values before applying
            if (!error)
            {
                // Written only after both checks pass, so a failed OK saves nothing and leaves the
                // dialog open.
                Settings.Default.enableLogging = this.checkBoxLogging.Checked;
                Settings.Default.loggingFolder = this.textBoxLogging.Text;
                
                Settings.Default.startBarcode = this.checkBoxStartBarcode.Checked;
            
                Settings.Default.barcodeInteruptionMode = this.checkBoxBarcodeInteruption.Checked;
                Settings.Default.POInterruptionMode = this.checkBoxPOInterruption.Checked;

                // Turning SO interruption off also clears POInfo and FixtureInfo to empty strings,
                // so stale order data is not kept.
                if(Settings.Default.POInterruptionMode == false)
                {
                    Settings.Default.POInfo = "";
                    Settings.Default.FixtureInfo = "";
                }
                Settings.Default.check_dr_filter1 = this.check_dr_filter1.Checked;
                Settings.Default.check_dr_filter2 = this.check_dr_filter2.Checked;
                Settings.Default.check_dr_filter3 = this.check_dr_filter3.Checked;
                Settings.Default.check_dr_filter4 = this.check_dr_filter4.Checked;
                Settings.Default.save_barcode = this.checkBox_barcode.Checked;
            
                // Persists every value assigned above in a single save.
                Settings.Default.Save();
                

                //Close the form
                DialogResult = DialogResult.OK;
                // Setting DialogResult on a modal form already closes it; Close is called as well.
                Close();
            }
        }
        /// <summary>
        /// Opens at the current profile folder text. If the picker is cancelled, the text box keeps
        /// its value.
        /// </summary>
        private void btnBrowseFolder_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
            {
                folderBrowserDialog.Description = StringRes.FormSettings_BrowseFolder;
                folderBrowserDialog.SelectedPath = DefaultProfileFolder;
                folderBrowserDialog.ShowNewFolderButton = true;
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    tboxProfileFolder.Text = folderBrowserDialog.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Keeps the logging path box and its Browse button enabled only while logging is checked.
        /// </summary>
        private void checkBoxLogging_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxLogging.Checked)
            {
                textBoxLogging.Enabled = true;
                buttonLogging.Enabled = true;
            }
            else
            {
                textBoxLogging.Enabled = false;
                buttonLogging.Enabled = false;
            }
        }

        private void buttonLogging_Click(object sender, EventArgs e)
        {            
                using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
                {
                    folderBrowserDialog.Description = StringRes.FormSettings_BrowseFolder;
                    // The picker opens at the profile folder path, not the logging folder, and its
                    // result goes into the logging box.
                    folderBrowserDialog.SelectedPath = DefaultProfileFolder;
                    folderBrowserDialog.ShowNewFolderButton = true;
                    if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                    {
                        textBoxLogging.Text = folderBrowserDialog.SelectedPath;
                    }
                }
        }
    }
}
