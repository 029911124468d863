using System.Collections.Generic;
using BelveDex.Models.Questionnaire;

namespace BelveDex.Models.ResponseObjects
{
    public class BravavelQuestionnaireStatusResponse
    {
        /// <summary>
        /// Successful is static, so it is shared by every instance rather than held per reply.
        /// </summary>
        public  static  bool Successful { get; set; }

        public string ResponseMessage { get; set; }

        public List<fn_GetQuestionnaireStatusForUser> QuestionnaireStatusForUser { get; set; }
    }
}
