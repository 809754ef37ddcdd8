using System;
using System.Windows.Forms;

namespace FocusLynx_Commander
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application: runs the Commander window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Commander());
        }
    }
}
