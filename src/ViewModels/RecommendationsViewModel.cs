/*
 * Groups recommendation content: one module's image, text and URL, together with a list of
 * signposting entries and the IsHA flag.
 */
using System.Collections.Generic;

namespace BelveDex.ViewModels
{
    public class RecommendationsViewModel
    {
        #region Properties

        public bool IsHA { get; set; }


        public string ModuleImageURL { get; set; }
        public string ModuleText { get; set; }
        public string ModuleURL { get; set; }

        public List<SignpostingViewModel> SignpostingViewModel { get; set; }
        #endregion
    }
}
