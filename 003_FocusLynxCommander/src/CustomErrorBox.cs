/*
 * Builds the whole dialog in code, with no designer file: a fixed, centred window with the short
 * message in a label, the details in a scrolling read-only box and an OK button. The caller only
 * constructs the form and shows it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace FocusLynx_Commander
{
    /// <summary>
    /// Error dialog showing a short message, with the full error text below it for support.
    /// </summary>
    public class CustomErrorBox : Form
    {
        public CustomErrorBox(string message, string details)
        {
            Text = "FocusLynx Commander Error";
            Icon = Properties.Resources.FocusLynx;
            ClientSize = new Size(460, 260);
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            var messageLabel = new Label { Name = "MessageLBL", Text = message, Location = new Point(12, 12), Size = new Size(436, 60) };
            var detailsBox = new TextBox { Name = "DetailsTB", Text = details, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Location = new Point(12, 78), Size = new Size(436, 136) };
            // Giving the button a DialogResult makes a click close the modal dialog with OK, and
            // AcceptButton lets Enter do the same.
            var okButton = new Button { Name = "OkBTN", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(373, 224) };
            Controls.AddRange(new Control[] { messageLabel, detailsBox, okButton });
            AcceptButton = okButton;
        }
    }
}
