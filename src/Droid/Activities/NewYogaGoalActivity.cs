/*
 * Builds a yoga goal from three spinner choices: sessions a week, minutes per session and number
 * of weeks. OnCreate fills the spinners from fixed lists. CreateGoal reads the selected strings,
 * derives the target date from the weeks, stores the goal through UserProfileService and sends its
 * id back to the calling activity.
 */
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using BelveDex.Models.JalreLinModels;
using BelveDex.Services;
using System;
using System.Collections.Generic;

namespace BelveDex.Droid.Activities
{
    [Activity(Label = "NewYogaGoalActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class NewYogaGoalActivity : ProfileMenuActivityBase
    {
        /// <summary>
        /// spinnerTAW feeds NoTimesAWeek, spinnerHMM feeds TargetValue as minutes per session, and
        /// spinnerHMW feeds NoOfWeeks and the target date.
        /// </summary>
        private Spinner spinnerTAW;
        private Spinner spinnerHMM;
        private Spinner spinnerHMW;
        private Button btnCreate;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.addyogagoal);
            SetUpToolbar();

            btnCreate = (Button)FindViewById(Resource.Id.btnC);

            // This list fills spinner_taw, the sessions-per-week spinner, with 1
            // to 7.
            List<string> howManyTimes = new List<string>();
            howManyTimes.Add("1");
            howManyTimes.Add("2");
            howManyTimes.Add("3");
            howManyTimes.Add("4");
            howManyTimes.Add("5");
            howManyTimes.Add("6");
            howManyTimes.Add("7");

            // The same spinner_dropdown layout is used for the closed spinner and for its
            // drop-down rows.
            ArrayAdapter<string> timesAdapter = new ArrayAdapter<string>(this, Resource.Layout.spinner_dropdown, howManyTimes);
            timesAdapter.SetDropDownViewResource(Resource.Layout.spinner_dropdown);
            spinnerTAW = (Spinner)FindViewById(Resource.Id.spinner_taw);
            spinnerTAW.Adapter = timesAdapter;


            // Minutes per session run from 10 to 60 in steps of 10.
            List<string> howManyMins = new List<string>();
            howManyMins.Add("10");
            howManyMins.Add("20");
            howManyMins.Add("30");
            howManyMins.Add("40");
            howManyMins.Add("50");
            howManyMins.Add("60");

            ArrayAdapter<string> minsAdapter = new ArrayAdapter<string>(this, Resource.Layout.spinner_dropdown, howManyMins);
            minsAdapter.SetDropDownViewResource(Resource.Layout.spinner_dropdown);
            spinnerHMM = (Spinner)FindViewById(Resource.Id.spinner_hmm);
            spinnerHMM.Adapter = minsAdapter;

            // Weeks run from 1 to 15. The chosen count sets both NoOfWeeks and the target date.
            List<string> howManyWeeks = new List<string>();
            howManyWeeks.Add("1");
            howManyWeeks.Add("2");
            howManyWeeks.Add("3");
            howManyWeeks.Add("4");
            howManyWeeks.Add("5");
            howManyWeeks.Add("6");
            howManyWeeks.Add("7");
            howManyWeeks.Add("8");
            howManyWeeks.Add("9");
            howManyWeeks.Add("10");
            howManyWeeks.Add("11");
            howManyWeeks.Add("12");
            howManyWeeks.Add("13");
            howManyWeeks.Add("14");
            howManyWeeks.Add("15");

            ArrayAdapter<string> weeksAdapter = new ArrayAdapter<string>(this, Resource.Layout.spinner_dropdown, howManyWeeks);
            weeksAdapter.SetDropDownViewResource(Resource.Layout.spinner_dropdown);
            spinnerHMW = (Spinner)FindViewById(Resource.Id.spinner_hmw);
            spinnerHMW.Adapter = weeksAdapter;

        }

        /// <summary>
        /// Re-enables the button that CreateGoal disables, so returning to this screen allows
        /// another tap.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            btnCreate.Enabled = true;
        }

        [Java.Interop.Export("CreateGoal")]
        public void CreateGoal(View v)
        {
            // Disabling the button first ignores further taps while the goal is stored.
            btnCreate.Enabled = false;

            // calculate the target date
            string howManyWeeks = spinnerHMW.SelectedItem.ToString();
            string timesAWeek = spinnerTAW.SelectedItem.ToString();
            string minutesPerSession = spinnerHMM.SelectedItem.ToString();
            // The target date is now plus seven days per chosen week, keeping the current time of
            // day. For example, 4 weeks gives 28 days from now.
            DateTime targetDate = System.DateTime.Now.AddDays(System.Convert.ToInt16(howManyWeeks) * 7);

            // StartingValue is 0 and TargetValue holds the minutes per session, while the session
            // and week counts go in their own fields.
            GoalLite goal = new GoalLite
            {
                UserProfileId = new System.Guid(App.CurrentUserId),
                CreatedUserProfileID = new System.Guid(App.CurrentUserId),
                Metric = "Yoga",
                StartDateTime = System.DateTime.Now,
                TargetDateTime = targetDate,
                StartingValue = 0,
                TargetValue = System.Convert.ToDecimal(minutesPerSession),
                PerDayGoal = false,
                NoTimesAWeek = System.Convert.ToInt16(timesAWeek),
                NoOfWeeks = System.Convert.ToInt16(howManyWeeks)
            };

            // The stored goal's id goes back in the "goalid" extra with Result.Ok before the
            // activity closes.
            Guid storedGoalId = UserProfileService.StoreGoal(goal);

            // pass back the goal id
            Intent intent = new Intent();
            intent.PutExtra("goalid", storedGoalId.ToString());
            SetResult(Result.Ok, intent);
            Finish();
        }

    }// class

}// namespace
