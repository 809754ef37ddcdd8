/*
 * Shows one saved focus offset or preset list and deletes entries from it one at a time. Each
 * removal changes the stored collection in place, updates the list box, saves the settings and
 * then raises ChangeOccurred.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;

namespace FocusLynx_Commander
{
    /// <summary>
    /// Lists one of the four offset and preset lists and removes the selected entry from the
    /// settings.
    /// </summary>
    public partial class RemoveOffsetsPresetsForm : Form
    {
        internal event EventHandler ChangeOccurred;
        readonly StringCollection TargetList;

        public RemoveOffsetsPresetsForm(bool offsets, bool focuser1)
        {
            InitializeComponent();
            TargetList = AddOffsetsPresetsForm.OffsetsPresetsList(offsets, focuser1);
            Text = (offsets ? "Remove Focus Offsets" : "Remove Focus Presets") + " - Focuser " + (focuser1 ? "1" : "2");
            foreach (string entry in TargetList)
                EntriesLB.Items.Add(entry);
        }

        private void RemoveBTN_Click(object sender, EventArgs e)
        {
            if (EntriesLB.SelectedIndex < 0)
            {
                MessageBox.Show("Select an entry to remove.", "Nothing Selected");
                return;
            }
            // The list box was filled from TargetList in order, so one index fits both. TargetList
            // goes first because removing the selected list box item clears SelectedIndex.
            TargetList.RemoveAt(EntriesLB.SelectedIndex);
            EntriesLB.Items.RemoveAt(EntriesLB.SelectedIndex);
            Properties.Settings.Default.Save();
            ChangeOccurred?.Invoke(this, EventArgs.Empty);
        }
    }
}
