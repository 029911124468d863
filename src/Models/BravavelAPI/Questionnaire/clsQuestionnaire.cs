/*
 * Holds only the reference to the questionnaire a form answers.
 */
namespace BelveDex.Models.BravavelAPI.Questionnaire
{
    internal class clsQuestionnaire
    {
        public string reference { get; set; }
    }
}
