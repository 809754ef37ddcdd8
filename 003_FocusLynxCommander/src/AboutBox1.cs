using System.Reflection;
using System.Windows.Forms;

namespace FocusLynx_Commander
{
    /// <summary>
    /// Shows the program's name and version with the hub firmware and FTDI driver and library
    /// versions that the main window found.
    /// </summary>
    partial class AboutBox1 : Form
    {
        public AboutBox1(string firmwareVersion, string ftdiDriverVersion, string ftdiLibraryVersion)
        {
            InitializeComponent();
            Assembly assembly = Assembly.GetExecutingAssembly();
            string product = assembly.GetCustomAttribute<AssemblyProductAttribute>()?.Product ?? assembly.GetName().Name;
            Text = "About " + product;
            labelProductName.Text = product;
            labelVersion.Text = "Version " + assembly.GetName().Version.ToString();
            labelFirmware.Text = "Hub Firmware Version: " + firmwareVersion;
            labelFtdiDriver.Text = "FTDI Driver Version: " + ftdiDriverVersion;
            labelFtdiLibrary.Text = "FTDI Library Version: " + ftdiLibraryVersion;
        }
    }
}
