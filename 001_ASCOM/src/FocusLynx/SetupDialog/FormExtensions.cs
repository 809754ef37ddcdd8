using System.Windows.Forms;

namespace ASCOM.FocusLynx.SetupDialog
{
    /// <summary>
    /// Helpers for the setup dialog's forms
    /// </summary>
    public static class FormExtensions
    {
        /// <summary>
        /// True while the mouse pointer is over the control
        /// </summary>
        public static bool IsMouseOverControl(this Control control)
        {
            return control.ClientRectangle.Contains(control.PointToClient(Control.MousePosition));
        }
    }
}
