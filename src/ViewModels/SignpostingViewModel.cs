/*
 * Describes one signposting entry: its task type, priority, display type and category, its title,
 * description, image and URL, and the SeparateTab flag that goes with the URL.
 */
using BelveDex.Models;
using System;

namespace BelveDex.ViewModels
{
    public class SignpostingViewModel
    {
        #region Properties
        public Guid SignpostingGUID { get; set; }

        public SignpostingTaskType TaskType { get; set; }

        public SignpostingTaskPriority TaskPriority { get; set; }

        public string ImageURL { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        public string URL { get; set; }

        public bool SeparateTab { get; set; }

        public string SignpostCategory { get; set; }

        public SignpostingDisplayType DisplayType { get; set; }
        #endregion
    }
}
