/*
 * Holds the settings of a challenge: the metric and its labels, target weights or values, dates,
 * weekly frequency, and the profile IDs it belongs to.
 */
using System;
using BelveDex.UtilityClasses;

namespace BelveDex.ViewModels.BRAVAVEL
{
    public class ChallengeViewModel
    {
        #region Properties
        public Guid Guid { get; set; }


        public MassMode MassMode { get; set; }

        /// <summary>
        /// StartDate and EndDate may be null, while TargetDate always holds a value, which is
        /// DateTime's default when unset.
        /// </summary>
        public DateTime? StartDate { get; set; }

        public DateTime TargetDate { get; set; }

        public DateTime? EndDate { get; set; }

        /// <summary>
        /// CurrentStone and CurrentPound are strings, unlike the nullable decimal target weights.
        /// </summary>
        public string CurrentStone { get; set; }

        public string CurrentPound { get; set; }
        public decimal? TargetWeight1 { get; set; }

        public decimal? TargetWeight2 { get; set; }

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


        public bool isEdit { get; set; }

        public Guid UserProfileID { get; set; }

        public Guid CreatedUserProfileID { get; set; }

        public string ImageURL { get; set; }

        #endregion
    }
}
