/*
 * Kiosk reading with a required weight in kilos as a double and optional body fat, systolic,
 * diastolic and heart rate values.
 */
namespace BelveDex.Models.JalreLinModels
{
    public class KioskMeasurement_Kilos
    {
        public double Kilos { get; set; }
        public decimal? BodyFat { get; set; }
        public decimal? Systolic { get; set; }
        public decimal? Diastolic { get; set; }
        public decimal? HeartRate { get; set; }
    }
}
