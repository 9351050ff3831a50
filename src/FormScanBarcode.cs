/*
 * Dialog that takes a profile name, typed or scanned, and asks the main form to load it. The name
 * gets the profile extension if it lacks one. It is then looked up as a file in the default
 * profile folder, passed on by name when cloud loading is enabled, or passed on unchanged when it
 * starts with "<". The main form's profile_window_is_open flag is set when the dialog is built and
 * cleared on Return or close. It is set again when no profile is found. When the main form holds a
 * pre_profile_name, the box is prefilled and loading starts by itself once the form loads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace OTProgramTool {
    public partial class FormScanBarcode : Form {
        /// <summary>
        /// Appended to any name that does not already end with it.
        /// </summary>
        const string PROFILE_EXTENSION = ".otprofile";

        ToolTip tpMessage = new ToolTip();

        MainForm formMain;

        public FormScanBarcode(MainForm form) {
            InitializeComponent();

            formMain = form;
            tpMessage.ToolTipIcon = ToolTipIcon.Error;
            tpMessage.ToolTipTitle = StringRes.Tip_InvalidValue;

            this.Text = StringRes.FormBarcode_Title;
            labelScanBarcode.Text = StringRes.FormBarcode_Textbox;
            btnLoadProfile.Text = StringRes.FormBarcode_BtnLoadProfile;
            btnCancel.Text = StringRes.Cancel;
            Console.WriteLine("setting window_open - True 1");
            // Set here, cleared on Return and on close and set again when Return finds no profile,
            // so the main form can tell this window is up.
            formMain.profile_window_is_open = true;

            if (formMain.pre_profile_name != "")
            {
                tboxScanBarcode.Text = formMain.pre_profile_name;
            }


        }

        private void FormScanBarcode_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees Return before the text box. Return only triggers
            // loading while the text box has focus.
            if (e.KeyData == Keys.Return && tboxScanBarcode.Focused)
            {
                Console.WriteLine("setting window_open - False 1");
                formMain.profile_window_is_open = false;
                btnLoadProfile.PerformClick();
            }
        }

        /// <summary>
        /// Lets the main form fill the box and then press load from code.
        /// </summary>
        public void set_tboxScanBarcode (string profile_text)
        {
            tboxScanBarcode.Text = profile_text;
        }

        public void click_load_profile()
        {
            btnLoadProfile.PerformClick();
        }

        private void btnLoadProfile_Click(object sender, EventArgs e) {
            tpMessage.Hide(tboxScanBarcode);


            String profileName = tboxScanBarcode.Text.Trim();
            String profileFilename = "";

            // Example: "A12" becomes "A12.otprofile", while "A12.otprofile" stays as it is.
            if (!profileName.EndsWith(PROFILE_EXTENSION)) {
                profileName += PROFILE_EXTENSION;
            }


            // Names starting with "<" keep an empty file path. That skips the first two branches
            // below and leaves them to the "<" branch.
            if (!profileName.StartsWith("<")) {
                
                profileFilename = System.IO.Path.Combine(formMain.Settings.DefaultProfileFolderName, profileName);
            }
            // A file in the default folder is tried first. Only when none exists does the cloud
            // setting decide whether the bare name is passed on.
            if (profileFilename != "" && File.Exists(profileFilename)) {
                formMain.LoadProfile(profileFilename);
                Close();
            }
            else if (profileFilename != "" && Properties.Settings.Default.enableCloud)
            {
                formMain.LoadProfile(profileName);
                Close();
            }
            else if (profileName.StartsWith("<"))
            {
                formMain.LoadProfile(profileName);
                Close();
            }
            else {
                // Places the error tip just below the text box for 3000 ms. The text stays
                // selected so the next scan replaces it.
                var location = new Point(0, tboxScanBarcode.Height);
                String msg = String.Format(StringRes.FormBarcode_MsgCannotFind, profileName);
                tpMessage.Show(msg, tboxScanBarcode, location, 3000);
                formMain.profile_window_is_open = true;
                tboxScanBarcode.Focus();
                tboxScanBarcode.SelectAll();
            }
        }

        private void FormScanBarcode_FormClosing(object sender, FormClosingEventArgs e)
        {
            Console.WriteLine("setting window_open - False 2");
            formMain.profile_window_is_open = false;
        }

        /// <summary>
        /// Runs after the constructor has prefilled the box, so a preset name is loaded without
        /// user input.
        /// </summary>
        private void FormScanBarcode_Load(object sender, EventArgs e) {
            if (formMain.pre_profile_name != "")
            {
                btnLoadProfile.PerformClick();
            }
        }

    }
}
