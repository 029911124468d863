/*
 * One day's metric reading: a type string, a decimal value, its time and a manual-entry flag.
 */
using System;

namespace BelveDex.Models
{
    public class WearablesMetricsForDay
    {
        public string Type { get; set; }
        public decimal MeasureValue1 { get; set; }
        public DateTime MeasureDateTime { get; set; }
        public bool ManualMeasurement { get; set; }
    }
}
