/*
 * One reading: weight as two required ints, plus four optional decimals, each null when unset.
 */
namespace BelveDex.Models.JalreLinModels
{
    public class KioskMeasurement
    {
        public int WeightStones { get; set; }

        public int WeightPounds { get; set; }

        public decimal? BodyFat { get; set; }

        public decimal? Systolic { get; set; }

        public decimal? Diastolic { get; set; }

        public decimal? HeartRate { get; set; }
    }
}
