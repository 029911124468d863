/*
 * A signposting rule stored through WpDbBaseGuid. It ties a category, metric and task (type,
 * priority, title, description, link, tab choice) to one or two operator and value conditions, an
 * optional gender, a day count and an optional date window.
 */
using System;
using WP.Data;

namespace BelveDex.Models
{
    public class Signposting : WpDbBaseGuid
    {
        public Guid? ClientGUID { get; set; }

        public Guid? ObjectGUID { get; set; }

        public string SignpostCategory { get; set; }

        public string Metric { get; set; }
        public string GoalChallengeMetric { get; set; }

        public string ImageURL { get; set; }

        public SignpostingTaskType TaskType { get; set; }

        public SignpostingTaskPriority TaskPriority { get; set; }

        public string TaskTitle { get; set; }

        public string TaskDescription { get; set; }

        public string URL { get; set; }

        public bool SeparateTab { get; set; }

        public string Operator { get; set; }

        public decimal MetricValue { get; set; }

        /// <summary>
        /// The second operator and value pair is optional: MetricValue2 is nullable while
        /// MetricValue is required.
        /// </summary>
        public string Operator2 { get; set; }

        public decimal? MetricValue2 { get; set; }

        public string Gender { get; set; }

        public int NoOfDays { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public SignpostingDisplayType DisplayType { get; set; }
    }
}
