/*
 * Shapes wearable data. BravavelWearableResults holds six optional decimal totals, and
 * DailyWearablesResponse wraps one with a success flag and a message. WearablesData holds optional
 * sync dates and a list of Day entries, each listing WearablesMetricsForDay readings.
 */
using System;
using System.Collections.Generic;

namespace BelveDex.Models.JalreLinModels
{
    public class BravavelWearableResults
    {
        public decimal? Steps { get; set; }
        public decimal? Stand { get; set; }
        public decimal? Exercise { get; set; }
        public decimal? CaloriesIn { get; set; }
        public decimal? Hydration { get; set; }
        public decimal? Meditation { get; set; }
    }

    public class DailyWearablesResponse
    {
        /// <summary>
        /// These are public fields, not properties, unlike every other class in this file.
        /// </summary>
        public bool Successful;
        public string ResponseMessage;
        public BravavelWearableResults BravavelWearableResults;
    }

    public class WearablesData
    {
        public bool Singular { get; set; }
        public DateTime? SingleMetricDate { get; set; }
        public DateTime? LastSyncDate { get; set; }
        public List<Day> Days { get; set; }
    }

    public class Day
    {
        public List<WearablesMetricsForDay> WearablesMetricsForDay { get; set; }
    }
}
