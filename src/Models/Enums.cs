/*
 * GoalState and SignpostingTaskType start at 1, so their default value 0 has no name.
 * SignpostingTaskPriority runs from Highest 0 to Rec10 10.
 */
namespace BelveDex.Models
{
	public enum GoalState
	{
		Active = 1,
		Complete,
		Ended,
		Parked
	}

	public enum SignpostingDisplayType
	{
		NotApplicable = 0,
		Red = 1,
		Amber = 2,
		LightGreen = 3,
		Green = 4,
		Information = 5
	}

	public enum SignpostingTaskPriority
	{
		Highest = 0,
		High,
		Medium,
		Low,
		Rec4,
		Rec5,
		Rec6,
		Rec7,
		Rec8,
		Rec9,
		Rec10
	}

	public enum SignpostingTaskType
	{
		Goal = 1,
		Challenge,
		Questionnaire,
		URL,
		Text
	}
}
