/*
 * A display row for one goal: current or final and target values as text, the creator, dates,
 * metric, percent complete, image, a lifestyle link and the GoalState.
 */
using BelveDex.Models;
using System;

namespace BelveDex.ViewModels.BRAVAVEL
{
    public class ViewGoalViewModel
    {
        public Guid GUID { get; set; }
        public DateTime TargetDate { get; set; }
        public string CurrentOrFinal { get; set; }
        public string Target { get; set; }
        public string CreatedBy { get; set; }
        public DateTime DateCreated { get; set; }
        public string Metric { get; set; }
        public int PercentComplete { get; set; }
        public string ImageURL { get; set; }
        public Guid LifestyleGUID { get; set; }
        public GoalState GoalState { get; set; }
    }
}
