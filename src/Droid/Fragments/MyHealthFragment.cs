/*
 * Builds the health dashboard from values already held on App. OnCreateView picks the full layout
 * or a no-questionnaire layout, depending on App._QuestionnaireCode. OnViewCreated then copies the
 * cardio row height onto the other rows and calls UpdateEverything. UpdateEverything sets the
 * wearable indicator, the greeting and the daily activity tiles, then awaits the mass-mode lookup
 * before filling the weight, body fat and blood pressure tiles and the eight risk dials. Most
 * lookups are null-checked, so the same methods run on either layout.
 */
using System;
using System.Net.Http;
using Android.Net;
using Android.App;
using Android.Content;
using Android.Runtime;
using AndroidX.Fragment.App;
using Fragment = AndroidX.Fragment.App.Fragment;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Content.PM;
using BelveDex.Models;

namespace BelveDex.Droid.Fragments
{
    public class MyHealthFragment : Fragment
    {
        /// <summary>
        /// Chooses which family of gauge drawables UpdateDials uses: GR the gauge_r_ set, GOR
        /// gauge_or_, OGOR gauge_og_ and GLGOR gauge_glgor_. Each family has one image for each
        /// multiple of ten from 0 to 100.
        /// </summary>
        private enum eChartType
        {
            GR,
            GOR,
            GLGOR,
            OGOR,
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        /// <summary>
        /// Returns a fragment with an empty arguments bundle; no member of this class reads it.
        /// </summary>
        public static MyHealthFragment NewInstance()
        {
            return new MyHealthFragment { Arguments = new Bundle() };
        }

        /// <summary>
        /// Runs the store-review check every time the fragment comes back to the front, not only on
        /// first display.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();

            Common.CheckForStoreReview();
        }

        /// <summary>
        /// Being async void, it cannot be awaited, and callers do not see its exceptions. The
        /// synchronous updates run first, so the greeting and activity tiles are filled at once.
        /// The dials are set only after UpdateCoreMetrics has finished its await, and not at all if
        /// that call throws.
        /// </summary>
        public async void UpdateEverything(View view)
        {
            UpdateImages(view);
            UpdateName(view);
            UpdateWearableValues(view);
            await UpdateCoreMetrics(view);

            // These names must match the case labels in UpdateDials exactly. Any other string
            // falls to the default case and leaves the dial image unchanged.
            UpdateDials("ChartCardio", App.CardiovascularPercent, view);
            UpdateDials("ChartDiabetes", App.DiabetesPercent, view);
            UpdateDials("ChartSleep", App.SleepPercent, view);
            UpdateDials("ChartMental", App.MentalPercent, view);
            UpdateDials("ChartAlcohol", App.AlcoholPercent, view);
            UpdateDials("ChartSmoking", App.SmokingPercent, view);
            UpdateDials("ChartBMI", App.BMIPercent, view);
            UpdateDials("ChartActivity", App.ActivityPercent, view);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            View view;

            // Only the exact string "NONE" selects the no-questionnaire layout; any other value,
            // null included, gets the full dashboard.
            if (App._QuestionnaireCode != "NONE")
            {
                view = inflater.Inflate(Resource.Layout.my_health_fragment, null);
            }
            else
            {
                // Both layouts go through the same later code, so every lookup after this must
                // cope with views this layout may not contain.
                view = inflater.Inflate(Resource.Layout.my_health_no_questionnaire_fragment, null);
            }

            return view;
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            // The cardio row's current height becomes the minimum height of the other rows. When
            // the layout has no cardio row, nothing is resized and the rows keep the heights the
            // layout gives them.
            int nDefaultHeight = 0;
            LinearLayout llCardio = view.FindViewById<LinearLayout>(Resource.Id.llCardio);
            if (llCardio != null)
            {
                nDefaultHeight = llCardio.Height;
                UpdateHeights(nDefaultHeight, view);
            }

            // Runs after the resize and on every view creation, so values on App are read again
            // each time the view is rebuilt.
            UpdateEverything(view);
        }

        /// <summary>
        /// Applies one minimum height to nine rows: the six risk rows and the three cardio detail
        /// rows. The cardio row is among the six, so it keeps at least its own height. Each missing
        /// row is skipped, and a minimum height never shrinks a row whose content is taller.
        /// </summary>
        public void UpdateHeights(int nDefaultHeight, View view)
        {
            LinearLayout llMental = view.FindViewById<LinearLayout>(Resource.Id.llMental);
            LinearLayout llCardio = view.FindViewById<LinearLayout>(Resource.Id.llCardio);
            LinearLayout llDiabetes = view.FindViewById<LinearLayout>(Resource.Id.llDiabetes);
            LinearLayout llSleep = view.FindViewById<LinearLayout>(Resource.Id.llSleep);
            LinearLayout llAlcohol = view.FindViewById<LinearLayout>(Resource.Id.llAlcohol);
            LinearLayout llSmoking = view.FindViewById<LinearLayout>(Resource.Id.llSmoking);

            if (llMental != null)
            {
                llMental.SetMinimumHeight(nDefaultHeight);
            }
            if (llCardio != null)
            {
                llCardio.SetMinimumHeight(nDefaultHeight);
            }
            if (llDiabetes != null)
            {
                llDiabetes.SetMinimumHeight(nDefaultHeight);
            }
            if (llSleep != null)
            {
                llSleep.SetMinimumHeight(nDefaultHeight);
            }
            if (llAlcohol != null)
            {
                llAlcohol.SetMinimumHeight(nDefaultHeight);
            }
            if (llSmoking != null)
            {
                llSmoking.SetMinimumHeight(nDefaultHeight);
            }

            // The three cardio detail rows get the same minimum height as the risk rows above.
            LinearLayout llcardiostep = view.FindViewById<LinearLayout>(Resource.Id.llcardiostep);
            LinearLayout llcardiobodyfat = view.FindViewById<LinearLayout>(Resource.Id.llcardiobodyfat);
            LinearLayout llcardiobp = view.FindViewById<LinearLayout>(Resource.Id.llcardiobp);

            if (llcardiostep != null)
            {
                llcardiostep.SetMinimumHeight(nDefaultHeight);
            }
            if (llcardiobodyfat != null)
            {
                llcardiobodyfat.SetMinimumHeight(nDefaultHeight);
            }
            if (llcardiobp != null)
            {
                llcardiobp.SetMinimumHeight(nDefaultHeight);
            }
        }

        /// <summary>
        /// Maps a percentage to one of the eleven gauge images of the dial's family. A value of -1
        /// is not rounded and ends on gauge_unknown, as does any rounded value that is not a
        /// multiple of ten from 0 to 100.
        /// </summary>
        public void UpdateDials(string type, int percent, View v)
        {
            ImageView img = null;
            // Set only by the default case, where img also stays null, so an unknown name leaves
            // the image untouched.
            bool bUnknown = false;

            int nPercent = percent;
            if (nPercent > -1)
            {   // Round To Nearest 10
                // Math.Round sends halves to the even number. So 34 gives 3.4 and then 30, 35
                // gives 3.5 and then 40, but 25 gives 2.5 and then 20. For 105, 10.5 rounds to 10
                // and shows the 100 gauge; 106 gives 110 and shows gauge_unknown. Values below -1,
                // such as -5, skip rounding and also end on gauge_unknown.
                nPercent = (int)Math.Round((double)percent / 10) * 10;
            }

            // Starts as GR, and each known case sets its own family, so this starting value only
            // remains when the name is unknown.
            eChartType chartType = eChartType.GR;

            // Cardio, diabetes, mental and alcohol use the GR family, sleep and smoking use GOR,
            // BMI uses OGOR and activity uses GLGOR.
            switch (type)
            {
                case "ChartCardio":
                    img = v.FindViewById<ImageView>(Resource.Id.imgcChartCardio);
                    chartType = eChartType.GR;
                    break;
                case "ChartDiabetes":
                    img = v.FindViewById<ImageView>(Resource.Id.imgcChartDiabetes);
                    chartType = eChartType.GR;
                    break;
                case "ChartSleep":
                    img = v.FindViewById<ImageView>(Resource.Id.imgcChartSleep);
                    chartType = eChartType.GOR;
                    break;
                case "ChartMental":
                    img = v.FindViewById<ImageView>(Resource.Id.imgcChartMental);
                    chartType = eChartType.GR;
                    break;
                case "ChartAlcohol":
                    img = v.FindViewById<ImageView>(Resource.Id.imgcChartAlcohol);
                    chartType = eChartType.GR;
                    break;
                case "ChartSmoking":
                    img = v.FindViewById<ImageView>(Resource.Id.imgcChartSmoking);
                    chartType = eChartType.GOR;
                    break;
                case "ChartBMI":
                    img = v.FindViewById<ImageView>(Resource.Id.imgcChartBMI);
                    chartType = eChartType.OGOR;
                    break;
                case "ChartActivity":
                    img = v.FindViewById<ImageView>(Resource.Id.imgcChartActivity);
                    chartType = eChartType.GLGOR;
                    break;
                default:
                    bUnknown = true;
                    break;
            }

            // img is null for an unknown name, or when the current layout has no ImageView with
            // that id.
            if (img != null)
            {
                if (bUnknown == false)
                {
                    // Each branch is the same ladder over 0, 10, ..., 100 pointing at its own
                    // family. A new enum value also needs a new branch here, or its dial keeps
                    // whatever image it had before.
                    if (chartType == eChartType.GR)
                    {
                        if (nPercent == 0)
                        {
                            img.SetImageResource(Resource.Drawable.gauge_r_0);
                        }
                        else if (nPercent == 10)
                        {
                            img.SetImageResource(Resource.Drawable.gauge_r_10);
                        }
                        else if (nPercent == 20)
                        {
                            img.SetImageResource(Resource.Drawable.gauge_r_20);
                        }
                        else if (nPercent == 30)
                        {
                            img.SetImageResource(Resource.Drawable.gauge_r_30);
                        }
                        else if (nPercent == 40)
                        {
                            img.SetImageResource(Resource.Drawable.gauge_r_40);
                        }
                        else if (nPercent == 50)
                        {
                            img.SetImageResource(Resource.Drawable.gauge_r_50);
                        }
                        else if (nPercent == 60)
                        {
                            img.SetImageResource(Resource.Drawable.gauge_r_60);
                        }
                        else if (nPercent == 70)
                        {
                            img.SetImageResource(Resource.Drawable.gauge_r_70);
                        }
                        else if (nPercent == 80)
                        {
                            img.SetImageResource(Resource.Drawable.gauge_r_80);
                        }
                        else if (nPercent == 90)
                        {
                            img.SetImageResource(Resource.Drawable.gauge_r_90);
                        }
                        else if (nPercent == 100)
                        {
                            img.SetImageResource(Resource.Drawable.gauge_r_100);
                        }
                        else    // If Unknown
                        {
                            // Also reached for -1, for rounded values above 100 and for anything
                            // below 0.
                            img.SetImageResource(Resource.Drawable.gauge_unknown);
                        }
                    }
                    else if (chartType == eChartType.GOR)
                    {
                        if (nPercent == 0)
                        {
                            img.SetImageResource(Resource.Drawable.gauge_or_0);
                        }
                        else if (nPercent == 10)
                        {
                            img.SetImageResource(Resource.Drawable.gauge_or_10);
                        }
                        else if (nPercent == 20)
                        {
                            img.SetImageResource(Resource.Drawable.gauge_or_20);
                        }
                        else if (nPercent == 30)
                        {
                            img.SetImageResource(Resource.Drawable.gauge_or_30);
                        }
                        else if (nPercent == 40)
                        {
                            img.SetImageResource(Resource.Drawable.gauge_or_40);
                        }
                        else if (nPercent == 50)
                        {
                            img.SetImageResource(Resource.Drawable.gauge_or_50);
                        }
                        else if (nPercent == 60)
                        {
                            img.SetImageResource(Resource.Drawable.gauge_or_60);
                        }
                        else if (nPercent == 70)
                        {
                            img.SetImageResource(Resource.Drawable.gauge_or_70);
                        }
                        else if (nPercent == 80)
                        {
                            img.SetImageResource(Resource.Drawable.gauge_or_80);
                        }
                        else if (nPercent == 90)
                        {
                            img.SetImageResource(Resource.Drawable.gauge_or_90);
                        }
                        else if (nPercent == 100)
                        {
                            img.SetImageResource(Resource.Drawable.gauge_or_100);
                        }
                        else    // If Unknown
                        {
                            img.SetImageResource(Resource.Drawable.gauge_unknown);
                        }
                    }
                    else if (chartType == eChartType.OGOR)
                    {
                        if (nPercent == 0)
                        {
                            img.SetImageResource(Resource.Drawable.gauge_og_0);
                        }
                        else if (nPercent == 10)
                        {
                            img.SetImageResource(Resource.Drawable.gauge_og_10);
                        }
                        else if (nPercent == 20)
                        {
                            img.SetImageResource(Resource.Drawable.gauge_og_20);
                        }
                        else if (nPercent == 30)
                        {
                            img.SetImageResource(Resource.Drawable.gauge_og_30);
                        }
                        else if (nPercent == 40)
                        {
                            img.SetImageResource(Resource.Drawable.gauge_og_40);
                        }
                        else if (nPercent == 50)
                        {
                            img.SetImageResource(Resource.Drawable.gauge_og_50);
                        }
                        else if (nPercent == 60)
                        {
                            img.SetImageResource(Resource.Drawable.gauge_og_60);
                        }
                        else if (nPercent == 70)
                        {
                            img.SetImageResource(Resource.Drawable.gauge_og_70);
                        }
                        else if (nPercent == 80)
                        {
                            img.SetImageResource(Resource.Drawable.gauge_og_80);
                        }
                        else if (nPercent == 90)
                        {
                            img.SetImageResource(Resource.Drawable.gauge_og_90);
                        }
                        else if (nPercent == 100)
                        {
                            img.SetImageResource(Resource.Drawable.gauge_og_100);
                        }
                        else    // If Unknown
                        {
                            img.SetImageResource(Resource.Drawable.gauge_unknown);
                        }
                    }
                    else if (chartType == eChartType.GLGOR)
                    {
                        if (nPercent == 0)
                        {
                            img.SetImageResource(Resource.Drawable.gauge_glgor_0);
                        }
                        else if (nPercent == 10)
                        {
                            img.SetImageResource(Resource.Drawable.gauge_glgor_10);
                        }
                        else if (nPercent == 20)
                        {
                            img.SetImageResource(Resource.Drawable.gauge_glgor_20);
                        }
                        else if (nPercent == 30)
                        {
                            img.SetImageResource(Resource.Drawable.gauge_glgor_30);
                        }
                        else if (nPercent == 40)
                        {
                            img.SetImageResource(Resource.Drawable.gauge_glgor_40);
                        }
                        else if (nPercent == 50)
                        {
                            img.SetImageResource(Resource.Drawable.gauge_glgor_50);
                        }
                        else if (nPercent == 60)
                        {
                            img.SetImageResource(Resource.Drawable.gauge_glgor_60);
                        }
                        else if (nPercent == 70)
                        {
                            img.SetImageResource(Resource.Drawable.gauge_glgor_70);
                        }
                        else if (nPercent == 80)
                        {
                            img.SetImageResource(Resource.Drawable.gauge_glgor_80);
                        }
                        else if (nPercent == 90)
                        {
                            img.SetImageResource(Resource.Drawable.gauge_glgor_90);
                        }
                        else if (nPercent == 100)
                        {
                            img.SetImageResource(Resource.Drawable.gauge_glgor_100);
                        }
                        else    // If Unknown
                        {
                            img.SetImageResource(Resource.Drawable.gauge_unknown);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Without an argument it uses the fragment's View, which is null until OnCreateView has
        /// returned. Calls made during view creation therefore pass the view in.
        /// </summary>
        public void UpdateImages(View view = null)
        {
            if (view == null)
            {
                view = View;
            }

            LinearLayout llGoogleIndicator = view.FindViewById<LinearLayout>(Resource.Id.llGoogleIndicator);
            LinearLayout llFitbitIndicator = view.FindViewById<LinearLayout>(Resource.Id.llFitbitIndicator);

            LinearLayout llGoogleTapBtn = view.FindViewById<LinearLayout>(Resource.Id.llGoogleTapBtn);
            LinearLayout llFitbitTapBtn = view.FindViewById<LinearLayout>(Resource.Id.llFitbitTapBtn);

            // Only the two indicators are checked. The tap buttons are then used without a check,
            // so a layout that has the indicators must also have both buttons.
            if ((llGoogleIndicator != null) && (llFitbitIndicator != null))
            {
                // The stored selection is compared lower-cased, so "GoogleHealth" also matches.
                // The selected source shows its indicator and gets the #0079C8 background, while
                // the other gets #B3C2CE.
                if (Services.FileAccess.GetAndroidSelectedWearable().ToLower() == "googlehealth")
                {
                    llGoogleIndicator.Visibility = ViewStates.Visible;
                    llFitbitIndicator.Visibility = ViewStates.Invisible;

                    llGoogleTapBtn.SetBackgroundColor(Android.Graphics.Color.ParseColor("#0079C8"));
                    llFitbitTapBtn.SetBackgroundColor(Android.Graphics.Color.ParseColor("#B3C2CE"));
                }
                else if (Services.FileAccess.GetAndroidSelectedWearable().ToLower() == "fitbit")
                {
                    llGoogleIndicator.Visibility = ViewStates.Invisible;
                    llFitbitIndicator.Visibility = ViewStates.Visible;

                    llFitbitTapBtn.SetBackgroundColor(Android.Graphics.Color.ParseColor("#0079C8"));
                    llGoogleTapBtn.SetBackgroundColor(Android.Graphics.Color.ParseColor("#B3C2CE"));
                }
                else
                {
                    // Any other stored value hides both indicators and gives both buttons the
                    // #B3C2CE background.
                    llGoogleIndicator.Visibility = ViewStates.Invisible;
                    llFitbitIndicator.Visibility = ViewStates.Invisible;

                    llFitbitTapBtn.SetBackgroundColor(Android.Graphics.Color.ParseColor("#B3C2CE"));
                    llGoogleTapBtn.SetBackgroundColor(Android.Graphics.Color.ParseColor("#B3C2CE"));
                }
            }
        }

        /// <summary>
        /// Picks the greeting name from the current profile: the display name if it is non-empty,
        /// otherwise the first name, otherwise a bare greeting ending in a comma.
        /// </summary>
        private void UpdateName(View v)
        {
            TextView txtName = v.FindViewById<TextView>(Resource.Id.tvName);

            TextView txtCaption = v.FindViewById<TextView>(Resource.Id.tvRecommendationsApplied);

            if (txtName != null && txtCaption != null)
            {
                // While the flag is set, the greeting uses the Thanks text and caption, and the
                // flag is then cleared, so later updates show the Hi text. The clear sits inside
                // the null check, so a layout without these text views leaves the flag set.
                if (App.StartOrResumeQuestionnaire == true)
                {
                    // With no profile, or no display name or first name, the ?. gives null,
                    // null > 0 is false, and the code moves on to the next greeting.
                    if (App.GetCurrentUserProfile()?.DisplayName?.Length > 0)
                    {
                        txtName.Text = "Thanks " + App.GetCurrentUserProfile()?.DisplayName;
                    }
                    else if (App.GetCurrentUserProfile()?.FirstName?.Length > 0)
                    {
                        txtName.Text = "Thanks " + App.GetCurrentUserProfile()?.FirstName;
                    }
                    else
                    {
                        txtName.Text = "Thanks,";
                    }
                    App.StartOrResumeQuestionnaire = false;
                    txtCaption.Text = "I've created your health profile based on your answers, and I've added some recommendations to help you stay healthy.";
                }
                else
                {
                    if (App.GetCurrentUserProfile()?.DisplayName?.Length > 0)
                    {
                        txtName.Text = "Hi " + App.GetCurrentUserProfile()?.DisplayName;
                    }
                    else if (App.GetCurrentUserProfile()?.FirstName?.Length > 0)
                    {
                        txtName.Text = "Hi " + App.GetCurrentUserProfile()?.FirstName;
                    }
                    else
                    {
                        txtName.Text = "Hi,";
                    }

                    txtCaption.Text = "Welcome back to Be.Me, how are you today? \n\nBased on your profile, I've made a few recommendations that can help you stay healthy.";
                }
            }
        }

        private void BtnHPViewRecommendations_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fills six daily tiles from values on App. A value above zero shows the number over the
        /// blank tile. Zero or less shows that tile's own icon and sets the text to Gone, so it
        /// takes no space.
        /// </summary>
        public void UpdateWearableValues(Android.Views.View view)
        {
            // This Is Just To Access The Resource Drawable Fileset
            int blanktile = (int)typeof(Resource.Drawable).GetField("BlankTile").GetValue(null);
            // Each field name must match a drawable resource name exactly. GetField returns null
            // for a missing name, and the GetValue call on it then throws before any tile is
            // updated.
            int stepstile = (int)typeof(Resource.Drawable).GetField("StepsTile").GetValue(null);
            int standtile = (int)typeof(Resource.Drawable).GetField("StandTile").GetValue(null);
            int exercisetile = (int)typeof(Resource.Drawable).GetField("ExerciseTile").GetValue(null);
            int caloriestile = (int)typeof(Resource.Drawable).GetField("CaloriesTile").GetValue(null);
            int hydrationtile = (int)typeof(Resource.Drawable).GetField("HydrationTile").GetValue(null);
            int mindfultile = (int)typeof(Resource.Drawable).GetField("MindfulTile").GetValue(null);


            ImageView imgStepsConnectImage = view.FindViewById<ImageView>(Resource.Id.imgStepsConnectImage);
            TextView txtStepsConnectText = view.FindViewById<TextView>(Resource.Id.txtStepsConnectText);
            LinearLayout metric1 = view.FindViewById<LinearLayout>(Resource.Id.llMetric1);


            if ((imgStepsConnectImage != null) && (txtStepsConnectText != null))
            {
                if (App.TodaysSteps > 0)
                {
                    imgStepsConnectImage.SetImageResource(blanktile);
                    txtStepsConnectText.Visibility = ViewStates.Visible;
                    // Convert.ToInt32 turns the value into a whole number for display. If it holds
                    // a fraction, it is rounded to the nearest number with halves going to even,
                    // so 7.5 shows 8 and 6.5 shows 6.
                    txtStepsConnectText.Text = Convert.ToInt32(App.TodaysSteps).ToString();
                }
                else
                {
                    imgStepsConnectImage.SetImageResource(stepstile);
                    txtStepsConnectText.Visibility = ViewStates.Gone;
                }
            }

            ImageView standImage = view.FindViewById<ImageView>(Resource.Id.imgStandConnectImage);
            TextView standTimeValue = view.FindViewById<TextView>(Resource.Id.txtStandConnectText);
            if ((standImage != null) && (standTimeValue != null))
            {
                // Stand hours, exercise minutes and mindfulness minutes follow the same rule as
                // steps and are shown without a unit.
                if (App.TodaysStandHours > 0)
                {
                    standImage.SetImageResource(blanktile);
                    standTimeValue.Visibility = ViewStates.Visible;
                    standTimeValue.Text = Convert.ToInt32(App.TodaysStandHours).ToString();
                }
                else
                {
                    standImage.SetImageResource(standtile);
                    standTimeValue.Visibility = ViewStates.Gone;
                }
            }

            ImageView exerciseMinImage = view.FindViewById<ImageView>(Resource.Id.imgExerciseConnectImage);
            TextView exerciseMinValue = view.FindViewById<TextView>(Resource.Id.txtExerciseConnectText);
            if ((exerciseMinImage != null) && (exerciseMinValue != null))
            {
                if (App.TodaysExerciseMins > 0)
                {
                    exerciseMinImage.SetImageResource(blanktile);
                    exerciseMinValue.Visibility = ViewStates.Visible;
                    exerciseMinValue.Text = Convert.ToInt32(App.TodaysExerciseMins).ToString();
                }
                else
                {
                    exerciseMinImage.SetImageResource(exercisetile);
                    exerciseMinValue.Visibility = ViewStates.Gone;
                }
            }

            ImageView calorieImage = view.FindViewById<ImageView>(Resource.Id.imgCalorieConnectImage);
            TextView calorieValue = view.FindViewById<TextView>(Resource.Id.txtCalorieConnectText);
            if ((calorieImage != null) && (calorieValue != null))
            {
                if (App.TodaysCaloriesKCal > 0)
                {
                    calorieImage.SetImageResource(blanktile);
                    calorieValue.Visibility = ViewStates.Visible;
                    // Calories get a " kcal" suffix, so 250 is shown as "250 kcal".
                    calorieValue.Text = Convert.ToInt32(App.TodaysCaloriesKCal).ToString() + " kcal";
                }
                else
                {
                    calorieImage.SetImageResource(caloriestile);
                    calorieValue.Visibility = ViewStates.Gone;
                }
            }

            ImageView hydrationImage = view.FindViewById<ImageView>(Resource.Id.imgHydrationConnectImage);
            TextView hydrationValue = view.FindViewById<TextView>(Resource.Id.txtHydrationConnectText);
            if ((hydrationImage != null) && (hydrationValue != null))
            {
                if (App.TodaysWaterMl > 0)
                {
                    hydrationImage.SetImageResource(blanktile);
                    hydrationValue.Visibility = ViewStates.Visible;
                    // Water gets a " ml" suffix, so 1500 is shown as "1500 ml".
                    hydrationValue.Text = Convert.ToInt32(App.TodaysWaterMl).ToString() + " ml";
                }
                else
                {
                    hydrationImage.SetImageResource(hydrationtile);
                    hydrationValue.Visibility = ViewStates.Gone;
                }
            }

            ImageView mindfulnessImage = view.FindViewById<ImageView>(Resource.Id.imgMindfulnessConnectImage);
            TextView mindfulnessValue = view.FindViewById<TextView>(Resource.Id.txtMindfulnessConnectText);
            if ((mindfulnessImage != null) && (mindfulnessValue != null))
            {
                if (App.TodaysMindfulnessMins > 0)
                {
                    mindfulnessImage.SetImageResource(blanktile);
                    mindfulnessValue.Visibility = ViewStates.Visible;
                    mindfulnessValue.Text = Convert.ToInt32(App.TodaysMindfulnessMins).ToString();
                }
                else
                {
                    mindfulnessImage.SetImageResource(mindfultile);
                    mindfulnessValue.Visibility = ViewStates.Gone;
                }
            }
        }

        /// <summary>
        /// Awaits the mass-mode lookup and stores the result on App, then fills the weight, body
        /// fat and blood pressure tiles. These three values are already strings and are shown
        /// exactly as held.
        /// </summary>
        public async System.Threading.Tasks.Task UpdateCoreMetrics(Android.Views.View view)
        {
            // This Is Just To Access The Resource Drawable Fileset
            int blanktile = (int)typeof(Resource.Drawable).GetField("BlankTile").GetValue(null);
            int weighttile = (int)typeof(Resource.Drawable).GetField("WeightTile").GetValue(null);
            int bftile = (int)typeof(Resource.Drawable).GetField("BodyFatTile").GetValue(null);
            int bptile = (int)typeof(Resource.Drawable).GetField("BPTile").GetValue(null);

            // This await comes before any tile is touched. If the lookup throws, none of the three
            // tiles here and none of the dials in UpdateEverything are updated.
            App.UserMassMode = await Services.UserProfileService.GetMassMode();

            ImageView weightImage = view.FindViewById<ImageView>(Resource.Id.imgWeightConnectImage);
            TextView weightValue = view.FindViewById<TextView>(Resource.Id.txtWeightConnectText);
            if ((weightImage != null) && (weightValue != null))
            {
                // Null and empty are both treated as no reading, and the weight icon is shown
                // instead.
                if ((App.LatestWeight != null) && (App.LatestWeight.Length > 0))
                {
                    weightImage.SetImageResource(blanktile);
                    weightValue.Visibility = ViewStates.Visible;
                    weightValue.Text = App.LatestWeight;
                }
                else
                {
                    weightImage.SetImageResource(weighttile);
                    weightValue.Visibility = ViewStates.Gone;
                }
            }

            ImageView fatImage = view.FindViewById<ImageView>(Resource.Id.imgFatConnectImage);
            TextView bodyFatValue = view.FindViewById<TextView>(Resource.Id.txtFatConnectText);
            if ((fatImage != null) && (bodyFatValue != null))
            {
                // Body fat and blood pressure follow the same null-or-empty rule as weight, each
                // falling back to its own icon tile.
                if ((App.LatestBodyFat != null) && (App.LatestBodyFat.Length > 0))
                {
                    fatImage.SetImageResource(blanktile);
                    bodyFatValue.Visibility = ViewStates.Visible;
                    bodyFatValue.Text = App.LatestBodyFat;
                }
                else
                {
                    fatImage.SetImageResource(bftile);
                    bodyFatValue.Visibility = ViewStates.Gone;
                }
            }

            ImageView bloodPressureImage = view.FindViewById<ImageView>(Resource.Id.imgBloodPressureConnectImage);
            TextView bloodPressureValue = view.FindViewById<TextView>(Resource.Id.txtBloodPressureConnectText);
            if ((bloodPressureImage != null) && (bloodPressureValue != null))
            {
                if ((App.LatestBloodPressure != null) && (App.LatestBloodPressure.Length > 0))
                {
                    bloodPressureImage.SetImageResource(blanktile);
                    bloodPressureValue.Visibility = ViewStates.Visible;
                    bloodPressureValue.Text = App.LatestBloodPressure;
                }
                else
                {
                    bloodPressureImage.SetImageResource(bptile);
                    bloodPressureValue.Visibility = ViewStates.Gone;
                }
            }
        }
    }
}
