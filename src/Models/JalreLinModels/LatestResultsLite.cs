/*
 * Keeps seven latest-result values as strings rather than numbers, so any calculation must parse
 * them first and cope with null.
 */
namespace BelveDex.Models.JalreLinModels
{
    public class LatestResultsLite
    {
        public string Weight { get; set; }
        public string BodyFat { get; set; }
        public string BloodPressure { get; set; }
        public string BMI { get; set; }
        public string CVDRisk { get; set; }
        public string DiabetesScore { get; set; }
        public string DiabetesRelative { get; set; }
    }
}
