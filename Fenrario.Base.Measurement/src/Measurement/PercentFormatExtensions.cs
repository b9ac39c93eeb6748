/*
 * Converts a number between percent and decimal forms by scaling by 100; a same-format request
 * passes the value through. For example, Decimal 0.25 becomes Percent 25.
 */
namespace Fenrario.Base.Measurement
{
    public static class PercentFormatExtensions
    {
        public static double Convert(this PercentFormat fromFormat, double value, PercentFormat toFormat)
        {
            if (fromFormat == toFormat)
                return value;
            if (fromFormat == PercentFormat.Decimal)
            {
                // "To" format is PercentFormat.Percent
                return value * 100;
            }

            // "To" format is PercentFormat.Decimal
            return value / 100;
        }
    }
}
