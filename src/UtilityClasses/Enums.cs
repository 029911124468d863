/*
 * Groups the app's enums, all numbered implicitly from zero except QuestionType, whose
 * finish-questionnaire member is fixed at 99.
 */
using System;

namespace BelveDex.UtilityClasses
{
	public enum ApiDataType
	{
		Steps,
		Sleep
	}

	public enum ApiProvider
	{
		Fitbit,
		Nokia,
		Misfit
	}

	public enum ChallengeCategories
	{
		Active,
		Invited,
		Ended
	}

	public enum ChallengeDetailCategories
	{
		Leaders,
		Pulse
	};

	public enum ChallengeInviteCategories
	{
		InviteIndividuals,
		InviteGroups
	}

	public enum ChallengeMembersState
	{
		Invited,
		Declined,
		Member,
		Left,
		NotMember
	}

	public enum ChallengeScope
	{
		Public,
		Invite,
		Private
	};

	public enum ChallengeState
	{
		NotYetStarted,
		Open,
		Closed
	};

	public enum ChallengeType
	{
		Attendance,
		BodyFat,
		Weight,
		HeartRate,
		Step,
		Lifestyle
	};

	public enum FriendStatus
	{
		Invited,
		Sent,
		Friends
	}

	public enum Gender
	{
		Male,
		Female
	}

	/// <summary>
	/// Here Parked is 2 and Ended is 3. Models.GoalState starts at 1, with Ended 3 and Parked 4, so
	/// an integer cast between the two enums maps states wrongly.
	/// </summary>
	public enum GoalStatus
	{
		Active,
		Complete,
		Parked,
		Ended,
		Deleted
	}

	public enum GoalType
	{
		Attain,
		Maintain,
		NotSet
	}

	public enum HealthMeasurement
	{
		BMI,
		BodyFat,
		BloodPressure,
		Qrisk,
		QDiabetesRisk,
		HeartRate,
		HeartAge,
		Weight,
		WeightAndBMI,
		Neck,
		Waist,
		Hips,
		HbA1c,
		Glucose,
		HDL_Cholesterol,
		LDL_Cholesterol,
		Triglyceride,
		Cholesterol,
		Thyroid_Stimulating_Hormone,
		TotalCholesterol,
		LifestyleMetric,
		BMR,
		Hydration,
		LungAge,
		EstimatedDailyCalories,
		Fitbit
	}

	public enum MassMode
	{
		Kilograms,
		Pounds,
		Stones_And_Pounds
	}

	/// <summary>
	/// Has the same members in the same order as ChallengeMembersState, so a cast between the two
	/// keeps each member.
	/// </summary>
	public enum MemberState
	{
		Invited,
		Declined,
		Member,
		Left,
		NotMember
	}

	public enum Navigation
	{
		Error,
		CompanyPin,
		Dashboard,
		RegisterMe,
		TermsAndConditions,
		PrivacyPolicy,
		Login,
		ResumeQuestionnaireAppointment,
		ResumeQuestionnaire
	}

	public enum NhsFeedChoice
	{
		Home,
		Back,
		Link,
		Search,
		PerformSearch
	}
		
	public enum QuestionType
	{
		Single,
		Multiple,
		ShortText,
		HTMLDescription,
		Number,
		ComboSelectBox,	// Drop Down List
		Date,
		Time,
		ModuleSelect,
		LongText,
		ComboSelectMultipleBox,
		/// <summary>
		/// The other members take 0 to 10, with ComboSelectMultipleBox as 10. This member is fixed
		/// at 99, so adding members after ComboSelectMultipleBox leaves its value unchanged.
		/// </summary>
		HTMLDescriptionFinishQuestionnaire = 99,
	};

	public enum WpAreaOfInterest
	{
		Health,
		Fitness,
		Wellbeing
	}

	/// <summary>
	/// Matches NhsFeedChoice member for member, from Home 0 to PerformSearch 4.
	/// </summary>
	public enum WpNhsFeedChoice
	{
		Home,
		Back,
		Link,
		Search,
		PerformSearch
	}

}
