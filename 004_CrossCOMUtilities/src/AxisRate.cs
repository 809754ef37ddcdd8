/*
 * Holds one rate range as a Maximum and Minimum pair of doubles.
 */
namespace CrossCOM.Utilities
{
    public class AxisRate
    {
        public double Maximum{ get; set; }
        public double Minimum{ get; set; }

        public AxisRate()
        {
        }
    }
}
