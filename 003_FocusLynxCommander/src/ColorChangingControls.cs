using System;
using System.Drawing;
using System.Windows.Forms;

namespace FocusLynx_Commander
{
    internal enum ColorModes { Default, NightMode }

    /// <summary>
    /// Recolours controls for night mode (red on black) or back to their default colours.
    /// </summary>
    internal static class ColorChangingControls
    {
        /// <summary>
        /// Calls the action for every control below the parent, at any depth.
        /// </summary>
        internal static void ForAllControls(Control parent, Action<Control> action)
        {
            foreach (Control c in parent.Controls)
            {
                action(c);
                ForAllControls(c, action);
            }
        }

        /// <summary>
        /// A tool strip also recolours its items and their drop-down items. Its colours are set on
        /// the strip itself, as Mono's ToolStrip keeps them apart from the Control ones.
        /// </summary>
        internal static void SetColorMode(Control c, ColorModes mode)
        {
            if (c is ToolStrip ts)
            {
                ts.BackColor = mode == ColorModes.NightMode ? Color.Black : SystemColors.Control;
                ts.ForeColor = mode == ColorModes.NightMode ? Color.Red : SystemColors.ControlText;
                SetColorMode(ts.Items, mode);
            }
            else if (mode == ColorModes.NightMode)
            {
                c.BackColor = Color.Black;
                c.ForeColor = Color.Red;
            }
            else
            {
                c.ResetBackColor();
                c.ResetForeColor();
                // Mono's text boxes (also those of the number boxes) go on drawing their text in
                // the colour last set, so theirs is set back explicitly.
                if (c is TextBoxBase)
                    c.ForeColor = SystemColors.WindowText;
            }
        }

        private static void SetColorMode(ToolStripItemCollection items, ColorModes mode)
        {
            foreach (ToolStripItem item in items)
            {
                if (mode == ColorModes.NightMode)
                {
                    item.BackColor = Color.Black;
                    item.ForeColor = Color.Red;
                }
                else
                {
                    item.ResetBackColor();
                    item.ResetForeColor();
                }
                if (item is ToolStripDropDownItem dd)
                    SetColorMode(dd.DropDownItems, mode);
            }
        }
    }
}
