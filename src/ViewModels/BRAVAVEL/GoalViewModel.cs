/*
 * A goal form model. It combines a MassMode, start, target and end dates, weight as CurrentStone
 * and CurrentPound strings with two optional decimal targets, starting, ending and target values,
 * weekly counts, the metric type and its display labels.
 */
using BelveDex.Models;
using BelveDex.UtilityClasses;
using System;

namespace BelveDex.ViewModels.BRAVAVEL
{
    public class GoalViewModel
    {
        /// <summary>
        /// Guid and StartDate are nullable while TargetDate is required, so a model can exist
        /// before an id or start date is set.
        /// </summary>
        public Guid? Guid { get; set; }
        public MassMode MassMode { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime TargetDate { get; set; }
        public DateTime? EndDate { get; set; }
        public string CurrentStone { get; set; }
        public string CurrentPound { get; set; }
        public decimal? TargetWeight1 { get; set; }
        public decimal? TargetWeight2 { get; set; }
        /// <summary>
        /// StartingValue is required here but nullable in UserGoalBravavel, so filling this from a
        /// stored goal needs a value for null.
        /// </summary>
        public decimal StartingValue { get; set; }
        public decimal? EndingValue { get; set; }
        public decimal? TargetValue { get; set; }
        public int NoTimesAWeek { get; set; }
        public int NoOfWeeks { get; set; }
        public HealthMeasurement MetricType { get; set; }
        public string MetricTypeDescription { get; set; }

        public string MetricTypeString { get; set; }

        public string PreDataEntryLabel { get; set; }

        public string PostDataEntryLabel { get; set; }

        public int NoOfDecimalPlaces { get; set; }

        public bool isEdit  { get; set; }

        public Guid UserProfileID  { get; set; }

        public Guid CreatedUserProfileID { get; set; }

        public string ImageURL { get; set; }
    }
}
