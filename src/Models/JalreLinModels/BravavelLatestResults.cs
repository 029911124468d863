/*
 * Latest results, each kept as a string: weight, BMI, body fat, CVDRisk, blood pressure and two
 * QDiabetes values.
 */
namespace BelveDex.Models.JalreLinModels
{
    public class BravavelLatestResults
    {
        public string Weight { get; set; }
        public string Bmi { get; set; }
        public string BodyFat { get; set; }
        public string CVDRisk { get; set; }
        public string BloodPressure { get; set; }
        public string QDiabetes { get; set; }
        public string QDiabetesRelative { get; set; }
    }
}
