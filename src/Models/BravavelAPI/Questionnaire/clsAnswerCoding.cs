/*
 * A code paired with the system it comes from, used as an answer's valueCoding.
 */
namespace BelveDex.Models.BravavelAPI.Questionnaire
{
    internal class clsAnswerCoding
    {
        public string system { get; set; }
        public string code { get; set; }
    }
}
