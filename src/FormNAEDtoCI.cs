using System.Windows.Forms;

namespace OTProgramTool
{
    /// <summary>
    /// Shows the NAED to CI picture, sized to the picture.
    /// </summary>
    public partial class FormNAEDtoCI : Form
    {
        public FormNAEDtoCI(MainForm formMain)
        {
            InitializeComponent();

            this.Icon = formMain.Icon;
        }
    }
}
