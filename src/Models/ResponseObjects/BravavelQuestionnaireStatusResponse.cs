/*
 * Reply with a success flag, a message and a list of fn_GetQuestionnaireStatusForUser rows from
 * BelveDex.Models.Questionnaire.
 */
using System.Collections.Generic;
using BelveDex.Models.Questionnaire;

namespace BelveDex.Models.ResponseObjects
{
    public class BravavelQuestionnaireStatusResponse
    {
        public bool Successful { get; set; }

        public string ResponseMessage { get; set; }

        public List<fn_GetQuestionnaireStatusForUser> QuestionnaireStatusForUser { get; set; }
    }
}
