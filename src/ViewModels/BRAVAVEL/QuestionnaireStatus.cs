/*
 * Questionnaire progress states numbered 0 to 4, with InProgressAndComplete as 4.
 */
namespace BelveDex.ViewModels.BRAVAVEL
{
	public enum QuestionnaireStatus
	{
		NotAvailable,
		NotStarted,
		InProgress,
		Complete,
		InProgressAndComplete
	};
}
