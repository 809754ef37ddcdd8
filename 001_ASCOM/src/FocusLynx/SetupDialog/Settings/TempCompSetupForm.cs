/*
 * Reads the focuser's five temperature compensation modes, A to E, each with a coefficient, an
 * intercept and a name, and lets the user edit and write them back. Load fills the text boxes and
 * records each read value in the Original lists. Apply checks every coefficient and intercept box
 * before it writes anything, then sends only the entries that differ from those lists. The
 * selected mode is never written by Apply: ModeRB_CheckedChanged records the checked button's
 * letter, and Close sends that letter to the device.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorriTor;

namespace ASCOM.FocusLynx.SetupDialog.Settings
{
	/// <summary>
	/// Dialog for editing the temperature compensation modes of the focuser.
	/// </summary>
	public class TempCompSetupForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The Tag of each mode radio button holds its single letter, "A" to "E", and
		/// ModeRB_CheckedChanged takes the mode from it.
		/// </summary>
		private System.Windows.Forms.RadioButton ModeA;
		private System.Windows.Forms.RadioButton ModeB;
		private System.Windows.Forms.RadioButton ModeC;
		private System.Windows.Forms.RadioButton ModeD;
		private System.Windows.Forms.RadioButton ModeE;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox NameA;
		private System.Windows.Forms.TextBox NameB;
		private System.Windows.Forms.TextBox NameC;
		private System.Windows.Forms.TextBox NameD;
		private System.Windows.Forms.TextBox NameE;
		/// <summary>
		/// The Tag of each coefficient box, such as "Mode A", is only used to name the offending
		/// row in Apply's error messages.
		/// </summary>
		private System.Windows.Forms.TextBox CoeffA;
		private System.Windows.Forms.TextBox CoeffB;
		private System.Windows.Forms.TextBox CoeffC;
		private System.Windows.Forms.TextBox CoeffD;
		private System.Windows.Forms.TextBox CoeffE;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Button ApplyBTN;
		private System.Windows.Forms.Button CloseBTN;
		private Panel DescriptionPanel;
		private Panel CoeffPanel;
		private ToolTip toolTip;
		private Label label10;
		private Panel IntPanel;
		private TextBox IntA;
		private TextBox IntB;
		private TextBox IntC;
		private TextBox IntD;
		private TextBox IntE;
		/// <summary>
		/// Set once in the constructor; every read and write of the device's settings goes through
		/// this object.
		/// </summary>
		private readonly TorriTor.Focuser myFocuser;
		private readonly bool EditingValues;
		
		// Track the original values
		readonly List<Int32> OriginalCoeffs = new List<Int32>();
		readonly List<Int32> OriginalIntercepts = new List<Int32>();
		readonly List<String> OriginalNames = new List<String>();

		// Private vars
		private char newSelectedMode;

		/// <summary>
		/// Contructor
		/// </summary>
		/// <param name="foc">The focuser to configure</param>
		public TempCompSetupForm(Focuser foc)
		{
			// InitializeComponent attaches the Load handler, so the device is first read when the
			// form loads, not when it is constructed.
			InitializeComponent();
			myFocuser = foc;				
		}

		/// <summary>
		/// Reads all five modes from the device. The Original lists are indexed 0 to 4 for A to E
		/// and are what Apply compares against; Apply sets them to what it wrote.
		/// </summary>
		private void TempCompSetupForm_Load(object sender, System.EventArgs e)
		{
			//Populate coefficient values
			CoeffA.Text = myFocuser.GetTempCoeffValue('A').ToString();
			CoeffB.Text = myFocuser.GetTempCoeffValue('B').ToString();
			CoeffC.Text = myFocuser.GetTempCoeffValue('C').ToString();
			CoeffD.Text = myFocuser.GetTempCoeffValue('D').ToString();
			CoeffE.Text = myFocuser.GetTempCoeffValue('E').ToString();

			// Save these values
			OriginalCoeffs.Add(Int32.Parse(CoeffA.Text));
			// Parsing the text just filled in gives the baseline as ints, the same form Apply
			// parses the user's input into, e.g. 12 becomes "12" and then 12 again.
			OriginalCoeffs.Add(Int32.Parse(CoeffB.Text));
			OriginalCoeffs.Add(Int32.Parse(CoeffC.Text));
			OriginalCoeffs.Add(Int32.Parse(CoeffD.Text));
			OriginalCoeffs.Add(Int32.Parse(CoeffE.Text));

			// Populate intercept values
			IntA.Text = myFocuser.GetTempCompIntercept('A').ToString();
            IntB.Text = myFocuser.GetTempCompIntercept('B').ToString();
            IntC.Text = myFocuser.GetTempCompIntercept('C').ToString();
            IntD.Text = myFocuser.GetTempCompIntercept('D').ToString();
            IntE.Text = myFocuser.GetTempCompIntercept('E').ToString();

			// Save these values
			OriginalIntercepts.Add(Int32.Parse(IntA.Text));
			OriginalIntercepts.Add(Int32.Parse(IntB.Text));
			OriginalIntercepts.Add(Int32.Parse(IntC.Text));
			OriginalIntercepts.Add(Int32.Parse(IntD.Text));
			OriginalIntercepts.Add(Int32.Parse(IntE.Text));

            // Populate the name values
            NameA.Text = myFocuser.GetTempCoeffName('A');
            NameB.Text = myFocuser.GetTempCoeffName('B');
            NameC.Text = myFocuser.GetTempCoeffName('C');
            NameD.Text = myFocuser.GetTempCoeffName('D');
            NameE.Text = myFocuser.GetTempCoeffName('E');

			// Save these values
			OriginalNames.Add(NameA.Text);
			OriginalNames.Add(NameB.Text);
			OriginalNames.Add(NameC.Text);
			OriginalNames.Add(NameD.Text);
			OriginalNames.Add(NameE.Text);

			// Populate the mode values
			switch (myFocuser.TempCompMode)
			{
				case 'A': ModeA.Checked = true; break;
				case 'B': ModeB.Checked = true; break;
				case 'C': ModeC.Checked = true; break;
				case 'D': ModeD.Checked = true; break;
				case 'E': ModeE.Checked = true; break;
				// A mode letter outside A to E stops Load with an exception instead of showing the
				// form with no mode checked.
				default: throw new ApplicationException("Unknown temp comp mode returned from device.");
			}
		}

		private void ApplyBTN_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Build a collection of the values to verify entered valid numbers
				var newCoeffValues = new List<int>();
				// Controls come out in the order InitializeComponent added them, A to E, so index
				// 0 to 4 here lines up with the Original lists and with the letters in the writes
				// below. Both panels are fully checked before any write, so one bad entry returns
				// with nothing sent to the device.
				foreach (Control cur in CoeffPanel.Controls)
				{
					int result;
					if (!int.TryParse(cur.Text, out result))
					{
						MessageBox.Show("The coefficient entered for " + cur.Tag + " is not a valid number.", "Invalid Number");
						return;
					}
					// For example, "9999" and "-9999" pass, while "10000" or "abc" show a message
					// and stop the Apply.
					if (result < -9999 || result > 9999)
					{
						MessageBox.Show("All coefficients must be between -9999 and 9999. The value entered for " + cur.Tag + " is out of this range.", "Invalid Number");
						return;
					}
					newCoeffValues.Add(result);
				}

			    // Build a collection of the values to verify entered valid numbers
				var newIntValues = new List<int>();
				foreach (Control cur in IntPanel.Controls)
				{
					int result;
					if (!int.TryParse(cur.Text, out result))
					{
						MessageBox.Show("The intercept entered for " + cur.Tag + " is not a valid number.", "Invalid Number");
						return;
					}
					// Intercepts allow a wider span; for example, "32766" passes and "32767" is
					// rejected.
					if (result < -32766 || result > 32766)
					{
						MessageBox.Show("All coefficients must be between -32766 and 32766. The value entered for " + cur.Tag + " is out of this range.", "Invalid Number");
						return;
					}
					newIntValues.Add(result);
				}

				// Save the coefficient values if they have changed
				if (OriginalCoeffs[0] != newCoeffValues[0]) myFocuser.SetTempCoeff('A', newCoeffValues[0]);
				if (OriginalCoeffs[1] != newCoeffValues[1]) myFocuser.SetTempCoeff('B', newCoeffValues[1]);
				if (OriginalCoeffs[2] != newCoeffValues[2]) myFocuser.SetTempCoeff('C', newCoeffValues[2]);
				if (OriginalCoeffs[3] != newCoeffValues[3]) myFocuser.SetTempCoeff('D', newCoeffValues[3]);
				if (OriginalCoeffs[4] != newCoeffValues[4]) myFocuser.SetTempCoeff('E', newCoeffValues[4]);

				// Save the intercept values if they have changed
				if (OriginalIntercepts[0] != newIntValues[0]) myFocuser.SetTempCompIntercept('A', newIntValues[0]);
				if (OriginalIntercepts[1] != newIntValues[1]) myFocuser.SetTempCompIntercept('B', newIntValues[1]);
				if (OriginalIntercepts[2] != newIntValues[2]) myFocuser.SetTempCompIntercept('C', newIntValues[2]);
				if (OriginalIntercepts[3] != newIntValues[3]) myFocuser.SetTempCompIntercept('D', newIntValues[3]);
				if (OriginalIntercepts[4] != newIntValues[4]) myFocuser.SetTempCompIntercept('E', newIntValues[4]);

				// Save the name values if they have changed
				if (OriginalNames[0] != NameA.Text) myFocuser.SetTempCoeffName('A', NameA.Text);
				if (OriginalNames[1] != NameB.Text) myFocuser.SetTempCoeffName('B', NameB.Text);
				if (OriginalNames[2] != NameC.Text) myFocuser.SetTempCoeffName('C', NameC.Text);
				if (OriginalNames[3] != NameD.Text) myFocuser.SetTempCoeffName('D', NameD.Text);
				if (OriginalNames[4] != NameE.Text) myFocuser.SetTempCoeffName('E', NameE.Text);

				// What was written becomes the new baseline, so a later revert is sent too
				OriginalCoeffs.Clear(); OriginalCoeffs.AddRange(newCoeffValues);
				OriginalIntercepts.Clear(); OriginalIntercepts.AddRange(newIntValues);
				OriginalNames.Clear(); OriginalNames.AddRange(new[] { NameA.Text, NameB.Text, NameC.Text, NameD.Text, NameE.Text });

			}
			catch (Exception ex)
			{ throw new ApplicationException("Error While Applying Network Settings", ex); }
		}

		private void CloseBTN_Click(object sender, System.EventArgs e)
		{
			// The mode letter is written only here. While it is still '\0', no radio button has
			// reported being checked and no mode is sent.
			try
			{
				// Get confirmation before exiting if user has unsaved changes
				if (EditingValues) if (MessageBox.Show("It appears as though you may have unsaved changes. Would you like to exit anyways?", "Exit?", MessageBoxButtons.YesNo) == DialogResult.No) return;
				
				// Set the temp compensation mode if it has changed.
				if (newSelectedMode != '\0') myFocuser.SetTempCompMode(newSelectedMode);

			}
			catch (Exception ex)
			{ throw new ApplicationException("Error While Closing Form", ex); }

			// No matter what exit
			Close();
		}

		private void ModeRB_CheckedChanged(object sender, System.EventArgs e)
		{
			var handlingRadioButton = sender as RadioButton;
			// CheckedChanged is raised for the button losing its check as well as for the one
			// gaining it. Only the newly checked one records its letter, taken from the first
			// character of its Tag.
			if (handlingRadioButton.Checked) 
			{	
				// If the RB is checked then store the tag as the new mode letter
				newSelectedMode = (handlingRadioButton.Tag as String)[0];
			}
		}

        private void Name_KeyPress(object sender, KeyPressEventArgs e)
        {
			// '<', '>' and '|' are not allowed in coefficient names
			char letter = e.KeyChar;
            // Setting Handled stops the keystroke from reaching the box, so the typed character
            // never appears in the name.
            if (letter == '<' || letter == '>' || letter == '|')
            {
                MessageBox.Show("Temp Coefficient names cannot contain the following characters: '<', '>', or'|'", "Invalid Input");
                e.Handled = true;
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The components container owns the toolTip, which is created with it in
			// InitializeComponent.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// The order of Controls.Add for CoeffPanel and IntPanel, A to E, fixes the index order
		/// that ApplyBTN_Click relies on. The radio buttons' letter Tags set here are what
		/// ModeRB_CheckedChanged reads.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TempCompSetupForm));
			this.ModeA = new System.Windows.Forms.RadioButton();
			this.ModeB = new System.Windows.Forms.RadioButton();
			this.ModeC = new System.Windows.Forms.RadioButton();
			this.ModeD = new System.Windows.Forms.RadioButton();
			this.ModeE = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.NameA = new System.Windows.Forms.TextBox();
			this.NameB = new System.Windows.Forms.TextBox();
			this.NameC = new System.Windows.Forms.TextBox();
			this.NameD = new System.Windows.Forms.TextBox();
			this.NameE = new System.Windows.Forms.TextBox();
			this.CoeffA = new System.Windows.Forms.TextBox();
			this.CoeffB = new System.Windows.Forms.TextBox();
			this.CoeffC = new System.Windows.Forms.TextBox();
			this.CoeffD = new System.Windows.Forms.TextBox();
			this.CoeffE = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.ApplyBTN = new System.Windows.Forms.Button();
			this.CloseBTN = new System.Windows.Forms.Button();
			this.DescriptionPanel = new System.Windows.Forms.Panel();
			this.CoeffPanel = new System.Windows.Forms.Panel();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.label10 = new System.Windows.Forms.Label();
			this.IntPanel = new System.Windows.Forms.Panel();
			this.IntA = new System.Windows.Forms.TextBox();
			this.IntB = new System.Windows.Forms.TextBox();
			this.IntC = new System.Windows.Forms.TextBox();
			this.IntD = new System.Windows.Forms.TextBox();
			this.IntE = new System.Windows.Forms.TextBox();
			this.DescriptionPanel.SuspendLayout();
			this.CoeffPanel.SuspendLayout();
			this.IntPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// ModeA
			// 
			this.ModeA.AutoSize = true;
			this.ModeA.Location = new System.Drawing.Point(28, 79);
			this.ModeA.Name = "ModeA";
			this.ModeA.Size = new System.Drawing.Size(62, 17);
			this.ModeA.TabIndex = 3;
			this.ModeA.TabStop = true;
			this.ModeA.Tag = "A";
			this.ModeA.Text = "Mode A";
			this.toolTip.SetToolTip(this.ModeA, "Pick which mode to use for compensation");
			this.ModeA.UseVisualStyleBackColor = true;
			this.ModeA.CheckedChanged += new System.EventHandler(this.ModeRB_CheckedChanged);
			// 
			// ModeB
			// 
			this.ModeB.AutoSize = true;
			this.ModeB.Location = new System.Drawing.Point(28, 103);
			this.ModeB.Name = "ModeB";
			this.ModeB.Size = new System.Drawing.Size(62, 17);
			this.ModeB.TabIndex = 3;
			this.ModeB.TabStop = true;
			this.ModeB.Tag = "B";
			this.ModeB.Text = "Mode B";
			this.toolTip.SetToolTip(this.ModeB, "Pick which mode to use for compensation");
			this.ModeB.UseVisualStyleBackColor = true;
			this.ModeB.CheckedChanged += new System.EventHandler(this.ModeRB_CheckedChanged);
			// 
			// ModeC
			// 
			this.ModeC.AutoSize = true;
			this.ModeC.Location = new System.Drawing.Point(27, 125);
			this.ModeC.Name = "ModeC";
			this.ModeC.Size = new System.Drawing.Size(62, 17);
			this.ModeC.TabIndex = 3;
			this.ModeC.TabStop = true;
			this.ModeC.Tag = "C";
			this.ModeC.Text = "Mode C";
			this.toolTip.SetToolTip(this.ModeC, "Pick which mode to use for compensation");
			this.ModeC.UseVisualStyleBackColor = true;
			this.ModeC.CheckedChanged += new System.EventHandler(this.ModeRB_CheckedChanged);
			// 
			// ModeD
			// 
			this.ModeD.AutoSize = true;
			this.ModeD.Location = new System.Drawing.Point(28, 148);
			this.ModeD.Name = "ModeD";
			this.ModeD.Size = new System.Drawing.Size(63, 17);
			this.ModeD.TabIndex = 3;
			this.ModeD.TabStop = true;
			this.ModeD.Tag = "D";
			this.ModeD.Text = "Mode D";
			this.toolTip.SetToolTip(this.ModeD, "Pick which mode to use for compensation");
			this.ModeD.UseVisualStyleBackColor = true;
			this.ModeD.CheckedChanged += new System.EventHandler(this.ModeRB_CheckedChanged);
			// 
			// ModeE
			// 
			this.ModeE.AutoSize = true;
			this.ModeE.Location = new System.Drawing.Point(27, 171);
			this.ModeE.Name = "ModeE";
			this.ModeE.Size = new System.Drawing.Size(62, 17);
			this.ModeE.TabIndex = 3;
			this.ModeE.TabStop = true;
			this.ModeE.Tag = "E";
			this.ModeE.Text = "Mode E";
			this.toolTip.SetToolTip(this.ModeE, "Pick which mode to use for compensation");
			this.ModeE.UseVisualStyleBackColor = true;
			this.ModeE.CheckedChanged += new System.EventHandler(this.ModeRB_CheckedChanged);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.label1.Location = new System.Drawing.Point(9, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(442, 37);
			this.label1.TabIndex = 4;
			this.label1.Text = "Select the desired compensation mode and adjust coefficient values or names if you wish. Click 'Apply Changes' to save your settings.";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(24, 60);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(38, 13);
			this.label2.TabIndex = 5;
			this.label2.Text = "Mode";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.Location = new System.Drawing.Point(313, 60);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(68, 13);
			this.label3.TabIndex = 5;
			this.label3.Text = "Coefficient";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label9.Location = new System.Drawing.Point(107, 60);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(71, 13);
			this.label9.TabIndex = 5;
			this.label9.Text = "Description";
			// 
			// NameA
			// 
			this.NameA.Location = new System.Drawing.Point(3, 3);
			this.NameA.Name = "NameA";
			this.NameA.Size = new System.Drawing.Size(187, 20);
			this.NameA.TabIndex = 6;
			this.NameA.Text = "Mode description";
			this.NameA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Name_KeyPress);
			// 
			// NameB
			// 
			this.NameB.Location = new System.Drawing.Point(3, 26);
			this.NameB.Name = "NameB";
			this.NameB.Size = new System.Drawing.Size(187, 20);
			this.NameB.TabIndex = 6;
			this.NameB.Text = "Mode description";
			this.NameB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Name_KeyPress);
			// 
			// NameC
			// 
			this.NameC.Location = new System.Drawing.Point(3, 49);
			this.NameC.Name = "NameC";
			this.NameC.Size = new System.Drawing.Size(187, 20);
			this.NameC.TabIndex = 6;
			this.NameC.Text = "Mode description";
			this.NameC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Name_KeyPress);
			// 
			// NameD
			// 
			this.NameD.Location = new System.Drawing.Point(3, 72);
			this.NameD.Name = "NameD";
			this.NameD.Size = new System.Drawing.Size(187, 20);
			this.NameD.TabIndex = 6;
			this.NameD.Text = "Mode description";
			this.NameD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Name_KeyPress);
			// 
			// NameE
			// 
			this.NameE.Location = new System.Drawing.Point(3, 95);
			this.NameE.Name = "NameE";
			this.NameE.Size = new System.Drawing.Size(187, 20);
			this.NameE.TabIndex = 6;
			this.NameE.Text = "Mode description";
			this.NameE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Name_KeyPress);
			// 
			// CoeffA
			// 
			this.CoeffA.Location = new System.Drawing.Point(3, 3);
			this.CoeffA.Name = "CoeffA";
			this.CoeffA.Size = new System.Drawing.Size(57, 20);
			this.CoeffA.TabIndex = 7;
			this.CoeffA.Tag = "Mode A";
			this.CoeffA.Text = "??";
			this.CoeffA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// CoeffB
			// 
			this.CoeffB.Location = new System.Drawing.Point(3, 26);
			this.CoeffB.Name = "CoeffB";
			this.CoeffB.Size = new System.Drawing.Size(57, 20);
			this.CoeffB.TabIndex = 7;
			this.CoeffB.Tag = "Mode B";
			this.CoeffB.Text = "??";
			this.CoeffB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// CoeffC
			// 
			this.CoeffC.Location = new System.Drawing.Point(3, 49);
			this.CoeffC.Name = "CoeffC";
			this.CoeffC.Size = new System.Drawing.Size(57, 20);
			this.CoeffC.TabIndex = 7;
			this.CoeffC.Tag = "Mode C";
			this.CoeffC.Text = "??";
			this.CoeffC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// CoeffD
			// 
			this.CoeffD.Location = new System.Drawing.Point(3, 72);
			this.CoeffD.Name = "CoeffD";
			this.CoeffD.Size = new System.Drawing.Size(57, 20);
			this.CoeffD.TabIndex = 7;
			this.CoeffD.Tag = "Mode D";
			this.CoeffD.Text = "??";
			this.CoeffD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// CoeffE
			// 
			this.CoeffE.Location = new System.Drawing.Point(3, 95);
			this.CoeffE.Name = "CoeffE";
			this.CoeffE.Size = new System.Drawing.Size(57, 20);
			this.CoeffE.TabIndex = 7;
			this.CoeffE.Tag = "Mode E";
			this.CoeffE.Text = "??";
			this.CoeffE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(389, 81);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(48, 13);
			this.label4.TabIndex = 8;
			this.label4.Text = "steps/°C";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(389, 104);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(48, 13);
			this.label5.TabIndex = 8;
			this.label5.Text = "steps/°C";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(389, 127);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(48, 13);
			this.label6.TabIndex = 8;
			this.label6.Text = "steps/°C";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(389, 150);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(48, 13);
			this.label7.TabIndex = 8;
			this.label7.Text = "steps/°C";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(389, 173);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(48, 13);
			this.label8.TabIndex = 8;
			this.label8.Text = "steps/°C";
			// 
			// ApplyBTN
			// 
			this.ApplyBTN.Location = new System.Drawing.Point(339, 210);
			this.ApplyBTN.Name = "ApplyBTN";
			this.ApplyBTN.Size = new System.Drawing.Size(99, 23);
			this.ApplyBTN.TabIndex = 9;
			this.ApplyBTN.Text = "Apply Changes";
			this.toolTip.SetToolTip(this.ApplyBTN, "Save the new temperature compensation settings");
			this.ApplyBTN.UseVisualStyleBackColor = true;
			this.ApplyBTN.Click += new System.EventHandler(this.ApplyBTN_Click);
			// 
			// CloseBTN
			// 
			this.CloseBTN.Location = new System.Drawing.Point(444, 210);
			this.CloseBTN.Name = "CloseBTN";
			this.CloseBTN.Size = new System.Drawing.Size(75, 23);
			this.CloseBTN.TabIndex = 10;
			this.CloseBTN.Text = "Close";
			this.toolTip.SetToolTip(this.CloseBTN, "Close this window");
			this.CloseBTN.UseVisualStyleBackColor = true;
			this.CloseBTN.Click += new System.EventHandler(this.CloseBTN_Click);
			// 
			// DescriptionPanel
			// 
			this.DescriptionPanel.Controls.Add(this.NameA);
			this.DescriptionPanel.Controls.Add(this.NameB);
			this.DescriptionPanel.Controls.Add(this.NameC);
			this.DescriptionPanel.Controls.Add(this.NameD);
			this.DescriptionPanel.Controls.Add(this.NameE);
			this.DescriptionPanel.Location = new System.Drawing.Point(96, 76);
			this.DescriptionPanel.Name = "DescriptionPanel";
			this.DescriptionPanel.Size = new System.Drawing.Size(200, 125);
			this.DescriptionPanel.TabIndex = 11;
			this.toolTip.SetToolTip(this.DescriptionPanel, "A short description of the temperature mode");
			// 
			// CoeffPanel
			// 
			this.CoeffPanel.Controls.Add(this.CoeffA);
			this.CoeffPanel.Controls.Add(this.CoeffB);
			this.CoeffPanel.Controls.Add(this.CoeffC);
			this.CoeffPanel.Controls.Add(this.CoeffD);
			this.CoeffPanel.Controls.Add(this.CoeffE);
			this.CoeffPanel.Location = new System.Drawing.Point(316, 76);
			this.CoeffPanel.Name = "CoeffPanel";
			this.CoeffPanel.Size = new System.Drawing.Size(67, 124);
			this.CoeffPanel.TabIndex = 12;
			this.toolTip.SetToolTip(this.CoeffPanel, "The temperature coefficient to be used for compensation");
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label10.Location = new System.Drawing.Point(449, 60);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(58, 13);
			this.label10.TabIndex = 13;
			this.label10.Text = "Intercept";
			this.label10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// IntPanel
			// 
			this.IntPanel.Controls.Add(this.IntA);
			this.IntPanel.Controls.Add(this.IntB);
			this.IntPanel.Controls.Add(this.IntC);
			this.IntPanel.Controls.Add(this.IntD);
			this.IntPanel.Controls.Add(this.IntE);
			this.IntPanel.Location = new System.Drawing.Point(452, 76);
			this.IntPanel.Name = "IntPanel";
			this.IntPanel.Size = new System.Drawing.Size(67, 124);
			this.IntPanel.TabIndex = 13;
			this.toolTip.SetToolTip(this.IntPanel, "The temperature coefficient to be used for compensation");
			// 
			// IntA
			// 
			this.IntA.Location = new System.Drawing.Point(3, 3);
			this.IntA.Name = "IntA";
			this.IntA.Size = new System.Drawing.Size(57, 20);
			this.IntA.TabIndex = 7;
			this.IntA.Tag = "Mode A";
			this.IntA.Text = "??";
			this.IntA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// IntB
			// 
			this.IntB.Location = new System.Drawing.Point(3, 26);
			this.IntB.Name = "IntB";
			this.IntB.Size = new System.Drawing.Size(57, 20);
			this.IntB.TabIndex = 7;
			this.IntB.Tag = "Mode B";
			this.IntB.Text = "??";
			this.IntB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// IntC
			// 
			this.IntC.Location = new System.Drawing.Point(3, 49);
			this.IntC.Name = "IntC";
			this.IntC.Size = new System.Drawing.Size(57, 20);
			this.IntC.TabIndex = 7;
			this.IntC.Tag = "Mode C";
			this.IntC.Text = "??";
			this.IntC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// IntD
			// 
			this.IntD.Location = new System.Drawing.Point(3, 72);
			this.IntD.Name = "IntD";
			this.IntD.Size = new System.Drawing.Size(57, 20);
			this.IntD.TabIndex = 7;
			this.IntD.Tag = "Mode D";
			this.IntD.Text = "??";
			this.IntD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// IntE
			// 
			this.IntE.Location = new System.Drawing.Point(3, 95);
			this.IntE.Name = "IntE";
			this.IntE.Size = new System.Drawing.Size(57, 20);
			this.IntE.TabIndex = 7;
			this.IntE.Tag = "Mode E";
			this.IntE.Text = "??";
			this.IntE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// TempCompSetupForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(544, 243);
			this.Controls.Add(this.IntPanel);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.CoeffPanel);
			this.Controls.Add(this.DescriptionPanel);
			this.Controls.Add(this.CloseBTN);
			this.Controls.Add(this.ApplyBTN);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.ModeE);
			this.Controls.Add(this.ModeD);
			this.Controls.Add(this.ModeC);
			this.Controls.Add(this.ModeB);
			this.Controls.Add(this.ModeA);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "TempCompSetupForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Temperature Compensation Setup";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.TempCompSetupForm_Load);
			this.DescriptionPanel.ResumeLayout(false);
			this.DescriptionPanel.PerformLayout();
			this.CoeffPanel.ResumeLayout(false);
			this.CoeffPanel.PerformLayout();
			this.IntPanel.ResumeLayout(false);
			this.IntPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

	}
}
