/*
 * Builds a "Meditation" goal entirely from three spinners: sessions per week, minutes per session
 * and number of weeks. With no free-text input, it has no validation step or button-state flag.
 * OnCreate only fills the spinners, and CreateGoal converts the selected strings, stores the
 * GoalLite through UserProfileService.StoreGoal and returns the new id under "goalid".
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using BelveDex.Models.JalreLinModels;
using BelveDex.Services;

namespace BelveDex.Droid.Activities
{
    [Activity(Label = "NewMeditationGoalActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class NewMeditationGoalActivity : ProfileMenuActivityBase
    {
        Spinner spinnerTAW;
        Spinner spinnerHMM;
        Spinner spinnerHMW;
        Button btnCreate;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_NewMeditationGoal);

            SetUpToolbar();

            // Left enabled from the start; every spinner has a non-empty list, so a selection
            // exists when CreateGoal runs.
            btnCreate = FindViewById<Button>(Resource.Id.btnCreate);

            // Sessions per week, 1 to 7, saved as NoTimesAWeek.
            var timesAWeekItems = new[] { "1", "2", "3", "4", "5", "6", "7" };
            var timesAWeekAdapter = new ArrayAdapter<string>(this, Resource.Layout.blockgoals_spinner_item, timesAWeekItems);
            timesAWeekAdapter.SetDropDownViewResource(Resource.Layout.blockgoals_spinner_item);
            spinnerTAW = FindViewById<Spinner>(Resource.Id.spinnerTAW);
            spinnerTAW.Adapter = timesAWeekAdapter;

            // Minutes per session in steps of ten, saved as TargetValue.
            var minutesItems = new[] { "10", "20", "30", "40", "50", "60" };
            var minutesAdapter = new ArrayAdapter<string>(this, Resource.Layout.blockgoals_spinner_item, minutesItems);
            minutesAdapter.SetDropDownViewResource(Resource.Layout.blockgoals_spinner_item);
            spinnerHMM = FindViewById<Spinner>(Resource.Id.spinnerHMM);
            spinnerHMM.Adapter = minutesAdapter;

            // Week counts 1 to 15, used for NoOfWeeks and TargetDateTime.
            var weeksItems = new[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15" };
            var weeksAdapter = new ArrayAdapter<string>(this, Resource.Layout.blockgoals_spinner_item, weeksItems);
            weeksAdapter.SetDropDownViewResource(Resource.Layout.blockgoals_spinner_item);
            spinnerHMW = FindViewById<Spinner>(Resource.Id.spinnerHMW);
            spinnerHMW.Adapter = weeksAdapter;
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Re-enables Create, which CreateGoal disables on its first line.
            btnCreate.Enabled = true;
        }

        [Java.Interop.Export]
        public void CreateGoal(View v)
        {
            // Disabled before the save; no path in this method turns it back on.
            btnCreate.Enabled = false;

            string noW = spinnerHMW.SelectedItem.ToString();
            string taw = spinnerTAW.SelectedItem.ToString();
            string nom = spinnerHMM.SelectedItem.ToString();

            // Example: 5 times a week, "10" minutes and "2" weeks give TargetValue 10,
            // NoTimesAWeek 5 and a TargetDateTime 14 days from now.
            GoalLite goal = new GoalLite
            {
                UserProfileId = new Guid(App.CurrentUserId),
                CreatedUserProfileID = new Guid(App.CurrentUserId),
                Metric = "Meditation",
                StartingValue = default(decimal),
                TargetValue = Convert.ToDecimal(nom),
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
