using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using BelveDex.Droid.AndroidServices;
using BelveDex.Models;
using BelveDex.Models.ResponseObjects;
using BelveDex.Services;

namespace BelveDex.Droid.Activities
{
    /// <summary>
    /// Lists the user's active goals from the server, one LinearLayoutGoal row each: the metric
    /// and its progress dial, with the current value, target and date created shown when the goal's
    /// name is tapped.
    /// </summary>
    [Activity(Label = "GoalsViewActiveActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class GoalsViewActiveActivity : ProfileMenuActivityBase
    {
        private LinearLayout llGoals;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.goalsviewactive);
            SetUpToolbar();

            llGoals = FindViewById<LinearLayout>(Resource.Id.llActiveGoals);

            // A failed fetch leaves the list empty.
            GoalsOverviewResponse response = UserProfileService.GetActiveGoals();
            if (response.UserGoalsBravavel == null)
            {
                return;
            }

            foreach (UserGoalBravavel goal in response.UserGoalsBravavel)
            {
                llGoals.AddView(CreateGoalRow(goal));
            }
        }

        /// <summary>
        /// Builds one collapsed row; a tap on the goal's name expands or collapses its details.
        /// </summary>
        private LinearLayoutGoal CreateGoalRow(UserGoalBravavel goal)
        {
            LinearLayoutGoal row = new LinearLayoutGoal(goal, this);
            row.Orientation = Orientation.Vertical;

            Button btnGoal = new Button(this);
            btnGoal.Text = goal.Metric;
            btnGoal.SetAllCaps(false);

            ProgressDial dial = new ProgressDial(this);
            // The dial runs from 0 to 1.
            dial.Value = goal.PercentComplete / 100f;
            dial.SetLabel(goal.PercentComplete.ToString());
            dial.SetTextColor(AndroidHelpers.GetBRAVAVELTextBlue());
            dial.SetProgressColor(AndroidHelpers.GetBRAVAVELTextBlue());
            dial.SetProgressBackgroundColor(AndroidHelpers.GetBRAVAVELLightBlueBackground());

            TextView tvCurrent = new TextView(this);
            tvCurrent.Text = "Current: " + (goal.EndingValue ?? goal.StartingValue ?? 0).ToString("0.##");

            TextView tvTarget = new TextView(this);
            tvTarget.Text = "Target: " + goal.TargetValue.ToString("0.##") + (goal.PerDayGoal ? " a day" : goal.NoTimesAWeek > 0 ? ", " + goal.NoTimesAWeek + " times a week" : "") + " by " + goal.TargetDateTime.ToShortDateString();

            TextView tvDateCreated = new TextView(this);
            tvDateCreated.Text = "Created: " + (goal.CreationDateTime ?? goal.StartDateTime).ToShortDateString();

            row.AddView(btnGoal);
            row.AddView(dial);
            row.AddView(tvCurrent);
            row.AddView(tvTarget);
            row.AddView(tvDateCreated);

            row.SetData(tvCurrent, tvTarget, null, tvDateCreated, null, null, null, null, dial);
            btnGoal.Click += (sender, e) =>
            {
                row.GoalPressed();
            };

            return row;
        }
    }
}
