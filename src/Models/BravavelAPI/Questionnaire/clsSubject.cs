/*
 * Reference and display pair, used as a form's subject and as an appointment participant's actor.
 */
namespace BelveDex.Models.BravavelAPI.Questionnaire
{
    internal class clsSubject
    {
        public string reference { get; set; }
        public string display { get; set; }
    }
}
