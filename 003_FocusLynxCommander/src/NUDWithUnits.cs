/*
 * NumericUpDown that shows a focuser position in steps, microns or millimetres, chosen by the
 * PosDisplayUnits setting, while Position reads and writes steps. Call UpdateUnits with the
 * current step size in microns per step before relying on conversions, since stepsize starts at 1.
 */
using System;
using System.Windows.Forms;

namespace FocusLynx_Commander
{
    public class NUDWithUnits : NumericUpDown
    {
        private System.ComponentModel.IContainer components;
        internal enum Units { Steps, Microns, mm} ;
        internal Units Unit { get; private set; }
        private double stepsize = 1;
        /// <summary>
        /// An unreadable setting falls back to Steps. Decimal places follow the unit: three for mm,
        /// two for microns and none for steps.
        /// </summary>
        public NUDWithUnits()
        {
            InitializeComponent();
            try
            {
                Unit = (Units)Enum.Parse(typeof(Units), Properties.Settings.Default.PosDisplayUnits);
            }
            catch
            {
                Unit = Units.Steps;
            }
            if (Unit == Units.mm)
            {
                DecimalPlaces = 3;
            }
            else if (Unit == Units.Microns)
            {
                DecimalPlaces = 2;
            }
            else
            {
                DecimalPlaces = 0;
            }
        }

        /// <summary>
        /// The step size is stored even when the unit is unchanged. Here the setting is parsed with
        /// no fallback, so an invalid value throws. Value is converted before Unit is updated
        /// because the conversion needs the old unit.
        /// </summary>
        public void UpdateUnits(Double StepSize)
        {
            stepsize = StepSize;
            Units currentunit = (Units)(Enum.Parse(typeof(Units), Properties.Settings.Default.PosDisplayUnits));
            if (Unit == currentunit)
            {
                return;
            }
            if (currentunit == Units.mm)
            {
                DecimalPlaces = 3;
            }
            else if (currentunit == Units.Microns)
            { DecimalPlaces = 2; }
            else { DecimalPlaces = 0; }
            Value = ConvertUnits(Value, stepsize,Unit, currentunit);
            Unit = currentunit;
        }

        /// <summary>
        /// Step size is microns per step: 500 steps at 0.5 gives 250 microns, which is 0.25 mm.
        /// Converting back to steps divides by it, so a zero step size throws
        /// DivideByZeroException.
        /// </summary>
        internal static decimal ConvertUnits(decimal value, Double stepsize,Units Starting, Units Ending)
        {
            if (Starting == Ending) { return value; }
            switch (Starting)
            {
                case Units.Steps:
                    if (Ending == Units.Microns) { return value * (decimal)(stepsize); }
                    else if (Ending == Units.mm) { return value * (decimal)(stepsize) / 1000m; }
                    break;
                case Units.Microns:
                    if (Ending == Units.Steps){ return value / (decimal)stepsize; }
                    else if (Ending == Units.mm) { return value / 1000m; }
                    break;
                case Units.mm:
                    if (Ending == Units.Steps){ return value * 1000m / (decimal)(stepsize); }
                    else if (Ending == Units.Microns) { return value * 1000m; }
                    break;
            }
            return 0;
        }

        public decimal Position
        {
            get { return ConvertUnits(Value, stepsize, Unit, Units.Steps); }
            set { Value = ConvertUnits(value,stepsize,Units.Steps,Unit); }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UserControl1";
            this.Size = new System.Drawing.Size(150, 26);
            this.ResumeLayout(false);
        }
    }
}
