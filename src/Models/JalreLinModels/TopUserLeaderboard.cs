/*
 * One leaderboard row: challenge, user, numeric and display position, names, measures, progress
 * text, join date and a gain flag.
 */
using System;

namespace BelveDex.Models.JalreLinModels
{
    public class TopUserLeaderboard
    {
        public string ChallengeGuid { get; set; }
        public User User { get; set; }
        public int Position { get; set; }
        public string DisplayPosition { get; set; }
        public string FirstName { get; set; }
        public string Surname { get; set; }
        public string JalreLinUserName { get; set; }
        public double Measure { get; set; }
        /// <summary>
        /// Measure2 and DateAchievedTarget are typed object, so any value fits and readers must
        /// check its type.
        /// </summary>
        public object Measure2 { get; set; }
        public string PercentageComplete { get; set; }
        public string ProgressBar { get; set; }
        public string DisplayValue { get; set; }
        public DateTime JoinDate { get; set; }

        public bool isGain { get; set; }
        public object DateAchievedTarget { get; set; }
    }
}
