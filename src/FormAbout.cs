/*
 * About dialog showing the localized title, program name and button text, plus the version number
 * read from the executing assembly's metadata.
 */
using System.Reflection;
using System.Windows.Forms;

namespace OTProgramTool
{
    public partial class FormAbout : Form
    {
        public FormAbout(MainForm formMain, SoftwareVersion newVersion)
        {
            InitializeComponent();

            this.Icon = formMain.Icon;
            // Removes the menu's access-key ampersand from the title.
            this.Text = StringRes.Menu_HelpAbout.Replace("&", "");
            labelProgramName.Text = StringRes.String_ProgramName;
            labelVersion.Text = string.Format(StringRes.Version + " {0}", Assembly.GetExecutingAssembly().GetName().Version);
            btnOK.Text = StringRes.OK;
        }
    }
}
