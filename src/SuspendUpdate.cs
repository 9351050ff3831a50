using System.Windows.Forms;

namespace OTProgramTool
{
    /// <summary>
    /// Holds back the layout and drawing of a control while many of its children change.
    /// </summary>
    public static class SuspendUpdate
    {
        public static void Suspend(Control control)
        {
            control.SuspendLayout();
        }

        public static void Resume(Control control)
        {
            control.ResumeLayout(true);
            control.Invalidate(true);
        }
    }
}
