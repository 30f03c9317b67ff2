/*
 * Plain property bag for one identifier record; the empty constructor assigns nothing, so every
 * property, nullable numbers and strings alike, stays null until a caller sets it.
 */
namespace Calrelio.Companion.Data.Model
{
    public class Identifier
    {
        public Identifier()
        {
        }

        public int? IndicatorId { get; set; }

        public string TareFlag { get; set; }

        public double? TareWeight { get; set; }

        public double? AccumWeight { get; set; }

        public int? AccumLoads { get; set; }

        public string ReferenceId { get; set; }

        public double? FastCutoffWeight { get; set; }

        public double? SlowCutoffWeight { get; set; }

        public double? TrimWeight { get; set; }

        public int? CycleCount { get; set; }

        public string Id { get; set; }
    }
}
