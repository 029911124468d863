/*
 * Holds only a reference string, used as the author of a form or list resource.
 */
namespace BelveDex.Models.BravavelAPI.Questionnaire
{
    internal class clsAuthor
    {
        public string reference { get; set; }
    }
}
