/*
 * Collects a current weight, a target weight and a target date for a weight goal, stores the goal
 * through UserProfileService and returns its id to the caller. App.UserMassMode decides in
 * OnCreate whether the stones-and-pounds or the kilograms layout and fields are used, and every
 * later method branches on it the same way. Each field's TextChanged handler clamps or trims its
 * own text, sets a validity flag for that field and calls CheckButtonStatus. CheckButtonStatus
 * enables the create button only when the flags needed by the current mode are set, and the date
 * picker sets its flag the same way. CreateGoal converts both weights to kilograms before storing
 * the goal.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using BelveDex.Droid.AndroidServices;
using BelveDex.Models.JalreLinModels;
using BelveDex.Services;
using BelveDex.UtilityClasses;
using System;
using System.Globalization;

namespace BelveDex.Droid.Activities
{
    [Activity(Label = "NewWeightGoalActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class NewWeightGoalActivity : ProfileMenuActivityBase
    {
        /// <summary>
        /// Shows the chosen target date as a long date string, and CreateGoal parses this text back
        /// into the goal's target date.
        /// </summary>
        private EditText m_editDate;
        /// <summary>
        /// Last date picked in the dialog. Together with m_bDateAlreadySelected, it lets the picker
        /// reopen on that date instead of on today.
        /// </summary>
        private DateTime m_LastSelectedDate;
        private bool m_bDateAlreadySelected = false;
        private Button btnCreate;
        /// <summary>
        /// Validity flags, one per input, are set by the field handlers and OnDateSet and read only
        /// by CheckButtonStatus. Each starts false, so the button stays disabled until the fields
        /// pass their checks.
        /// </summary>
        private bool m_bCurrentSt = false;
        private bool m_bCurrentLbs = false;
        private bool m_bTargetSt = false;
        private bool m_bTargetLbs = false;
        private bool m_bTargetDate = false;
        /// <summary>
        /// Both kilos flags start false: only the second has an initializer, and the first gets the
        /// bool default.
        /// </summary>
        private bool m_bCurrentKilos, m_bTargetKilos = false;
        /// <summary>
        /// The stones and pounds fields are found only in stones mode and the kilos fields only in
        /// kilograms mode, so the other mode's fields stay null. Every use of them sits behind the
        /// same mode test.
        /// </summary>
        private TextView txtTargetStones;
        private TextView txtTargetPounds;
        private TextView txtCurrentStones;
        private TextView txtCurrentPounds;
        private TextView txtTargetKilos;
        private TextView txtCurrentKilos;
        /// <summary>
        /// Picks the layout from the mass mode and then wires only the fields that layout holds.
        /// The create button starts disabled with the light-blue tint until CheckButtonStatus finds
        /// the needed flags set.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            if (App.UserMassMode == MassMode.Stones_And_Pounds)
            {
                SetContentView(Resource.Layout.addweightgoal);
            }
            else
            {
                SetContentView(Resource.Layout.addweightgoalkilos);
            }

            SetUpToolbar();

            btnCreate = (Button)FindViewById(Resource.Id.btnC);
            btnCreate.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(AndroidHelpers.GetBRAVAVELLightBlueBackground());

            btnCreate.Enabled = false;
            m_editDate = FindViewById<EditText>(Resource.Id.txtDate);
            m_editDate.Click += delegate
            {
                // The picker opens on today, or on the last picked date once one has been chosen.
                DateTime dtChooser = DateTime.Today;
                if (m_bDateAlreadySelected)
                {
                    dtChooser = m_LastSelectedDate;
                }

                // DatePickerDialog counts months from 0 while DateTime counts from 1, hence Month
                // - 1. For example, March (3) is passed as 2.
                var picker = new DatePickerDialog(this, OnDateSet, dtChooser.Year, dtChooser.Month - 1, dtChooser.Day);
                // The minimum date is the current instant, so past days can't be picked.
                picker.DatePicker.MinDate = Java.Lang.JavaSystem.CurrentTimeMillis();
                picker.Show();
            };


            if (App.UserMassMode == MassMode.Stones_And_Pounds)
            {
                // Whole stones are kept within 4 to 30. Setting Text inside the handler raises
                // TextChanged again, so a clamp runs a nested pass before this pass continues.
                txtTargetStones = (TextView)FindViewById(Resource.Id.txtTargetStones);

                txtTargetStones.TextChanged += delegate
                {
                    // validate
                    if (txtTargetStones.Text.Length >= 1)
                    {
                        double result = 0.0;
                        // When the text isn't a number, TryParse leaves result at 0, which fails
                        // the range check below.
                        Double.TryParse(txtTargetStones.Text, out result);
                        // Clamping waits for a second character, so a single digit stays as typed.
                        // For example, "1" is left alone with m_bTargetSt false, and "12" then
                        // passes.
                        if (txtTargetStones.Text.Length > 1)
                        {
                            if (result > 30)
                            {
                                txtTargetStones.Text = "30";
                            }
                            else if (result < 4)
                                txtTargetStones.Text = "4";
                        }

                        // The range check reads the text again, as clamping may have changed it.
                        // For example, typing "35" clamps the text to "30", and this pass then
                        // checks 30, as the nested pass for "30" did.
                        Double.TryParse(txtTargetStones.Text, out result);
                        if (txtTargetStones.Text.Length >= 1)
                        {
                            if (result >= 4 && result <= 30)
                            {
                                m_bTargetSt = true;
                            }
                            else
                            {
                                m_bTargetSt = false;
                            }
                        }
                    }
                    else
                    {
                        m_bTargetSt = false;
                    }

                    CheckButtonStatus();
                };

                // Pounds within a stone are kept within 0 to 13, using the same second-character
                // rule, so any single digit 0 to 9 is valid as typed.
                txtTargetPounds = (TextView)FindViewById(Resource.Id.txtTargetPounds);

                txtTargetPounds.TextChanged += delegate
                {

                    // validate
                    if (txtTargetPounds.Text.Length >= 1)
                    {

                        double result = 0.0;
                        Double.TryParse(txtTargetPounds.Text, out result);

                        if (txtTargetPounds.Text.Length > 1)
                        {
                            if (result > 13)
                            {
                                txtTargetPounds.Text = "13";
                            }
                            else if (result < 0)
                                txtTargetPounds.Text = "0";
                        }

                        Double.TryParse(txtTargetPounds.Text, out result);
                        if (txtTargetPounds.Text.Length >= 1)
                        {
                            if (result >= 0 && result <= 13)
                            {
                                m_bTargetLbs = true;
                            }
                            else
                            {
                                m_bTargetLbs = false;
                            }
                        }
                        else
                        {
                            m_bTargetLbs = false;
                        }
                    }
                    else
                    {
                        m_bTargetLbs = false;
                    }

                    CheckButtonStatus();
                };

                // Current stones follow the same 4 to 30 rule as the target stones and set
                // m_bCurrentSt.
                txtCurrentStones = (TextView)FindViewById(Resource.Id.txtCurrentStones);

                txtCurrentStones.TextChanged += delegate
                {
                    // validate
                    if (txtCurrentStones.Text.Length >= 1)
                    {
                       
                        double result = 0.0;
                        Double.TryParse(txtCurrentStones.Text, out result);

                        if (txtCurrentStones.Text.Length > 1)
                        {
                            if (result > 30)
                            {
                                txtCurrentStones.Text = "30";
                            }
                            else if (result < 4)
                                txtCurrentStones.Text = "4";
                        }

                        Double.TryParse(txtCurrentStones.Text, out result);
                        if (txtCurrentStones.Text.Length >= 1)
                        {
                            if (result >= 4 && result <= 30)
                            {
                                m_bCurrentSt = true;
                            }
                            else
                            {
                                m_bCurrentSt = false;
                            }

                        }
                        else
                        {
                            m_bCurrentSt = false;
                        }
                    }
                    else
                    {
                        m_bCurrentSt = false;
                    }

                    CheckButtonStatus();
                };

                // Current pounds follow the same 0 to 13 rule as the target pounds and set
                // m_bCurrentLbs.
                txtCurrentPounds = (TextView)FindViewById(Resource.Id.txtCurrentPounds);

                txtCurrentPounds.TextChanged += delegate
                {
                    // validate
                    if (txtCurrentPounds.Text.Length >= 1)
                    {
                        
                        double result = 0.0;
                        Double.TryParse(txtCurrentPounds.Text, out result);

                        if (txtCurrentPounds.Text.Length > 1)
                        {
                            if (result > 13)
                            {
                                txtCurrentPounds.Text = "13";
                            }
                            else if (result < 0)
                                txtCurrentPounds.Text = "0";
                        }

                        Double.TryParse(txtCurrentPounds.Text, out result);
                        if (txtCurrentPounds.Text.Length >= 1)
                        {
                            if (result >= 0 && result <= 13)
                            {
                                m_bCurrentLbs = true;
                            }
                            else
                            {
                                m_bCurrentLbs = false;
                            }
                        }
                        else
                        {
                            m_bCurrentLbs = false;
                        }
                    }
                    else
                    {
                        m_bCurrentLbs = false;
                    }

                    CheckButtonStatus();
                };


            }
            else
            {
                // Target kilograms are trimmed to at most one point and one decimal place and
                // capped at 508.
                txtTargetKilos = (TextView)FindViewById(Resource.Id.txt_targetKilos);

                txtTargetKilos.TextChanged += delegate
                {
                    // validate
                    if (txtTargetKilos.Text.Length >= 1)
                    {
                        double result = 0.0;
                        // The number keyboard types a point whatever the phone's language, so the
                        // kilos are read with the invariant culture.
                        Double.TryParse(txtTargetKilos.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out result);

                        // Splitting on '.' gives one more piece than there are points. If a second
                        // point appears, the last character is removed, so typing "70.5." leaves
                        // "70.5".
                        if((txtTargetKilos.Text.Split('.').Length -1) > 1)
                        {
                            txtTargetKilos.Text = txtTargetKilos.Text.Substring(0, txtTargetKilos.Text.Length - 1);
                        }

                        if (txtTargetKilos.Text.Length > 1)
                        {                            
                            var dotIndex = txtTargetKilos.Text.IndexOf('.');
                            // Length - dotIndex counts the point plus the digits after it, so more
                            // than 2 means a second decimal was typed. For example, "70.55" has
                            // dotIndex 2 and length 5, 5 - 2 = 3, so the text becomes "70.5".
                            if(dotIndex >=0 && (txtTargetKilos.Text.Length - dotIndex) > 2)
                            {
                                txtTargetKilos.Text = txtTargetKilos.Text.Substring(0, txtTargetKilos.Text.Length - 1);
                            }

                            // result was parsed before the trims above, so an over-limit value
                            // such as "600" is replaced by "508.0".
                            if (result > 508)
                            {
                                txtTargetKilos.Text = "508.0";
                            }
                        }

                        // Kilograms are valid from 25 to 508. As in the stones fields, the text is
                        // read again after any trimming or clamping in this pass.
                        Double.TryParse(txtTargetKilos.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out result);
                        if (txtTargetKilos.Text.Length >= 1)
                        {
                            if (result >= 25 && result <= 508)
                            {
                                m_bTargetKilos = true;
                            }
                            else
                            {
                                m_bTargetKilos = false;
                            }
                        }
                    }
                    else
                    {
                        m_bTargetKilos = false;
                    }

                    CheckButtonStatus();
                };

                // Current kilograms follow the same trimming, the same cap and the same 25 to 508
                // range, and set m_bCurrentKilos.
                txtCurrentKilos = (TextView)FindViewById(Resource.Id.txt_currentKilos);

                txtCurrentKilos.TextChanged += delegate
                {
                    // validate
                    if (txtCurrentKilos.Text.Length >= 1)
                    {

                        double result = 0.0;
                        Double.TryParse(txtCurrentKilos.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out result);

                        if ((txtCurrentKilos.Text.Split('.').Length - 1) > 1)
                        {
                            txtCurrentKilos.Text = txtCurrentKilos.Text.Substring(0, txtCurrentKilos.Text.Length - 1);
                        }

                        if (txtCurrentKilos.Text.Length > 1)
                        {
                            
                            var dotIndex = txtCurrentKilos.Text.IndexOf('.');
                            if (dotIndex >= 0 && ( (txtCurrentKilos.Text.Length - dotIndex) > 2))
                            {
                                txtCurrentKilos.Text = txtCurrentKilos.Text.Substring(0, txtCurrentKilos.Text.Length - 1);
                            }

                            if (result > 508)
                            {
                                txtCurrentKilos.Text = "508.0";
                            }
                        }

                        Double.TryParse(txtCurrentKilos.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out result);
                        if (txtCurrentKilos.Text.Length >= 1)
                        {
                            if (result <= 508 && result >= 25)
                            {
                                m_bCurrentKilos = true;
                            }
                            else
                            {
                                m_bCurrentKilos = false;
                            }
                        }
                        else
                        {
                            m_bCurrentKilos = false;
                        }
                    }
                    else
                    {
                        m_bCurrentKilos = false;
                    }

                    CheckButtonStatus();
                };
            }
            // App.LatestWeight is appended to the label's text, or " N/A" when it is null or
            // empty. The null check skips this when the layout has no such view.
            TextView lblWeight = (TextView)FindViewById(Resource.Id.lblWeight);

            if (lblWeight != null)
            {
                if (App.LatestWeight != null && App.LatestWeight.Length > 0)
                    lblWeight.Text += " " + App.LatestWeight;
                else
                    lblWeight.Text += " N/A";
            }

        }// oncreate

        /// <summary>
        /// Recomputes the button state from the flags after each field change, each date pick and
        /// each resume. Stones mode needs all four weight flags and the date flag. Kilograms mode
        /// tests only the two kilos flags, so there the date is checked only by CreateGoal's
        /// empty-field test.
        /// </summary>
        private void CheckButtonStatus()
        {
            if (App.UserMassMode == MassMode.Stones_And_Pounds)
            {
                if (m_bTargetSt && m_bTargetLbs && m_bCurrentSt && m_bCurrentLbs && m_bTargetDate)
                {
                    // Enabled gets the text-blue tint and disabled gets the light-blue tint, so
                    // the colour always matches the Enabled state.
                    btnCreate.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(AndroidHelpers.GetBRAVAVELTextBlue());
                    btnCreate.Enabled = true;
                }
                else
                {
                    btnCreate.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(AndroidHelpers.GetBRAVAVELLightBlueBackground());
                    btnCreate.Enabled = false;
                }
            }
            else
            {
                if (m_bTargetKilos && m_bCurrentKilos)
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
        }

        /// <summary>
        /// Stores the picked date for the next opening of the picker, shows it as a long date
        /// string and marks the date as valid.
        /// </summary>
        void OnDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            m_LastSelectedDate = e.Date;
            m_bDateAlreadySelected = true;
            m_editDate.Text = e.Date.ToLongDateString();
            m_bTargetDate = true;

            CheckButtonStatus();
        }

        protected override void OnResume()
        {
            base.OnResume();
            // The button follows the field flags on every resume.
            CheckButtonStatus();
        }

        /// <summary>
        /// Export makes the method callable from Java under the name CreateGoal; it receives the
        /// clicked View.
        /// </summary>
        [Java.Interop.Export("CreateGoal")]
        public void CreateGoal(View v)
        {
            // The button is disabled first so that further taps are ignored while the goal is
            // built and stored. It is re-enabled only on the empty-field path.
            btnCreate.Enabled = false;
            // Only the fields of the current mode are tested, so the null fields of the other mode
            // are never read.
            if ((App.UserMassMode == MassMode.Stones_And_Pounds) && (txtCurrentStones.Text == "" || txtCurrentPounds.Text == "" || txtTargetStones.Text == "" || txtTargetPounds.Text == "" || m_editDate.Text == "")
                || App.UserMassMode == MassMode.Kilograms && (txtCurrentKilos.Text == "" || txtTargetKilos.Text == "" || m_editDate.Text == "") )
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

                // The button is re-enabled here as well as in the OK handler, because Show returns
                // without waiting for the dialog to close.
                btnCreate.Enabled = true;
                return;

            }

            // Both weights are stored in kilograms. StartDateTime is now, and TargetDateTime is
            // parsed back from the long date string that OnDateSet wrote. NoTimesAWeek and
            // NoOfWeeks are 0 for a weight goal.
            GoalLite goal = new GoalLite
            {
                UserProfileId = new System.Guid(App.CurrentUserId),
                CreatedUserProfileID = new System.Guid(App.CurrentUserId),
                Metric = "Weight",
                StartDateTime = System.DateTime.Now,
                TargetDateTime = System.Convert.ToDateTime(m_editDate.Text),
                StartingValue = GetCurrentKilos(),
                TargetValue = GetTargetKilos(),
                PerDayGoal = false,
                NoTimesAWeek = 0,
                NoOfWeeks = 0
            };

            // StoreGoal returns the stored goal's id, which goes back to the calling activity in
            // the "goalid" extra with Result.Ok before the activity closes.
            Guid storedGoalId = UserProfileService.StoreGoal(goal);

            // pass back the goal id
            Intent intent = new Intent();
            intent.PutExtra("goalid", storedGoalId.ToString());
            SetResult(Result.Ok, intent);
            Finish();            

        }

        /// <summary>
        /// In stones mode the weight becomes total pounds, stone * 14 + pounds, before
        /// App.GetKilosFromPounds. For example, 12 st 6 lb gives 168 + 6 = 174 pounds. Kilograms
        /// are parsed with the invariant culture to match the field handlers.
        /// </summary>
        private decimal GetCurrentKilos()
        {
            if (App.UserMassMode == MassMode.Stones_And_Pounds)
            {
                short stone = System.Convert.ToInt16(txtCurrentStones.Text);
                int pounds = (System.Convert.ToInt16(txtCurrentPounds.Text));
                return App.GetKilosFromPounds(((stone * 14) + pounds));
            }
            else
            {
                return System.Convert.ToDecimal(txtCurrentKilos.Text, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Does the same conversion for the target fields. For example, 11 st 0 lb gives 154
        /// pounds.
        /// </summary>
        private decimal GetTargetKilos()
        {
            if (App.UserMassMode == MassMode.Stones_And_Pounds)
            {
                short stone = System.Convert.ToInt16(txtTargetStones.Text);
                int pounds = (System.Convert.ToInt16(txtTargetPounds.Text));
                return App.GetKilosFromPounds(((stone * 14) + pounds));
            }
            else
            {
                return System.Convert.ToDecimal(txtTargetKilos.Text, CultureInfo.InvariantCulture);
            }
        }

    }// class

}// namespace
