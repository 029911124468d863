/*
 * Records a manual alcohol entry for the current time. The field's TextChanged handler keeps the
 * typed number within 0 to 50. Save parses the text as a decimal, wraps it in a single "Alcohol"
 * sample inside a one-element list of lists, stores it with UserProfileService.StoreWearablesData
 * and closes the screen after that await finishes. Cancel closes without storing.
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
    [Activity(Label = "LifestyleAddAlcoholActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class LifestyleAddAlcoholActivity : ProfileMenuActivityBase
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.LifestyleAddAlcohol);
            SetUpToolbar();

            var EditAlcohol = FindViewById<EditText>(Resource.Id.EditAlcohol);

            Button btnCancel = FindViewById<Button>(Resource.Id.ButtonCancel);
            Button btnSave = FindViewById<Button>(Resource.Id.ButtonSave);

            btnCancel.Click += (sender, e) => {
                this.Finish();
            };

            btnSave.Click += async (sender, e) =>
            {
                var result = 0m;
                // For empty or unparsable text, TryParse leaves result at 0, which passes the
                // check below, so Save stores 0.
                var parsed = decimal.TryParse(EditAlcohol.Text, out result);

                if (result >= 0)
                {
                    var samples = new List<WearablesMetricsForDay>();
                    var dataForAlcohol = new List<List<WearablesMetricsForDay>>();
                    var sample = new WearablesMetricsForDay();
                    // Local current time; the same timestamp is passed to StoreWearablesData as
                    // its third argument.
                    sample.MeasureDateTime = DateTime.UtcNow.ToLocalTime();
                    sample.MeasureValue1 = result;
                    sample.ManualMeasurement = true;
                    sample.Type = "Alcohol";
                    samples.Add(sample);
                    dataForAlcohol.Add(samples);

                    await UserProfileService.StoreWearablesData(dataForAlcohol, null, sample.MeasureDateTime, true);

                    this.Finish();
                }

            };

            EditAlcohol.TextChanged += (sender, e) => {
                // Empty text is skipped, and unparsable text such as "-" reads as 0 and is left
                // alone. Setting Text raises TextChanged again, which then sees 50 or 0 and stops;
                // for example, "75" becomes "50".
                if (EditAlcohol.Text.Length >= 1)
                {
                    double.TryParse(EditAlcohol.Text, out double number);
                    if (number > 50)
                    {
                        EditAlcohol.Text = "50";
                    }
                    else
                    if (number < 0)
                    {
                        EditAlcohol.Text = "0";
                    }
                }
            };
        }
    }
}
