/*
 * Status window for an auto-programming run. MainForm reports each step through UpdateDisplay,
 * which turns it into a message and background colour, and sets the success and failure counts
 * through the counter setters. ButtonText switches the single button between Cancel and OK, and
 * that becomes the dialog result when pressed. On its first showing in barcode start-up mode, it
 * opens the barcode scan dialog on top of itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OTProgramTool
{
    public partial class FormAutoProgram : Form
    {
        /// <summary>
        /// What the window shows for each step of an auto-programming run.
        /// </summary>
        public enum AutoProgDisplay
        {
            Disconnected,
            Connected,
            WrongID,
            WrongConnection,
            ProgramOK,
            ProgramWarning1,
            ProgramNotifyStdDim,
            ProgramError,
            ProgramErrorGen1,
            ProgramErrorIntNTC,
            ProgramErrorLuminaireInfo,
            ProgramWrongVersion
        }

        /// <summary>
        /// MainForm whose formScanBarcode field holds the barcode dialog while it is open.
        /// </summary>
        MainForm formMain;

        /// <summary>
        /// While this window is open, MainForm's timer programs each driver that connects.
        /// </summary>
        public FormAutoProgram(MainForm form)
        {
            InitializeComponent();

            formMain = form;
            this.Text = StringRes.Button_AutoProgram.Replace("&", "");
        }

        /// <summary>
        /// Cancel while waiting, OK after an error; the window closes with the matching result,
        /// and MainForm reopens it after an OK.
        /// </summary>
        public string ButtonText
        {
            get { return btnCancel.Text; }
            set
            {
                btnCancel.Text = value;
                // Exact string comparison with StringRes.OK: only that text gives OK, and any
                // other text, such as a Cancel label, makes the button close the dialog with
                // Cancel.
                btnCancel.DialogResult = (value == StringRes.OK) ? DialogResult.OK : DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Hides or shows both counts and their captions together, leaving only the message area
        /// when hidden.
        /// </summary>
        public void ShowCounters(bool show)
        {
            labelSuccess.Visible = show;
            labelSuccessCount.Visible = show;
            labelFailure.Visible = show;
            labelFailureCount.Visible = show;
        }

        public void SetCounterSuccess(int count)
        {
            labelSuccessCount.Text = count.ToString();
        }

        public void SetCounterFailure(int count)
        {
            labelFailureCount.Text = count.ToString();
        }

        /// <summary>
        /// Each step gets a fixed text and colour: red for failures and wrong drivers, yellow while
        /// programming, green shades for success and orange for the warning. A value outside the
        /// enum matches no case and leaves the previous message in place.
        /// </summary>
        public void UpdateDisplay(AutoProgDisplay display)
        {
            switch (display)
            {
                case AutoProgDisplay.Disconnected:
                    SetMessage("Connect a driver to program", SystemColors.Control);
                    break;
                case AutoProgDisplay.Connected:
                    SetMessage("Programming...", Color.Yellow);
                    break;
                case AutoProgDisplay.WrongID:
                    SetMessage(StringRes.Msg_Auto_WrongDriver, Color.Red);
                    break;
                case AutoProgDisplay.WrongConnection:
                    SetMessage(StringRes.Msg_Auto_WrongConnection, Color.Red);
                    break;
                case AutoProgDisplay.ProgramOK:
                    SetMessage("Programming successful", Color.LimeGreen);
                    break;
                case AutoProgDisplay.ProgramWarning1:
                    SetMessage("Programmed - the minimum dimming level is below the driver's minimum current", Color.Orange);
                    break;
                case AutoProgDisplay.ProgramNotifyStdDim:
                    SetMessage("Programmed - standard dimming: the minimum level was raised to the driver's minimum current", Color.LightGreen);
                    break;
                case AutoProgDisplay.ProgramError:
                    SetMessage("Programming failed", Color.Red);
                    break;
                case AutoProgDisplay.ProgramErrorGen1:
                    SetMessage("Programming failed - this driver has no Dim to Off or Soft Start", Color.Red);
                    break;
                case AutoProgDisplay.ProgramErrorIntNTC:
                    SetMessage("Programming failed - this driver has no internal thermal protection", Color.Red);
                    break;
                case AutoProgDisplay.ProgramErrorLuminaireInfo:
                    SetMessage("Programming failed - this driver has no Luminaire Info", Color.Red);
                    break;
                case AutoProgDisplay.ProgramWrongVersion:
                    SetMessage(StringRes.Msg_Auto_ProgramWrongVersion, Color.Red);
                    break;
            }
        }

        private void SetMessage(string message, Color color)
        {
            labelMessage.Text = message;
            labelMessage.BackColor = color;
            // Control.Update repaints at once, so the new text and colour appear even if the
            // caller keeps the UI thread busy before returning to the message loop.
            labelMessage.Update();
        }

        /// <summary>
        /// Ends the run (web API close_programming), whatever the button shows.
        /// </summary>
        public void ClickCancel()
        {
            // On a modal form, setting DialogResult closes it, and Cancel is returned even when
            // the button currently shows OK.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Opens the barcode window so the next profile is scanned before the next driver.
        /// </summary>
        public void external_button_click_load_profile()
        {
            // While shown, the dialog is reachable through MainForm's formScanBarcode field; the
            // using block disposes it once ShowDialog returns, so this call blocks until that
            // window closes.
            using (formMain.formScanBarcode = new FormScanBarcode(formMain))
                formMain.formScanBarcode.ShowDialog();
        }

        private void FormAutoProgram_Shown(object sender, EventArgs e)
        {
            // Started from MainForm_Shown in barcode mode: the first profile is scanned once.
            if (Properties.Settings.Default.startBarcodeBoot)
            {
                // Cleared before the dialog opens, so a later Shown of a reopened window skips the
                // scan; no Save call is made here.
                Properties.Settings.Default.startBarcodeBoot = false;
                external_button_click_load_profile();
            }
        }
    }
}
