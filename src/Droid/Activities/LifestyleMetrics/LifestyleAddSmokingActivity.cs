/*
 * Records a manual smoking entry for the current time. The field's TextChanged handler keeps the
 * typed number within 0 to 100. Save parses the text as a decimal, wraps it in a single "Smoking"
 * sample inside a one-element list of lists, stores it through
 * UserProfileService.StoreWearablesData and closes once that await completes. Cancel closes
 * without storing.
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
    [Activity(Label = "LifestyleAddSmokingActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class LifestyleAddSmokingActivity : ProfileMenuActivityBase
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.LifestyleAddSmoking);
            SetUpToolbar();

            var EditSmoking = FindViewById<EditText>(Resource.Id.EditSmoking);

            Button btnCancel = FindViewById<Button>(Resource.Id.ButtonCancel);
            Button btnSave = FindViewById<Button>(Resource.Id.ButtonSave);

            btnCancel.Click += (sender, e) => {
                this.Finish();
            };

            btnSave.Click += async (sender, e) =>
            {
                var result = 0m;
                // Empty or unparsable text leaves result at 0, which satisfies the check below, so
                // Save stores 0.
                var parsed = decimal.TryParse(EditSmoking.Text, out result);

                if (result >= 0)
                {
                    var samples = new List<WearablesMetricsForDay>();
                    var dataForSmoke = new List<List<WearablesMetricsForDay>>();
                    var sample = new WearablesMetricsForDay();
                    // Local current time, reused as the timestamp argument to StoreWearablesData.
                    sample.MeasureDateTime = DateTime.UtcNow.ToLocalTime();
                    sample.MeasureValue1 = result;
                    sample.ManualMeasurement = true;
                    sample.Type = "Smoking";
                    samples.Add(sample);
                    dataForSmoke.Add(samples);

                    await UserProfileService.StoreWearablesData(dataForSmoke, null, sample.MeasureDateTime, true);

                    this.Finish();
                }

            };

            EditSmoking.TextChanged += (sender, e) => {
                // Empty text is skipped, and text that does not parse counts as 0 and is not
                // changed. Assigning Text raises TextChanged again, which sees 100 or 0 and stops;
                // for example, "150" becomes "100".
                if (EditSmoking.Text.Length >= 1)
                {
                    double.TryParse(EditSmoking.Text, out double number);
                    if (number > 100)
                    {
                        EditSmoking.Text = "100";
                    }
                    else
                    if (number < 0)
                    {
                        EditSmoking.Text = "0";
                    }
                }

            };

        }

    }
}
