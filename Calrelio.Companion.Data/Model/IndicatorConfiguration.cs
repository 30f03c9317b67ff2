/*
 * Holds an indicator setup with up to three scale configurations, and its constructor gives every
 * field a default.
 */
namespace Calrelio.Companion.Data.Model
{
    public class IndicatorConfiguration
    {
        public IndicatorConfiguration()
        {
            IsUSA = false;
            IndicatorId = 0;
            NumberOfScales = 1;
            IsTotalized = false;
            // All three scales are created even though NumberOfScales defaults to 1, so Scale2 and
            // Scale3 start non-null.
            Scale1 = new ScaleConfiguration();
            Scale2 = new ScaleConfiguration();
            Scale3 = new ScaleConfiguration();
        }

        public bool IsUSA { get; set; }

        public int IndicatorId { get; set; }

        public int NumberOfScales { get; set; }

        public bool IsTotalized { get; set; }

        public ScaleConfiguration Scale1 { get; set; }

        public ScaleConfiguration Scale2 { get; set; }

        public ScaleConfiguration Scale3 { get; set; }
    }
}
