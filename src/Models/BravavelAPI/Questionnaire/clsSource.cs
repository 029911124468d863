/*
 * Holds only a reference string naming a form's source.
 */
namespace BelveDex.Models.BravavelAPI.Questionnaire
{
    internal class clsSource
    {
        public string reference { get; set; }
    }
}
