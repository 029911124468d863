using System.Linq;
using BelveDex.Models.JalreLinModels;

namespace BelveDex.Models.ResponseObjects
{
    /// <summary>
    /// Response coming back from the spGetQuestionnaireSummary :)
    /// </summary>
    public class QuestionnaireSummaryResponse
    {
        public bool Successful { get; set; }

        public string ResponseMessage { get; set; }

        public SummaryResult[] SummaryResult { get; set; }
    }
}
