using System;
using System.Collections.Specialized;
using System.Windows.Forms;

namespace FocusLynx_Commander
{
    /// <summary>
    /// Adds a "label|value" entry to one of the four offset and preset lists in the settings, the
    /// format that FocuserControl loads. Presets are positions within 0..MaxStep; offsets may move
    /// either way by up to MaxStep.
    /// </summary>
    public partial class AddOffsetsPresetsForm : Form
    {
        internal event EventHandler ChangeOccurred;
        readonly StringCollection TargetList;

        public AddOffsetsPresetsForm(bool offsets, bool focuser1, int maxStep)
        {
            InitializeComponent();
            TargetList = OffsetsPresetsList(offsets, focuser1);
            ValueNUD.Maximum = maxStep;
            ValueNUD.Minimum = offsets ? -maxStep : 0;
            ValueLBL.Text = offsets ? "Offset (steps):" : "Position (steps):";
            Text = (offsets ? "Add Focus Offset" : "Add Focus Preset") + " - Focuser " + (focuser1 ? "1" : "2");
        }

        /// <summary>
        /// The settings list that holds the offsets or presets of focuser 1 or 2.
        /// </summary>
        internal static StringCollection OffsetsPresetsList(bool offsets, bool focuser1)
        {
            if (offsets)
                return focuser1 ? Properties.Settings.Default.F1FocusOffsets : Properties.Settings.Default.F2FocusOffsets;
            return focuser1 ? Properties.Settings.Default.F1FocusPresets : Properties.Settings.Default.F2FocusPresets;
        }

        private void AddBTN_Click(object sender, EventArgs e)
        {
            // '|' separates the label from the value, so a label holding it could not be read back.
            if (LabelTB.Text.Contains("|"))
            {
                MessageBox.Show("The label may not contain the '|' character.", "Invalid Label");
                return;
            }
            TargetList.Add(LabelTB.Text + "|" + ((int)ValueNUD.Value).ToString());
            Properties.Settings.Default.Save();
            ChangeOccurred?.Invoke(this, EventArgs.Empty);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
