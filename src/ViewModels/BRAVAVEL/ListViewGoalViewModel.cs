/*
 * Wraps a list of ViewGoalViewModel entries for one view.
 */
using System.Collections.Generic;

namespace BelveDex.ViewModels.BRAVAVEL
{
    public class ListViewGoalViewModel
    {
        public List<ViewGoalViewModel> Goals { get; set; }
    }
}
