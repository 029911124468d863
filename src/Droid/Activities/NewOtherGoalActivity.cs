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
        private Spinner spinnerTAW;
        private Spinner spinnerHMM;
        private Spinner spinnerHMW;

        private Button btnCreate;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.NewOtherGoal);

            SetUpToolbar();

            btnCreate = FindViewById<Button>(Resource.Id.createBtn);
            
            
            var NoOfWeeksList = new List<string>();
            
            
            NoOfWeeksList.Add("1");
            NoOfWeeksList.Add("2");
            NoOfWeeksList.Add("3");
            NoOfWeeksList.Add("4");
            NoOfWeeksList.Add("5");
            NoOfWeeksList.Add("6");
            NoOfWeeksList.Add("7");

            // All three spinners use my_spinner_item for both the closed view and the drop-down
            // rows, so they look the same.
            var dataAdapter = new ArrayAdapter<string>(this, Resource.Layout.my_spinner_item, NoOfWeeksList);

            dataAdapter.SetDropDownViewResource(Resource.Layout.my_spinner_item);

            // attaching data adapter to spinner
           



            spinnerTAW = FindViewById<Spinner>(Resource.Id.spinnerTAW);
            spinnerTAW.Adapter = dataAdapter;


            var TimesToChangeList = new List<string>();

            TimesToChangeList.Add("10");
            TimesToChangeList.Add("20");
            TimesToChangeList.Add("30");
            TimesToChangeList.Add("40");
            TimesToChangeList.Add("50");
            TimesToChangeList.Add("60");



            var dataAdapter2 = new ArrayAdapter<string>(this, Resource.Layout.my_spinner_item, TimesToChangeList);

            dataAdapter2.SetDropDownViewResource(Resource.Layout.my_spinner_item);

            // attaching data adapter to spinner




            spinnerHMM = FindViewById<Spinner>(Resource.Id.spinnerHMM);
            spinnerHMM.Adapter = dataAdapter2;




            var StepToChangeList = new List<string>();


            StepToChangeList.Add("1");
            StepToChangeList.Add("2");
            StepToChangeList.Add("3");
            StepToChangeList.Add("4");
            StepToChangeList.Add("5");
            StepToChangeList.Add("6");
            StepToChangeList.Add("7");
            StepToChangeList.Add("8");
            StepToChangeList.Add("9");
            StepToChangeList.Add("10");
            StepToChangeList.Add("11");
            StepToChangeList.Add("12");
            StepToChangeList.Add("13");
            StepToChangeList.Add("14");
            StepToChangeList.Add("15");




            var dataAdapter3 = new ArrayAdapter<string>(this, Resource.Layout.my_spinner_item, StepToChangeList);

            dataAdapter3.SetDropDownViewResource(Resource.Layout.my_spinner_item);

            // attaching data adapter to spinner


            spinnerHMW = FindViewById<Spinner>(Resource.Id.spinnerHMW);
            spinnerHMW.Adapter = dataAdapter3;
        }

        protected override void OnResume()
        {
            base.OnResume();

            btnCreate.Enabled = true;
        }

        /// <summary>
        /// The export name must match the onClick value in the NewOtherGoal layout, or tapping the
        /// button will not reach this method.
        /// </summary>
        [Java.Interop.Export("CreateGoal")]
        public void CreateGoal(View v)
        {

            // Disabling the button before saving stops a second tap from storing a duplicate goal.
            // OnResume turns it back on if the screen is shown again.
            btnCreate.Enabled = false;

            // The weeks count comes from spinnerHMW (1 to 15), not spinnerTAW. Picking "3" gives
            // NoOfWeeks 3 and a TargetDateTime 21 days after now.
            string strWOCost = spinnerHMW.SelectedItem.ToString();
            // spinnerTAW (1 to 7) supplies NoTimesAWeek, and spinnerHMM (10 to 60) supplies
            // TargetValue. Swapping a spinner here changes which goal field it fills.
            string strTOCost = spinnerTAW.SelectedItem.ToString();
            string strTIAsset = spinnerHMM.SelectedItem.ToString();



            // Every spinner item is a plain integer string, so the Convert calls below always
            // parse. Any new list entry must stay numeric and within Int16 range.
            GoalLite gl = new GoalLite()
            {

                UserProfileId = new Guid(App.CurrentUserId),
                CreatedUserProfileID = new Guid(App.CurrentUserId),
                Metric = "Other",
                StartDateTime = DateTime.Now,
                TargetDateTime = DateTime.Now.AddDays(Convert.ToInt16(strWOCost) * 7),
                StartingValue = new decimal(),
                TargetValue = Convert.ToDecimal(strTIAsset),
                PerDayGoal = false,

                NoTimesAWeek = Convert.ToInt16(strTOCost),
                NoOfWeeks = Convert.ToInt16(strWOCost)


            };


            var resultGoal = BelveDex.Services.UserProfileService.StoreGoal(gl);


            // The caller reads the new goal's id from the "goalid" extra as a string. Renaming the
            // key breaks that lookup.
            Intent intent = new Intent();
            intent.PutExtra("goalid", resultGoal.ToString());
            SetResult(Result.Ok, intent);


            Finish();

        }

        
    }
}
