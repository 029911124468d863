/*
 * A summary tile record in which ImageURL, TopTileColour, LastUpdated and LifestyleGUID are typed
 * object, so they accept any value and callers must check or cast before use.
 */
namespace BelveDex.Models.JalreLinModels
{
    public class SummaryResult
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public int Score { get; set; }
        public int Percent { get; set; }
        public string DisplayName { get; set; }
        public object ImageURL { get; set; }
        public object TopTileColour { get; set; }
        public bool UsePercent { get; set; }
        public string UniqueID { get; set; }
        public string ObjectUniqueID { get; set; }
        public int NoOfDecimalPlaces { get; set; }
        public object LastUpdated { get; set; }
        public object LifestyleGUID { get; set; }
    }
}
