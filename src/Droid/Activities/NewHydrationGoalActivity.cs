/*
 * Collects a daily millilitre target and a length in weeks, then stores them as a per-day
 * "Hydration" goal. OnCreate fills the weeks spinner and hooks a TextChanged handler that caps the
 * target at 10000 and sets m_bTargetMlPerDay from whether the box has text. CheckButtonStatus
 * turns that flag into the Create button's tint and enabled state. CreateGoal rejects empty text
 * and values under 1000, then builds a GoalLite, stores it through UserProfileService.StoreGoal
 * and returns the new id in the result intent.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using BelveDex.Droid.AndroidServices;
using BelveDex.Models.JalreLinModels;
using BelveDex.Services;

namespace BelveDex.Droid.Activities
{
    [Activity(Label = "NewHydrationGoalActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class NewHydrationGoalActivity : ProfileMenuActivityBase
    {
        Spinner spinnerHMW;
        TextView txtTarget;
        Button btnCreate;

        /// <summary>
        /// True while txtTarget holds at least one character; CheckButtonStatus is its only reader.
        /// </summary>
        bool m_bTargetMlPerDay = false;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_NewHydrationGoal);

            SetUpToolbar();

            btnCreate = FindViewById<Button>(Resource.Id.btnCreate);
            btnCreate.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(AndroidHelpers.GetBRAVAVELLightBlueBackground());
            // Create starts disabled with the light tint until the first text change.
            btnCreate.Enabled = false;

            var weeksItems = new[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15" };
            var weeksAdapter = new ArrayAdapter<string>(this, Resource.Layout.blockgoals_spinner_item, weeksItems);
            weeksAdapter.SetDropDownViewResource(Resource.Layout.blockgoals_spinner_item);
            spinnerHMW = FindViewById<Spinner>(Resource.Id.spinnerHMW);
            spinnerHMW.Adapter = weeksAdapter;

            txtTarget = FindViewById<TextView>(Resource.Id.txtTarget);
            txtTarget.TextChanged += (sender, e) =>
            {
                // Only text of five or more characters is compared with the cap; unparsable text
                // parses as 0 and is left unchanged.
                if (txtTarget.Text.Length >= 5)
                {
                    double value = 0;
                    double.TryParse(txtTarget.Text, out value);

                    if (value > 10000)
                    {
                        // Writing the text raises TextChanged again, and "10000" is not above the
                        // cap, so the nested call stops; e.g. "12000" becomes "10000".
                        txtTarget.Text = "10000";
                    }
                }

                // Enables Create for any non-empty text, including text that will fail the minimum
                // check in CreateGoal.
                if (txtTarget.Text.Length >= 1)
                {
                    m_bTargetMlPerDay = true;
                }
                else
                {
                    m_bTargetMlPerDay = false;
                }

                CheckButtonStatus();
            };
        }

        private void CheckButtonStatus()
        {
            if (m_bTargetMlPerDay)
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
            // Enables Create on every resume whatever the flag holds, so CreateGoal checks for
            // empty text itself.
            btnCreate.Enabled = true;
        }

        [Java.Interop.Export]
        public void CreateGoal(View v)
        {
            // Disabled at once; only the empty-text path below turns it back on.
            btnCreate.Enabled = false;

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

                // Re-enabled without waiting for OK so the user can fill the field and retry; the
                // OK handler enables it again too.
                btnCreate.Enabled = true;
                return;
            }


            // Minimum 1000 ml is enforced on the number, so "999" and "0100" are both refused.
            if (!decimal.TryParse(txtTarget.Text, out decimal dTarget) || dTarget < 1000)
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetCancelable(false);
                alert.SetMessage("The minimum ml must be at least 1000.");
                alert.SetTitle("Create goal");
                // OK has no action, and nothing on this path re-enables Create, so it stays
                // disabled until the next text change runs CheckButtonStatus or the activity
                // resumes.
                alert.SetPositiveButton("OK", (senderAlert, args) =>
                {
                });
                RunOnUiThread(() =>
                {
                    alert.Show();
                });
                return;
            }

            // The item is one of "1" to "15", so the Int16 conversions below succeed.
            string noW = spinnerHMW.SelectedItem.ToString();

            // PerDayGoal is true with NoTimesAWeek 0; e.g. "2000" over "3" weeks gives TargetValue
            // 2000 and a TargetDateTime 21 days from now.
            GoalLite goal = new GoalLite
            {
                UserProfileId = new Guid(App.CurrentUserId),
                CreatedUserProfileID = new Guid(App.CurrentUserId),
                Metric = "Hydration",
                StartingValue = default(decimal),
                TargetValue = Convert.ToDecimal(txtTarget.Text),
                StartDateTime = DateTime.Now,
                TargetDateTime = DateTime.Now.AddDays(Convert.ToInt16(noW) * 7),
                PerDayGoal = true,
                NoTimesAWeek = 0,
                NoOfWeeks = Convert.ToInt16(noW)
            };

            // StoreGoal returns the saved goal's id, which is passed back under "goalid".
            Guid newId = UserProfileService.StoreGoal(goal);

            Intent intent = new Intent();
            intent.PutExtra("goalid", newId.ToString());
            SetResult(Result.Ok, intent);
            // Finish closes the screen after Result.Ok is set.
            Finish();
        }
    }
}
