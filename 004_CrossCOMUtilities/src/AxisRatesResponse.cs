/*
 * A response whose Value is an array of AxisRate minimum and maximum ranges.
 */
namespace CrossCOM.Utilities
{
    public class AxisRatesResponse: ResponseWithValue<AxisRate[]>
    {
        public AxisRatesResponse()
        {
        }
    }

}
