using System;
using System.Drawing;
using System.Windows.Forms;

namespace FocusLynx_Commander
{
    partial class TempCompWizard
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TempCompWizard));
            TitleLBL = new System.Windows.Forms.Label();
            button1 = new System.Windows.Forms.Button();
            button2 = new System.Windows.Forms.Button();
            InstrTB = new System.Windows.Forms.TextBox();
            ModeCB = new System.Windows.Forms.ComboBox();
            ModeLBL = new System.Windows.Forms.Label();
            ModeNicknameLBL = new System.Windows.Forms.Label();
            ModeNicknameTB = new System.Windows.Forms.TextBox();
            FocuserNameLBL = new System.Windows.Forms.Label();
            progressBar1 = new System.Windows.Forms.ProgressBar();
            SuspendLayout();
            // 
            // TitleLBL
            // 
            TitleLBL.AutoSize = true;
            TitleLBL.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            TitleLBL.Location = new System.Drawing.Point(12, 15);
            TitleLBL.Name = "TitleLBL";
            TitleLBL.Size = new System.Drawing.Size(75, 20);
            TitleLBL.TabIndex = 0;
            TitleLBL.Text = "TitleLBL";
            // 
            // button1
            // 
            button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            button1.Location = new System.Drawing.Point(193, 256);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(164, 30);
            button1.TabIndex = 1;
            button1.Text = "button1";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new System.EventHandler(Button1_Click);
            // 
            // button2
            // 
            button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            button2.Location = new System.Drawing.Point(449, 292);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(84, 30);
            button2.TabIndex = 2;
            button2.Text = "button2";
            button2.UseVisualStyleBackColor = true;
            button2.Click += new System.EventHandler(Button2_Click);
            // 
            // InstrTB
            // 
            InstrTB.BackColor = System.Drawing.SystemColors.Window;
            InstrTB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            InstrTB.Location = new System.Drawing.Point(17, 48);
            InstrTB.Multiline = true;
            InstrTB.Name = "InstrTB";
            InstrTB.ReadOnly = true;
            InstrTB.Size = new System.Drawing.Size(516, 171);
            InstrTB.TabIndex = 3;
            InstrTB.TabStop = false;
            // 
            // ModeCB
            // 
            ModeCB.FormattingEnabled = true;
            ModeCB.Items.AddRange(new object[] { "A", "B", "C", "D", "E" });
            ModeCB.Location = new System.Drawing.Point(139, 227);
            ModeCB.Name = "ModeCB";
            ModeCB.Size = new System.Drawing.Size(41, 21);
            ModeCB.TabIndex = 4;
            ModeCB.Text = "A";
            ModeCB.Visible = false;
            // 
            // ModeLBL
            // 
            ModeLBL.AutoSize = true;
            ModeLBL.Location = new System.Drawing.Point(96, 230);
            ModeLBL.Name = "ModeLBL";
            ModeLBL.Size = new System.Drawing.Size(37, 13);
            ModeLBL.TabIndex = 5;
            ModeLBL.Text = "Mode:";
            ModeLBL.Visible = false;
            // 
            // ModeNicknameLBL
            // 
            ModeNicknameLBL.AutoSize = true;
            ModeNicknameLBL.Location = new System.Drawing.Point(240, 230);
            ModeNicknameLBL.Name = "ModeNicknameLBL";
            ModeNicknameLBL.Size = new System.Drawing.Size(88, 13);
            ModeNicknameLBL.TabIndex = 6;
            ModeNicknameLBL.Text = "Mode Nickname:";
            ModeNicknameLBL.Visible = false;
            // 
            // ModeNicknameTB
            // 
            ModeNicknameTB.Location = new System.Drawing.Point(334, 227);
            ModeNicknameTB.MaxLength = 16;
            ModeNicknameTB.Name = "ModeNicknameTB";
            ModeNicknameTB.Size = new System.Drawing.Size(120, 20);
            ModeNicknameTB.TabIndex = 7;
            ModeNicknameTB.Visible = false;
            // 
            // FocuserNameLBL
            // 
            FocuserNameLBL.AutoSize = true;
            FocuserNameLBL.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            FocuserNameLBL.Location = new System.Drawing.Point(12, 296);
            FocuserNameLBL.Name = "FocuserNameLBL";
            FocuserNameLBL.Size = new System.Drawing.Size(125, 20);
            FocuserNameLBL.TabIndex = 0;
            FocuserNameLBL.Text = "Focuser Name";
            // 
            // progressBar1
            // 
            progressBar1.Location = new System.Drawing.Point(379, 12);
            progressBar1.MarqueeAnimationSpeed = 1;
            progressBar1.Maximum = 6;
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new System.Drawing.Size(154, 23);
            progressBar1.TabIndex = 8;
            // 
            // TempCompWizard
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(550, 331);
            Controls.Add(progressBar1);
            Controls.Add(ModeNicknameTB);
            Controls.Add(ModeNicknameLBL);
            Controls.Add(ModeLBL);
            Controls.Add(ModeCB);
            Controls.Add(InstrTB);
            Controls.Add(button2);
            Controls.Add(button1);
            Controls.Add(FocuserNameLBL);
            Controls.Add(TitleLBL);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Name = "TempCompWizard";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Temperature Coefficient Wizard";
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(TempCompWizard_FormClosing);
            Load += new System.EventHandler(TempCompWizard_Load);
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion

        private Label TitleLBL;
        private Button button1;
        private Button button2;
        private TextBox InstrTB;
        private ComboBox ModeCB;
        private Label ModeLBL;
        private Label ModeNicknameLBL;
        private TextBox ModeNicknameTB;
        private Label FocuserNameLBL;
        private ProgressBar progressBar1;
    }
}
