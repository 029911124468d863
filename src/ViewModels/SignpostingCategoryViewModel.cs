using System;

namespace BelveDex.ViewModels
{
    /// <summary>
    /// Tracks, per signposting category, how many items are still to be assigned, with flags
    /// recording reductions of that count.
    /// </summary>
    public class SignpostingCategoryViewModel
    {
        #region Properties
        public string CategoryName { get; set; }

        public int NoRemainingToAssign { get; set; }

        #region Flags used Just for Signposting Categories
        /// <summary>
        /// Per the note, a count already at zero must stay at zero rather than drop to -1.
        /// </summary>
        public bool DoReduce { get; set; }  //Signposting.. Do not reduce zero to -1.. should stay at zero..
        public bool TemporarilyReduced { get; set; } //Signposting

        public bool HasBeenPreviouslyReduced { get; set; } //Signposting
        #endregion
        #endregion
    }
}
