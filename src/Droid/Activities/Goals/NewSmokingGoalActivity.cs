/*
 * Lets the user pick a start date for a built-in smoking goal and stores it through
 * UserProfileService. Picking a date in the dialog records it and enables the create button
 * through CheckButtonStatus. CreateGoal, bound from the layout by name, builds a GoalLite from the
 * shown date text and returns the new goal's id to the caller as the "goalid" extra.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

using BelveDex.Services;

using BelveDex.Droid.AndroidServices;

namespace BelveDex.Droid.Activities.Goals
{
    [Activity(Label = "NewSmokingGoalActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class NewSmokingGoalActivity : ProfileMenuActivityBase
    {
        EditText m_editDate;
        /// <summary>
        /// Holds the last picked date and whether one exists, so reopening the picker starts on
        /// that date instead of today.
        /// </summary>
        DateTime m_LastSelectedDate;
        bool m_bDateAlreadySelected;
        Button btnCreate;

        bool m_bTargetDate;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.NewSmokingGoal);

            SetUpToolbar();

            btnCreate = FindViewById<Button>(Resource.Id.goalMeButton);
            btnCreate.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(AndroidHelpers.GetBRAVAVELLightBlueBackground());

            btnCreate.Enabled = false;
 
            m_editDate = FindViewById<EditText>(Resource.Id.togglebtnData1);
          
            m_editDate.Click += (sender, e) => {

                DateTime dtDefault = DateTime.Today;

                if (m_bDateAlreadySelected)
                {
                    dtDefault = m_LastSelectedDate;
                }

                // DatePickerDialog months are zero-based, hence Month - 1; setting MinDate to the
                // current time keeps past days out of reach.
                new DatePickerDialog(this, OnDateSet, dtDefault.Year, dtDefault.Month - 1, dtDefault.Day) { DatePicker = { MinDate = Java.Lang.JavaSystem.CurrentTimeMillis() } }.Show();
            };
        }

        void OnDateSet(Object sender, DatePickerDialog.DateSetEventArgs e)
        {
            m_LastSelectedDate = e.Date;
            m_bDateAlreadySelected = true;

            // The long date string written here is what CreateGoal later parses back with
            // Convert.ToDateTime.
            m_editDate.Text = e.Date.ToLongDateString();

            m_bTargetDate = true;

            CheckButtonStatus();
        }

        /// <summary>
        /// Keeps the tint and the enabled state together: dark text blue and enabled once a date is
        /// set, light blue and disabled otherwise.
        /// </summary>
        void CheckButtonStatus()
        {
            if(m_bTargetDate)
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

            btnCreate.Enabled = true;
        }

        [Java.Interop.Export("CreateGoal")]
        public void CreateGoal(View v)
        {
            btnCreate.Enabled = false;

            // An empty date text shows an alert and returns; the button is re-enabled both here
            // and when OK is tapped.
            if(m_editDate.Text == "")
            {
                Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
                alert.SetCancelable(false);
                alert.SetMessage("Please ensure all fields are filled in, and try again.");
                alert.SetTitle("Create goal");
               
                alert.SetPositiveButton("OK", (senderAlert, args) => {
                    btnCreate.Enabled = true;
                });
              
                RunOnUiThread(() => {
                    alert.Show();
                });

                btnCreate.Enabled = true;
                return;
            }

            BelveDex.Models.JalreLinModels.GoalLite goal = new BelveDex.Models.JalreLinModels.GoalLite();

            goal.UserProfileId = new Guid(App.CurrentUserId);
            goal.CreatedUserProfileID = new Guid(App.CurrentUserId);
            goal.Metric = "Smoking";

            goal.StartDateTime = Convert.ToDateTime(m_editDate.Text);
            // Both dates parse the same text, so the target is always exactly 28 days after the
            // start.
            goal.TargetDateTime = Convert.ToDateTime(m_editDate.Text).AddDays(28);

            goal.StartingValue = 0;
            goal.TargetValue = 0;

            //Built in Cigarette goals
            goal.PerDayGoal = false;
            goal.NoTimesAWeek = 0;
            goal.NoOfWeeks = 12;

            // The id from StoreGoal goes back in the result intent so the calling activity can
            // read it under "goalid".
            Guid guid = UserProfileService.StoreGoal(goal);
            Intent data = new Intent();
            data.PutExtra("goalid", guid.ToString());
            SetResult(Result.Ok, data);
            Finish();
        }
    }
}
