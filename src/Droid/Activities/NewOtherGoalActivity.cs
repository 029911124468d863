/*
 * Android screen for creating an "Other" goal. OnCreate fills three spinners with fixed choices:
 * times a week, minutes per session and number of weeks. CreateGoal reads the chosen values,
 * builds a GoalLite for the current user, stores it through UserProfileService and hands the new
 * goal id back to the calling activity as a result. The create button is turned off during a save
 * and turned back on in OnResume.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using BelveDex.Models.JalreLinModels;


namespace BelveDex.Droid.Activities
{
    [Activity(Label = "NewOtherGoalActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class NewOtherGoalActivity : ProfileMenuActivityBase
    {
        /// <summary>
        /// The adapters set in OnCreate decide what each spinner holds: TAW gets times a week, HMM
        /// gets minutes and HMW gets weeks.
        /// </summary>
        private Spinner spinnerTAW;
        private Spinner spinnerHMM;
        private Spinner spinnerHMW;

        private Button btnCreate;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            
            base.OnCreate(savedInstanceState);

            // The layout must be inflated before any FindViewById call, or those lookups return
            // null.
            SetContentView(Resource.Layout.NewOtherGoal);

            SetUpToolbar();

            btnCreate = FindViewById<Button>(Resource.Id.createBtn);
            
            
            var TimesAWeekList = new List<string>();
            
            
            // The choices are 1 to 7 and stay as strings; CreateGoal parses them with
            // Convert.ToInt16.
            TimesAWeekList.Add("1");
            TimesAWeekList.Add("2");
            TimesAWeekList.Add("3");
            TimesAWeekList.Add("4");
            TimesAWeekList.Add("5");
            TimesAWeekList.Add("6");
            TimesAWeekList.Add("7");

            var timesAWeekAdapter = new ArrayAdapter<string>(this, Resource.Layout.my_spinner_item, TimesAWeekList);

            timesAWeekAdapter.SetDropDownViewResource(Resource.Layout.my_spinner_item);

            // attaching data adapter to spinner
           



            spinnerTAW = FindViewById<Spinner>(Resource.Id.spinnerTAW);
            spinnerTAW.Adapter = timesAWeekAdapter;


            var MinutesList = new List<string>();

            // Minutes go in steps of 10, and the chosen value becomes the goal's TargetValue.
            MinutesList.Add("10");
            MinutesList.Add("20");
            MinutesList.Add("30");
            MinutesList.Add("40");
            MinutesList.Add("50");
            MinutesList.Add("60");



            var minutesAdapter = new ArrayAdapter<string>(this, Resource.Layout.my_spinner_item, MinutesList);

            minutesAdapter.SetDropDownViewResource(Resource.Layout.my_spinner_item);

            // attaching data adapter to spinner




            spinnerHMM = FindViewById<Spinner>(Resource.Id.spinnerHMM);
            spinnerHMM.Adapter = minutesAdapter;




            var NoOfWeeksList = new List<string>();


            // The 1 to 15 weeks here set both NoOfWeeks and the target date, which is weeks × 7
            // days after now.
            NoOfWeeksList.Add("1");
            NoOfWeeksList.Add("2");
            NoOfWeeksList.Add("3");
            NoOfWeeksList.Add("4");
            NoOfWeeksList.Add("5");
            NoOfWeeksList.Add("6");
            NoOfWeeksList.Add("7");
            NoOfWeeksList.Add("8");
            NoOfWeeksList.Add("9");
            NoOfWeeksList.Add("10");
            NoOfWeeksList.Add("11");
            NoOfWeeksList.Add("12");
            NoOfWeeksList.Add("13");
            NoOfWeeksList.Add("14");
            NoOfWeeksList.Add("15");




            var weeksAdapter = new ArrayAdapter<string>(this, Resource.Layout.my_spinner_item, NoOfWeeksList);

            weeksAdapter.SetDropDownViewResource(Resource.Layout.my_spinner_item);

            // attaching data adapter to spinner


            spinnerHMW = FindViewById<Spinner>(Resource.Id.spinnerHMW);
            spinnerHMW.Adapter = weeksAdapter;
        }

        protected override void OnResume()
        {
            base.OnResume();

            // The button comes back on here after CreateGoal has disabled it.
            btnCreate.Enabled = true;
        }

        /// <summary>
        /// Exported to Java under the name CreateGoal so the method can be called by that name from
        /// the Java side.
        /// </summary>
        [Java.Interop.Export("CreateGoal")]
        public void CreateGoal(View v)
        {

            // Turning the button off first stops a quick second tap from storing a duplicate goal.
            btnCreate.Enabled = false;

            string strNoOfWeeks = spinnerHMW.SelectedItem.ToString();
            string strTimesAWeek = spinnerTAW.SelectedItem.ToString();
            string strMinutes = spinnerHMM.SelectedItem.ToString();



            // For example, weeks "4", times "3" and minutes "30" give a TargetDateTime 28 days
            // from now, NoTimesAWeek 3, TargetValue 30 and StartingValue 0.
            GoalLite goal = new GoalLite()
            {

                UserProfileId = new Guid(App.CurrentUserId),
                CreatedUserProfileID = new Guid(App.CurrentUserId),
                Metric = "Other",
                StartDateTime = DateTime.Now,
                TargetDateTime = DateTime.Now.AddDays(Convert.ToInt16(strNoOfWeeks) * 7),
                StartingValue = new decimal(),
                TargetValue = Convert.ToDecimal(strMinutes),
                PerDayGoal = false,

                NoTimesAWeek = Convert.ToInt16(strTimesAWeek),
                NoOfWeeks = Convert.ToInt16(strNoOfWeeks)


            };


            var newGoalId = BelveDex.Services.UserProfileService.StoreGoal(goal);


            Intent intent = new Intent();
            // The caller reads the new id as a string from the "goalid" extra.
            intent.PutExtra("goalid", newGoalId.ToString());
            SetResult(Result.Ok, intent);


            // Finishing the activity returns control, with the Ok result, to the activity that
            // started it.
            Finish();

        }

        
    }
}
