/*
 * Collects a daily kilocalorie target and a length in weeks, then stores them as a per-day
 * "CaloriesIn" goal. OnCreate fills the weeks spinner and hooks a TextChanged handler that caps
 * the target at 35000 and sets m_bTargetCaloriesPerDay from whether the box has text.
 * CheckButtonStatus turns that flag into the Create button's tint and enabled state. CreateGoal
 * runs on a tap: it re-checks the text, builds a GoalLite, hands it to
 * UserProfileService.StoreGoal and returns the new id to the caller in the result intent.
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
    [Activity(Label = "NewCalorieGoalActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class NewCalorieGoalActivity : ProfileMenuActivityBase
    {
        Spinner spinnerHMW;
        TextView txtTarget;
        Button btnCreate;

        /// <summary>
        /// True while txtTarget holds at least one character; CheckButtonStatus is its only reader.
        /// </summary>
        bool m_bTargetCaloriesPerDay = false;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_NewCalorieGoal);

            SetUpToolbar();

            btnCreate = FindViewById<Button>(Resource.Id.btnCreate);
            // Create starts disabled with the light tint to match the empty target box, and stays
            // that way until the first text change.
            btnCreate.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(AndroidHelpers.GetBRAVAVELLightBlueBackground());
            btnCreate.Enabled = false;

            // Week counts 1 to 15; CreateGoal reads the chosen entry back as text and converts it
            // with Convert.ToInt16.
            var weeksItems = new[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15" };
            var weeksAdapter = new ArrayAdapter<string>(this, Resource.Layout.blockgoals_spinner_item, weeksItems);
            weeksAdapter.SetDropDownViewResource(Resource.Layout.blockgoals_spinner_item);
            spinnerHMW = FindViewById<Spinner>(Resource.Id.spinnerHMW);
            spinnerHMW.Adapter = weeksAdapter;

            txtTarget = FindViewById<TextView>(Resource.Id.txtTarget);
            txtTarget.TextChanged += (sender, e) =>
            {
                // Only text of five or more characters is compared with the cap; unparsable text
                // leaves value at 0 and is left unchanged.
                if (txtTarget.Text.Length >= 5)
                {
                    double value = 0;
                    double.TryParse(txtTarget.Text, out value);

                    if (value > 35000)
                    {
                        // Writing the text raises TextChanged again, and "35000" is not above the
                        // cap, so the nested call stops there; for example "40000" becomes
                        // "35000".
                        txtTarget.Text = "35000";
                    }
                }

                if (txtTarget.Text.Length >= 1)
                {
                    m_bTargetCaloriesPerDay = true;
                }
                else
                {
                    m_bTargetCaloriesPerDay = false;
                }

                CheckButtonStatus();
            };
        }

        private void CheckButtonStatus()
        {
            if (m_bTargetCaloriesPerDay)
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
            // Enables Create on every resume whatever the flag holds, so CreateGoal has to check
            // for empty text itself.
            btnCreate.Enabled = true;
        }

        [Java.Interop.Export]
        public void CreateGoal(View v)
        {
            // Disabled at once; each early return below turns it back on.
            btnCreate.Enabled = false;

            if (txtTarget.Text == "")
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetCancelable(false);
                alert.SetMessage("Please ensure all fields are filled in, and try again.");
                alert.SetTitle("Create goal");
                alert.SetPositiveButton("OK", (senderAlert, args) =>
                {
                });

                RunOnUiThread(() =>
                {
                    alert.Show();
                    btnCreate.Enabled = true;
                });

                btnCreate.Enabled = true;
                return;
            }


            // The 1000 minimum is checked on the number, so "999" and "0100" are both rejected.
            if (!decimal.TryParse(txtTarget.Text, out decimal dTarget) || dTarget < 1000)
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetCancelable(false);
                alert.SetMessage("The minimum kCal must be at least 1000.");
                alert.SetTitle("Create goal");
                alert.SetPositiveButton("OK", (senderAlert, args) =>
                {
                    btnCreate.Enabled = true;
                });

                RunOnUiThread(() =>
                {
                    alert.Show();
                });

                // Re-enabled without waiting for OK, so the user can correct the value and tap
                // again.
                btnCreate.Enabled = true;
                return;
            }

            // The item is one of the strings "1" to "15", so the Int16 conversions below succeed.
            string noW = spinnerHMW.SelectedItem.ToString();

            // TargetDateTime is the week count times seven days from now, e.g. "4" gives 28 days;
            // PerDayGoal is true with NoTimesAWeek 0, and TargetValue parses the same text that
            // passed the minimum check.
            GoalLite goal = new GoalLite
            {
                UserProfileId = new Guid(App.CurrentUserId),
                CreatedUserProfileID = new Guid(App.CurrentUserId),
                Metric = "CaloriesIn",
                StartingValue = default(decimal),
                TargetValue = Convert.ToDecimal(txtTarget.Text),
                StartDateTime = DateTime.Now,
                TargetDateTime = DateTime.Now.AddDays(Convert.ToInt16(noW) * 7),
                PerDayGoal = true,
                NoTimesAWeek = 0,
                NoOfWeeks = Convert.ToInt16(noW)
            };

            // StoreGoal returns the id of the saved goal, which is passed back under the "goalid"
            // extra.
            Guid newId = UserProfileService.StoreGoal(goal);

            Intent intent = new Intent();
            intent.PutExtra("goalid", newId.ToString());
            // Result.Ok with this intent lets the starting activity read "goalid"; Finish then
            // closes the screen.
            SetResult(Result.Ok, intent);
            Finish();
        }
    }
}
