using System;
using System.Windows.Forms;
using OTProgramTool.Properties;

namespace OTProgramTool
{
    public partial class FormDashboardSettings : Form
    {
        public FormDashboardSettings()
        {
            InitializeComponent();
            ApplyStringLanguage();

            checkBoxEnableCloud.Checked = Settings.Default.enableCloud;
            textBoxAuthToken.Text = Settings.Default.cloudAuthToken;
            comboBoxLoadOrder.SelectedIndex = Settings.Default.load_profile_order;
            checkBoxWebApi.Checked = Settings.Default.webApi;
        }

        /// <summary>
        /// True when the last token check returned a company ID; RestCommunicator.get_company_id
        /// returns 0 on any error.
        /// </summary>
        public bool get_cloud_status()
        {
            return Settings.Default.cloudCompanyID != 0;
        }

        private void ApplyStringLanguage()
        {
            this.Text = StringRes.Menu_CloudSettings;
            groupBoxCloud.Text = StringRes.CloudServices;
            checkBoxEnableCloud.Text = StringRes.Enable;
            btnOK.Text = StringRes.OK;
            btnCancel.Text = StringRes.Cancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Settings.Default.enableCloud = checkBoxEnableCloud.Checked;
            Settings.Default.cloudAuthToken = textBoxAuthToken.Text;
            Settings.Default.load_profile_order = comboBoxLoadOrder.SelectedIndex;
            Settings.Default.webApi = checkBoxWebApi.Checked;
            // The company ID sent with every OTdata record comes from the token checked here.
            if (Settings.Default.enableCloud)
            {
                RestCommunicator rest = new RestCommunicator();
                Settings.Default.cloudCompanyID = rest.get_company_id(Settings.Default.cloudAuthToken);
            }
            Settings.Default.Save();

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
