/*
 * Collects a cycling distance per session, sessions per week and a number of weeks, and stores
 * them as a "Cycle" goal. OnCreate fills the two spinners and hooks a TextChanged handler that
 * clamps the distance to 0..500 and sets m_bTargetMilesPerDay whenever the box has text.
 * CheckButtonStatus maps that flag onto the Create button's tint and enabled state. CreateGoal
 * rejects empty text and distances under 1; on a rejection it clears the flag. Otherwise it stores
 * the GoalLite through UserProfileService.StoreGoal and returns the new id under "goalid".
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using BelveDex.Droid.AndroidServices;
using BelveDex.Models.JalreLinModels;
using BelveDex.Services;

namespace BelveDex.Droid.Activities
{
    [Activity(Label = "NewCycleGoalActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class NewCycleGoalActivity : ProfileMenuActivityBase
    {
        Spinner spinnerTAW;
        TextView txtTarget;
        Spinner spinnerHMW;
        Button btnCreate;

        /// <summary>
        /// True while txtTarget holds any text; CreateGoal also clears it after a rejected value.
        /// </summary>
        bool m_bTargetMilesPerDay = false;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_NewCycleGoal);

            SetUpToolbar();

            btnCreate = FindViewById<Button>(Resource.Id.btnCreate);
            btnCreate.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(AndroidHelpers.GetBRAVAVELLightBlueBackground());
            btnCreate.Enabled = false;

            // Sessions per week, 1 to 7, saved as NoTimesAWeek.
            var timesAWeekItems = new[] { "1", "2", "3", "4", "5", "6", "7" };
            var timesAWeekAdapter = new ArrayAdapter<string>(this, Resource.Layout.blockgoals_spinner_item, timesAWeekItems);
            timesAWeekAdapter.SetDropDownViewResource(Resource.Layout.blockgoals_spinner_item);
            spinnerTAW = FindViewById<Spinner>(Resource.Id.spinnerTAW);
            spinnerTAW.Adapter = timesAWeekAdapter;

            var weeksItems = new[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15" };
            var weeksAdapter = new ArrayAdapter<string>(this, Resource.Layout.blockgoals_spinner_item, weeksItems);
            weeksAdapter.SetDropDownViewResource(Resource.Layout.blockgoals_spinner_item);
            spinnerHMW = FindViewById<Spinner>(Resource.Id.spinnerHMW);
            spinnerHMW.Adapter = weeksAdapter;


            txtTarget = FindViewById<TextView>(Resource.Id.txtTarget);
            txtTarget.TextChanged += (sender, e) =>
            {
                // Any non-empty text is parsed and clamped; unparsable text such as "." parses as
                // 0 and is left as typed, yet still sets the flag.
                if (txtTarget.Text.Length >= 1)
                {
                    double value = 0;
                    double.TryParse(txtTarget.Text, out value);

                    if (value > 500)
                    {
                        // Setting the text re-raises TextChanged, and "500" is in range, so the
                        // nested call only refreshes the flag and button; e.g. "750" becomes
                        // "500".
                        txtTarget.Text = "500";
                    }
                    else if (value < 0)
                    {
                        txtTarget.Text = "0";
                    }

                    m_bTargetMilesPerDay = true;
                }
                else
                {
                    m_bTargetMilesPerDay = false;
                }

                CheckButtonStatus();
            };
        }

        private void CheckButtonStatus()
        {
            if (m_bTargetMilesPerDay)
            {
                btnCreate.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(AndroidHelpers.GetBRAVAVELTextBlue());
                btnCreate.Enabled = true;
            }
            else
            {
                btnCreate.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(AndroidHelpers.GetBRAVAVELLightBlueBackground());
                btnCreate.Enabled = false;
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Enables Create on every resume regardless of the flag, so CreateGoal repeats the
            // empty and minimum checks.
            btnCreate.Enabled = true;
        }

        [Java.Interop.Export]
        public void CreateGoal(View v)
        {
            // Disabled at once; the rejection paths below keep it off until their alert's OK is
            // tapped.
            btnCreate.Enabled = false;

            // Parsed before the empty check; on failure TryParse leaves 0, so text like "." is
            // caught by the minimum check below.
            var milesPerDay = 0.0M;
            decimal.TryParse(txtTarget.Text, out milesPerDay);

            if (txtTarget.Text == "")
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetCancelable(false);
                alert.SetMessage("Please ensure all fields are filled in, and try again.");
                alert.SetTitle("Create goal");
                alert.SetPositiveButton("OK", (senderAlert, args) =>
                {
                    btnCreate.Enabled = true;
                });

                RunOnUiThread(() =>
                {
                    alert.Show();
                });

                // Clearing the flag disables Create and restores the light tint; OK re-enables the
                // button, but the tint stays light until the text changes.
                m_bTargetMilesPerDay = false;
                CheckButtonStatus();
                return;
            }

            // Example: "0.5" is rejected here, while "1" passes.
            if (milesPerDay < 1.0M)
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetCancelable(false);
                alert.SetMessage("The minimum miles must be at least 1.");
                alert.SetTitle("Create goal");
                alert.SetPositiveButton("OK", (senderAlert, args) =>
                {
                    btnCreate.Enabled = true;
                });

                RunOnUiThread(() =>
                {
                    alert.Show();
                });

                m_bTargetMilesPerDay = false;
                CheckButtonStatus();
                return;
            }

            // Both spinners hold only fixed digit strings, so the Int16 conversions below succeed.
            string taw = spinnerTAW.SelectedItem.ToString();
            string noW = spinnerHMW.SelectedItem.ToString();

            // PerDayGoal is false and NoTimesAWeek carries the sessions per week; e.g. 3 times for
            // "6" weeks gives a TargetDateTime 42 days from now.
            GoalLite goal = new GoalLite
            {
                UserProfileId = new Guid(App.CurrentUserId),
                CreatedUserProfileID = new Guid(App.CurrentUserId),
                Metric = "Cycle",
                StartingValue = default(decimal),
                TargetValue = Convert.ToDecimal(txtTarget.Text),
                StartDateTime = DateTime.Now,
                TargetDateTime = DateTime.Now.AddDays(Convert.ToInt16(noW) * 7),
                PerDayGoal = false,
                NoTimesAWeek = Convert.ToInt16(taw),
                NoOfWeeks = Convert.ToInt16(noW)
            };

            // StoreGoal returns the saved goal's id, which the result intent carries back as
            // "goalid".
            Guid newId = UserProfileService.StoreGoal(goal);

            Intent intent = new Intent();
            intent.PutExtra("goalid", newId.ToString());
            SetResult(Result.Ok, intent);
            // Finish closes the screen after the result is set.
            Finish();
        }
    }
}
