using System.Drawing;
using System.Windows.Forms;

namespace FocusLynx_Commander
{
    /// <summary>
    /// A menu separator that paints its own BackColor and ForeColor, so it follows night mode
    /// like the menu items around it.
    /// </summary>
    public class ExtendedToolStripSeparator : ToolStripSeparator
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            using (var back = new SolidBrush(BackColor))
                e.Graphics.FillRectangle(back, 0, 0, Width, Height);
            using (var line = new Pen(ForeColor))
                e.Graphics.DrawLine(line, 4, Height / 2, Width - 4, Height / 2);
        }
    }
}
