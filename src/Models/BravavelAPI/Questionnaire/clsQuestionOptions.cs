/*
 * Holds only a reference to a question's option list.
 */
namespace BelveDex.Models.BravavelAPI.Questionnaire
{
    internal class clsQuestionOptions
    {
        public string reference { get; set; }
    }
}
