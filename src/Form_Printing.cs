/*
 * Loads the print options from the application settings into this dialog and writes them back on
 * OK. The constructor fills the printer list and copies each stored setting into its control, and
 * btnOK_Click copies every control back, saves, and closes with DialogResult.OK, so a setting
 * added to one step needs its twin in the other.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using OTProgramTool.Properties;

namespace OTProgramTool
{
    public partial class Form_Printing : Form
    {
        public Form_Printing()
        {
            InitializeComponent();
            // Captions are set after InitializeComponent, so they replace the designer's text.
            this.Text = StringRes.Menu_PrintSettings;
            checkBoxEnablePrint.Text = StringRes.Enable;
            btnOK.Text = StringRes.OK;
            btnCancel.Text = StringRes.Cancel;

            // The list holds the printers installed when the form is built, so a printer added
            // later shows only in a new instance.
            foreach (string printer in PrinterSettings.InstalledPrinters)
                comboBoxPrinter.Items.Add(printer);

            checkBoxEnablePrint.Checked = Settings.Default.enablePrint;
            comboBoxPrinter.Text = Settings.Default.defaultPrinter;
            // The width is matched as text, so the stored 4 selects an item only if one equals
            // "4"; otherwise SelectedItem is left as it was.
            comboBoxLabelWidth.SelectedItem = Settings.Default.label_width.ToString();
            // NumericUpDown.Value throws ArgumentOutOfRangeException for a number outside the
            // control's Minimum and Maximum, so stored offsets, copies and the second variable
            // must fit those ranges.
            numericLeftOffset.Value = Settings.Default.printer_left_offset;
            numericCopies.Value = Settings.Default.print_copies;
            checkBoxFailLabel.Checked = Settings.Default.print_fail_label;
            checkBoxProfile.Checked = Settings.Default.print_profile;
            checkBoxOutput.Checked = Settings.Default.print_output;
            checkBoxDate.Checked = Settings.Default.print_date;
            checkBoxMinDim.Checked = Settings.Default.print_min_dim_level;
            checkBoxHex.Checked = Settings.Default.print_hex_codes;
            checkBoxCct.Checked = Settings.Default.print_cct_minmax;
            checkBoxCustomText.Checked = Settings.Default.print_custom_text_enabled;
            textBoxCustomText.Text = Settings.Default.print_custom_label_text;
            textBoxVar1.Text = Settings.Default.print_var1;
            numericVar2.Value = Settings.Default.print_var2;
            checkBoxUseCustomZpl.Checked = Settings.Default.print_use_custom_zpl;
            textBoxCustomZpl.Text = Settings.Default.print_custom_zpl;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Settings.Default.enablePrint = checkBoxEnablePrint.Checked;
            Settings.Default.defaultPrinter = comboBoxPrinter.Text;
            // Reverses the load step: the selected item "4" is stored as 4.
            Settings.Default.label_width = int.Parse((string)comboBoxLabelWidth.SelectedItem);
            Settings.Default.printer_left_offset = (int)numericLeftOffset.Value;
            Settings.Default.print_copies = (int)numericCopies.Value;
            Settings.Default.print_fail_label = checkBoxFailLabel.Checked;
            Settings.Default.print_profile = checkBoxProfile.Checked;
            Settings.Default.print_output = checkBoxOutput.Checked;
            Settings.Default.print_date = checkBoxDate.Checked;
            Settings.Default.print_min_dim_level = checkBoxMinDim.Checked;
            Settings.Default.print_hex_codes = checkBoxHex.Checked;
            Settings.Default.print_cct_minmax = checkBoxCct.Checked;
            Settings.Default.print_custom_text_enabled = checkBoxCustomText.Checked;
            Settings.Default.print_custom_label_text = textBoxCustomText.Text;
            Settings.Default.print_var1 = textBoxVar1.Text;
            Settings.Default.print_var2 = (int)numericVar2.Value;
            Settings.Default.print_use_custom_zpl = checkBoxUseCustomZpl.Checked;
            Settings.Default.print_custom_zpl = textBoxCustomZpl.Text;
            // Save persists the changed values; until then they exist only in memory.
            Settings.Default.Save();

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
