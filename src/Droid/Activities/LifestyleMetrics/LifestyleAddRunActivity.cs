/*
 * Records a manual run distance for the current time. Save accepts only a parsed value above 0,
 * stores it as a single "Run" sample via UserProfileService.StoreWearablesData, copies it to
 * App.TodaysRunMiles and closes; Cancel just closes. The TextChanged handler clamps the range and
 * limits the text to one decimal point with at most one digit after it.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Widget;
using Android.Content.PM;
using Android.OS;
using Android.Graphics;
using BelveDex.Models;
using BelveDex.Services;
using System.Diagnostics;
using static BelveDex.App;
using Xamarin.Essentials;

namespace BelveDex.Droid.Activities.LifestyleMetrics
{
    [Activity(Label = "LifestyleAddRunActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class LifestyleAddRunActivity : ProfileMenuActivityBase
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.LifestyleAddRun);
            SetUpToolbar();

            var EditRun = FindViewById<EditText>(Resource.Id.EditRun);

            Button btnCancel = FindViewById<Button>(Resource.Id.ButtonCancel);
            Button btnSave = FindViewById<Button>(Resource.Id.ButtonSave);

            btnCancel.Click += (sender, e) => {
                this.Finish();
            };

            btnSave.Click += async (sender, e) =>
            {
                var result = 0m;
                // An empty or unparsable field leaves result at 0, which fails the check below, so
                // nothing is stored and the screen stays open.
                var parsed = decimal.TryParse(EditRun.Text, out result);

                if (result > 0)
                {
                    var samples = new List<WearablesMetricsForDay>();
                    var dataForRun = new List<List<WearablesMetricsForDay>>();
                    var sample = new WearablesMetricsForDay();
                    sample.MeasureDateTime = DateTime.UtcNow.ToLocalTime();
                    sample.MeasureValue1 = result;
                    sample.ManualMeasurement = true;
                    sample.Type = "Run";
                    samples.Add(sample);
                    dataForRun.Add(samples);

                    await UserProfileService.StoreWearablesData(dataForRun, null, sample.MeasureDateTime, true);

                    // Assigned only after the awaited store call has returned.
                    App.TodaysRunMiles = result;

                    this.Finish();
                }
               
            };

            // Clamps typed text to 0.1..1000, e.g. "1500" becomes "1000" and "0.0" becomes "0.1";
            // below 0.1 only from three characters on, so "0" and "0." can lead to "0.5". Setting
            // Text raises TextChanged again, which then sees an in-range value and stops.
            EditRun.TextChanged += (sender, e) => {
                if (EditRun.Text.Length >= 1)
                {
                    double.TryParse(EditRun.Text, out double number);
                    if (number > 1000)
                    {
                        EditRun.Text = "1000";
                    }
                    else
                    if (number < 0.1 && EditRun.Text.Length > 2)
                    {
                        EditRun.Text = "0.1";
                    }
                }

                // Runs after the clamp above and reads Text as it now stands.
                if (EditRun.Text.Length >= 2)
                {
                    double cnt = 0d;
                    string str = EditRun.Text;
                    // Counts dots as the number of split parts minus one; for example, "1.2."
                    // splits into three parts, giving 2.
                    cnt = str.Split('.').Length - 1;

                    if (cnt > 1)
                    {
                        // With a second dot, the last character is dropped, so "1.2." becomes
                        // "1.2".
                        str = str.Remove(str.Length - 1);
                        EditRun.Text = str;
                    }
                    else if (cnt == 1)
                    {
                        var index = str.IndexOf('.');
                        // Allows one digit after the dot. For "3.45", length 4 minus index 1 is 3,
                        // which is above 2, so the last character goes and "3.4" remains; "3.4"
                        // gives 2 and stays. Each Text assignment raises TextChanged again, so a
                        // pasted "3.456" is trimmed one character per pass.
                        if (str.Length - index > 2)
                        {
                            str = str.Remove(str.Length - 1);
                            EditRun.Text = str;
                        }
                    }
                }
            };


        }

    }
}
