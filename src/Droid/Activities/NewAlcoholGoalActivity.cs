/*
 * Runs the screen for setting up an alcohol goal: the user enters current and desired weekly units
 * and picks a period of 1 to 15 weeks. Each unit field is clamped to 0–50 as it is typed and
 * tracked by a flag, and Create is enabled only while both flags show a parsed number. CreateGoal
 * checks the fields again, requires the target to be below the current value, builds a GoalLite
 * and stores it through UserProfileService. It then returns the new id as the "goalid" extra with
 * an OK result and finishes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using BelveDex.Models;
using BelveDex.Models.JalreLinModels;
using BelveDex.Services;
using Java.Interop;
using OxyPlot.Xamarin.Android;
using Color = Android.Graphics.Color;

namespace BelveDex.Droid.Activities
{
	[Activity(Label = "NewAlcoholGoalActivity",ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class NewAlcoholGoalActivity : ProfileMenuActivityBase
    {
	    /// <summary>
	    /// Offers the week counts "1" to "15"; CreateGoal parses the selected string as the number
	    /// of weeks.
	    /// </summary>
	    Spinner spinnerHMW;

	    TextView txtCurrent, txtTarget;
	    Button btnCreate;

	    /// <summary>
	    /// Set by the TextChanged handlers when the field parses as a number. Both must be true
	    /// before CheckButtonStatus enables Create.
	    /// </summary>
	    bool m_bCurrentUnitsPerWeek = false;
	    bool m_bDesiredUnitsPerWeek = false;

        protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

            // Create stays disabled until both unit fields hold a number. CheckButtonStatus is the
            // only place that turns it on while editing.
            SetContentView(Resource.Layout.activity_AlcoholGoalSetup);
            SetUpToolbar();

            btnCreate = FindViewById<Button>(Resource.Id.btnCreate);
            // The light-blue tint is the same one CheckButtonStatus uses for the disabled state.
            btnCreate.BackgroundTintList = ColorStateList.ValueOf(Droid.AndroidServices.AndroidHelpers.GetBRAVAVELLightBlueBackground());
            btnCreate.Enabled = false;
            
			List<string> weeks = new List<string>();
			weeks.Add("1");
			weeks.Add("2");
			weeks.Add("3");
			weeks.Add("4");
			weeks.Add("5");
			weeks.Add("6");
			weeks.Add("7");
			weeks.Add("8");
			weeks.Add("9");
			weeks.Add("10");
			weeks.Add("11");
			weeks.Add("12");
			weeks.Add("13");
			weeks.Add("14");
			weeks.Add("15");

			// The same row layout is used for the closed spinner and for its dropdown list.
			ArrayAdapter<string> adapterWeeks = new ArrayAdapter<string>(this, Resource.Layout.dropdown_row, weeks);
			adapterWeeks.SetDropDownViewResource(Resource.Layout.dropdown_row);

			spinnerHMW = FindViewById<Spinner>(Resource.Id.spinnerTimePeriod);
			spinnerHMW.Adapter = adapterWeeks;

			txtCurrent = FindViewById<TextView>(Resource.Id.txtCurGoal);
			txtTarget = FindViewById<TextView>(Resource.Id.txtTargetGoal);

            // Runs on every edit, including the rewrite to "50" or "0" below. That second pass
            // parses a value in range, so it does not loop.
            txtCurrent.TextChanged += (sender, e) =>
            {
                if (txtCurrent.Text.Length >= 1)
                {
	                double dResult = 0;
	                // Non-numeric text leaves dResult at 0, so nothing is clamped and the flag
	                // becomes false.
	                bool blnNumber = double.TryParse(txtCurrent.Text, out dResult);

                    // For example, 75 is rewritten to "50" and -3 to "0".
                    if (dResult > 50)
	                    txtCurrent.Text = "50";
                    else if (dResult < 0)
	                    txtCurrent.Text = "0";

                    // The flag means "a number", so CreateGoal's Convert.ToDecimal can read it.
                    m_bCurrentUnitsPerWeek = blnNumber;
                }
                else
                    m_bCurrentUnitsPerWeek = false;

                // Called after every change, so clearing either field disables Create again.
                CheckButtonStatus();
            };

            // Same clamping and flag logic as the current-units handler, applied to the desired
            // value.
            txtTarget.TextChanged += (sender, e) =>
            {
                if (txtTarget.Text.Length >= 1)
                {
	                double dValue = 0;
	                bool blnNumber = double.TryParse(txtTarget.Text, out dValue);

                    if (dValue > 50)
	                    txtTarget.Text = "50";
                    else if (dValue < 0)
						txtTarget.Text = "0";

                    m_bDesiredUnitsPerWeek = blnNumber;
                }
                else
                    m_bDesiredUnitsPerWeek = false;

                CheckButtonStatus();
            };

            btnCreate.Enabled = false;
            btnCreate.BackgroundTintList = ColorStateList.ValueOf(Droid.AndroidServices.AndroidHelpers.GetBRAVAVELLightBlueBackground());
        }

        /// <summary>
        /// Export exposes the method to Java under this name, so a layout's onClick attribute can
        /// call it.
        /// </summary>
        [Export("UnitExplanation")]
        public void UnitExplanation(View v)
        {
            // Opens the unit explanation screen with request code 1.
            StartActivityForResult(new Intent(this, typeof(AlcoholUnitExplanation)), 1);
        }

        /// <summary>
        /// Sets the enabled state and the tint together, so the button's look matches whether it
        /// can be pressed.
        /// </summary>
        private void CheckButtonStatus()
        {
            if (m_bCurrentUnitsPerWeek && m_bDesiredUnitsPerWeek)
            {
                btnCreate.BackgroundTintList = ColorStateList.ValueOf(Droid.AndroidServices.AndroidHelpers.GetBRAVAVELTextBlue());
                btnCreate.Enabled = true;
            }
            else
            {
                btnCreate.BackgroundTintList = ColorStateList.ValueOf(Droid.AndroidServices.AndroidHelpers.GetBRAVAVELLightBlueBackground());
                btnCreate.Enabled = false;
            }
        }

		protected override void OnResume()
        {
            base.OnResume();
        }
        
        /// <summary>
        /// Exported under this name so the layout's onClick can reach it.
        /// </summary>
        [Export("CreateGoal")]
		public void CreateGoal(View v)
		{
            // Disabled first so repeated taps cannot store the goal twice. Each failed check turns
            // the button back on before returning.
            btnCreate.Enabled = false;

			// Checks only for empty text; the numeric checks happened earlier, in the TextChanged
			// handlers.
			if (txtCurrent.Text == "" || txtTarget.Text == "")
            {
				var alert = new Android.App.AlertDialog.Builder(this);
				alert.SetCancelable(false);

				alert.SetMessage("Please ensure all fields are filled in, and try again.");
				alert.SetTitle("Create goal");

				// The dialog is not cancelable, so OK is the only way to dismiss it.
				alert.SetPositiveButton("OK", (senderAlert, args) =>
                {
                    btnCreate.Enabled = true;
				});

				RunOnUiThread(() => 
				{
					alert.Show();
				});

                btnCreate.Enabled = true;
				return;
			}

			decimal dCurrent = Convert.ToDecimal(txtCurrent.Text);

			// The goal must be a reduction. A current value of 20 with a target of 20 or more is
			// rejected, while a target of 14 passes.
			if(Convert.ToDecimal(txtTarget.Text) >= dCurrent)
			{
				var alert = new Android.App.AlertDialog.Builder(this);
				alert.SetCancelable(false);

				alert.SetMessage("Please ensure that your desired units are less than your current units.");
				alert.SetTitle("Create goal");

				alert.SetPositiveButton("OK", (senderAlert, args) =>
				{
                    btnCreate.Enabled = true;
				});

				RunOnUiThread(() =>
				{
					alert.Show();
				});

                btnCreate.Enabled = true;
				return;
			}

			// Spinner items are the strings "1" to "15", so this parses to the week count.
			string strTimePeriod = spinnerHMW.SelectedItem.ToString();
			GoalLite goal = new GoalLite();

			// App.CurrentUserId must be a Guid-formatted string, or the Guid constructor throws.
			// The same user is recorded as both owner and creator.
			goal.UserProfileId = new Guid(App.CurrentUserId);
			goal.CreatedUserProfileID = new Guid(App.CurrentUserId);
			goal.Metric = "Alcohol";
			goal.StartDateTime = DateTime.Now;
			// Weeks times seven days: choosing "4" sets the target 28 days from now and NoOfWeeks
			// to 4.
			goal.TargetDateTime = DateTime.Now.AddDays(Convert.ToInt16(strTimePeriod) * 7);
			goal.StartingValue = Convert.ToDecimal(txtCurrent.Text);
			goal.TargetValue = Convert.ToDecimal(txtTarget.Text);
			// Fixed for alcohol goals: not a per-day goal and no times-a-week count.
			goal.PerDayGoal = false;
			goal.NoTimesAWeek = 0;
			goal.NoOfWeeks = Convert.ToInt16(strTimePeriod);

			// The id returned here is the one the calling activity receives.
			Guid guidGoalId = UserProfileService.StoreGoal(goal);

            Intent actResult = new Intent();
            actResult.PutExtra("goalid", guidGoalId.ToString());
            SetResult(Result.Ok, actResult);
            
            // Closes the screen after SetResult, so the caller sees the OK result together with
            // the goal id.
            Finish();
		}
	}
}
