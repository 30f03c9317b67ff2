/*
 * Holds one scale's settings; the constructor gives every field a default, with one weight range
 * and the second set of precision, interval and capacity values zeroed.
 */
namespace Calrelio.Companion.Data.Model
{
    public class ScaleConfiguration
    {
        public ScaleConfiguration()
        {
            DecimalPointPrecision = 0;
            Interval = 20;
            Capacity = 120000;
            NumberOfWeightRanges = 1;
            // Only one weight range is set by default, so these three start at 0.
            DecimalPointPrecision2 = 0;
            Interval2 = 0;
            Capacity1 = 0;
        }

        public int DecimalPointPrecision { get; set; }

        public int Interval { get; set; }

        public int Capacity { get; set; }

        public int NumberOfWeightRanges { get; set; }

        public int DecimalPointPrecision2 { get; set; }

        public int Interval2 { get; set; }

        public int Capacity1 { get; set; }
    }
}
