/*
 * Records a manually entered cycling distance for the current day. The save handler parses the
 * text as a decimal and sends a single "Cycle" record through
 * UserProfileService.StoreWearablesData. It then copies the value into App.TodaysCycleMiles and
 * closes. The text handler keeps the entry between 0.1 and 500 with at most one decimal place.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Views;
using BelveDex.Services;
using BelveDex.Models;

namespace BelveDex.Droid.Activities.LifestyleMetrics
{
    [Activity(Label = "LifestyleAddCycleActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class LifestyleAddCycleActivity : ProfileMenuActivityBase
    {

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.LifestyleAddCycle);
            SetUpToolbar();


            TextView EditCycle = FindViewById<TextView>(Resource.Id.CycleEdit);

            var btnCancel = FindViewById<Button>(Resource.Id.cancelButton);
            var btnSave = FindViewById<Button>(Resource.Id.saveButton);

            btnCancel.Click += (sender, e) =>
            {
                Finish();
            };

            btnSave.Click += async (sender, e) =>
            {
                decimal miles = 0;
                decimal.TryParse(EditCycle.Text, out miles);
                // A blank, unparsable or zero entry leaves the screen open and stores nothing.
                if (miles > 0)
                {
                
                    // StoreWearablesData takes a list of lists, so the single record is wrapped
                    // twice.
                    List<WearablesMetricsForDay> metrics = new List<WearablesMetricsForDay>();
                    List<List<WearablesMetricsForDay>> completedMetrics = new List<List<WearablesMetricsForDay>>();

                    var metricForDay = new WearablesMetricsForDay();
                    // The measurement time is the device's local now, and the same value is passed
                    // to StoreWearablesData.
                    metricForDay.MeasureDateTime = DateTime.UtcNow.ToLocalTime();
                    metricForDay.MeasureValue1 = miles;
                    metricForDay.ManualMeasurement = true;
                    metricForDay.Type = "Cycle";
                    metrics.Add(metricForDay);
                    completedMetrics.Add(metrics);

                    await UserProfileService.StoreWearablesData(completedMetrics, null, metricForDay.MeasureDateTime, true);

                    // App.TodaysCycleMiles is updated only after the awaited store call returns.
                    App.TodaysCycleMiles = miles;

                    Finish();
                }
            };

            EditCycle.TextChanged += (_, e) =>
            {
                if (EditCycle.Text.Length >= 1)
                {
                    double dValue = 0;
                    double.TryParse(EditCycle.Text.ToString(), out dValue);

                    // Clamps the value to 0.1–500; below 0.1 only from three characters on, so
                    // "0" and "0." can be typed on the way to "0.5". A longer non-numeric entry
                    // parses to 0 and is replaced with "0.1".
                    if (dValue > 500)
                    {
                        EditCycle.Text = "500";
                    }
                    else if (dValue < 0.1 && EditCycle.Text.Length > 2)
                        EditCycle.Text = "0.1";
                }

                // Each fix below trims only the last character; setting Text raises TextChanged
                // again, so the checks rerun on the shorter text.
                if (EditCycle.Text.Length >= 2)
                {
                    string myText = EditCycle.Text;
                    // Splitting on '.' gives one more piece than there are points, so "1.2.3"
                    // gives 3 pieces and a count of 2.
                    var dotCount = myText.Split('.').Length - 1;

                    if (dotCount > 1)
                    {
                        myText = myText.Remove(myText.Length - 1);
                        EditCycle.Text = myText;
                    }
                    else if (dotCount == 1)
                    {
                        var dotPosition = myText.IndexOf('.');
                        // Example: "12.34" has its point at index 2 and length 5, and 5 − 2 = 3 >
                        // 2, so it becomes "12.3".
                        if (myText.Length - dotPosition > 2)
                        {
                            myText = myText.Remove(myText.Length - 1);
                            EditCycle.Text = myText;
                        }
                    }
                }

            };
        }
    }
}
