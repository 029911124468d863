/*
 * Lets the user enter a new body weight, in stones and pounds or in kilograms depending on
 * App.UserMassMode, and stores it through UserProfileService. OnCreate picks the layout for that
 * mode, binds only the edit fields for that mode and attaches handlers that keep the typed text
 * within range. AddWeight is bound by name to the layout's save button. It reads the same fields
 * and saves the value, and on success it updates App.LatestWeight and closes the screen.
 */
using System;
using System.Globalization;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Text;
using BelveDex.Services;
using BelveDex.UtilityClasses;

namespace BelveDex.Droid.Activities
{
    [Activity(Label = "CoreAddWeightActivity",  ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class CoreAddWeightActivity : ProfileMenuActivityBase
    {
        /// <summary>
        /// Only the fields for the current mass mode are found; the others stay null, so every
        /// later use must check the same mode first.
        /// </summary>
        TextView EditStones;
        TextView EditPounds;
        TextView EditKilos;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            FinishActivity(9000);

            if (App.UserMassMode == MassMode.Stones_And_Pounds)
            {
                SetContentView(Resource.Layout.CoreAddWeightLayout);
            }
            else
            {
                SetContentView(Resource.Layout.CoreAddWeightLayoutKilos);
            }
               
            SetUpToolbar();

            if(App.UserMassMode == MassMode.Stones_And_Pounds)
            {
                EditStones = FindViewById<TextView>(Resource.Id.StonesTextEdit);
                EditPounds = FindViewById<TextView>(Resource.Id.PoundsTextEdit);

                // Clamps stones to 3–30 once two characters are typed, so a single digit is left
                // alone; for example "35" becomes "30" and "02" becomes "3". Setting Text raises
                // TextChanged again, but the new text is in range, so it stops there.
                EditStones.TextChanged += (_, e) =>
                {
                    if (EditStones.Text.Length >= 1)
                    {
                        int iValue = 0;
                        int.TryParse(EditStones.Text.ToString(), out iValue);

                        if (EditStones.Text.Length > 1)
                        {
                            if (iValue > 30)
                            {
                                EditStones.Text = "30";
                            }
                            else if (iValue < 3)
                                EditStones.Text = "3";
                        }
                    }
                };


                EditPounds.TextChanged += (_, e) =>
                {
                    if (EditPounds.Text.Length >= 1)
                    {
                        int iValue = 0;
                        int.TryParse(EditPounds.Text.ToString(), out iValue);
                        // Pounds have only an upper bound: "14" becomes "13", while 0 is allowed.
                        if (iValue > 13)
                        {
                            EditPounds.Text = "13";
                        }
                    }
                };
            }
            else
            {
                EditKilos = FindViewById<TextView>(Resource.Id.KilosTextEdit);

                EditKilos.TextChanged += (_, e) =>
                {
                    if (EditKilos.Text.Length >= 1)
                    {
                        double dValue = 0;
                        // The number keyboard types a point whatever the phone's language, so the
                        // kilos are read with the invariant culture, as in AddWeight.
                        double.TryParse(EditKilos.Text.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out dValue);

                        // A second point removes the last typed character, so "72.5." goes back to
                        // "72.5".
                        if (EditKilos.Text.Split('.').Length - 1 > 1)
                        {
                            EditKilos.Text = EditKilos.Text.Substring(0, EditKilos.Text.Length - 1);
                        }
                        if (EditKilos.Text.Length > 1)
                        {
                            //only allow single digit after decimal point
                            int iPos = EditKilos.Text.IndexOf('.');
                            if(iPos >= 0)
                            {
                                // Example: "72.55" has its point at index 2 and length 5, and 5 −
                                // 2 = 3 > 2, so it is cut back to "72.5".
                                if (EditKilos.Text.Length - iPos > 2)
                                {
                                    EditKilos.Text = EditKilos.Text.Substring(0, EditKilos.Text.Length - 1);
                                }
                            }

                            // dValue was parsed before the trims above; anything over 508 is
                            // replaced with "508.0".
                            if (dValue > 508)
                            {
                                EditKilos.Text = "508.0";
                            }
                        }
                    }
                };
            }

            TextView txtCurrentWeight = FindViewById<TextView>(Resource.Id.CurrentWeightText);

            if (txtCurrentWeight != null)
            {
                if (App.LatestWeight != null && App.LatestWeight.Length > 0)
                {
                    // The label keeps its layout text and has the latest weight or "N/A" appended
                    // to it.
                    txtCurrentWeight.Text = txtCurrentWeight.Text + " " + App.LatestWeight;
                }
                else
                {
                    txtCurrentWeight.Text = txtCurrentWeight.Text + " N/A";
                }
            }

        }


        [Java.Interop.Export("CancelAddWeight")]
        public void CancelAddWeight(View v)
        {
            Finish();
        }

        /// <summary>
        /// The Export name ties this method to the layout's onClick, so that string must stay
        /// matched to the layout.
        /// </summary>
        [Java.Interop.Export("SaveAddWeight")]
        public void AddWeight(View v)
        {
            int iStones = 0;
            int iPounds = 0;
            double dKilos = 0;
            if (App.UserMassMode == MassMode.Stones_And_Pounds)
            {
                int.TryParse(EditStones.Text.ToString(), out iStones);
                int.TryParse(EditPounds.Text.ToString(), out iPounds);
            }
            else
            {
                double.TryParse(EditKilos.Text.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out dKilos);
            }

            
            
            // In kilos mode iStones stays 0, so this branch is skipped and the kilos branch runs;
            // in stones mode a blank or zero stones value saves nothing.
            if(iStones > 0 && iPounds >= 0)
            {
                //Send to server
                if(UserProfileService.StoreLatestWeight(iStones, iPounds))
                {
                    // Example: 11 stones and 4 pounds give "11st 4lbs".
                    App.LatestWeight = iStones.ToString() + "st " + iPounds.ToString() + "lbs";
                    Finish();
                }
                
            }
            else if(dKilos > 0)
            {
                if(UserProfileService.StoreLatestWeight_Kilos(dKilos))
                {
                    App.LatestWeight = dKilos.ToString() + "Kg";
                    Finish();
                }
            }
        }

    }
}
