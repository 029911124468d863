/*
 * Records a manually entered HIIT duration, in minutes, for the current day. It sends one "HIIT"
 * record through UserProfileService.StoreWearablesData, copies the value into App.TodaysHIITMins
 * and closes.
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
    [Activity(Label = "LifestyleAddHIITActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class LifestyleAddHIITActivity : ProfileMenuActivityBase
    {

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.LifestyleAddHIIT);
            SetUpToolbar();


            TextView EditHIIT = FindViewById<TextView>(Resource.Id.HIITEdit);

            var btnCancel = FindViewById<Button>(Resource.Id.cancelButton);
            var btnSave = FindViewById<Button>(Resource.Id.saveButton);

            btnCancel.Click += (sender, e) =>
            {
                Finish();
            };

            btnSave.Click += async (sender, e) =>
            {
                decimal minutes = 0;
                decimal.TryParse(EditHIIT.Text, out minutes);
                // Zero or unparsable text stores nothing and keeps the screen open.
                if (minutes > 0)
                {
                   
                    // The single record is wrapped in a list of lists, the shape
                    // StoreWearablesData takes.
                    List<WearablesMetricsForDay> metrics = new List<WearablesMetricsForDay>();
                    List<List<WearablesMetricsForDay>> completedMetrics = new List<List<WearablesMetricsForDay>>();

                    var metricForDay = new WearablesMetricsForDay();
                    metricForDay.MeasureDateTime = DateTime.UtcNow.ToLocalTime();
                    metricForDay.MeasureValue1 = minutes;
                    metricForDay.ManualMeasurement = true;
                    metricForDay.Type = "HIIT";
                    metrics.Add(metricForDay);
                    completedMetrics.Add(metrics);

                    await UserProfileService.StoreWearablesData(completedMetrics, null, metricForDay.MeasureDateTime, true);

                    // Set only after the awaited store call returns, just before closing.
                    App.TodaysHIITMins = minutes;

                    Finish();
                }
            };

            EditHIIT.TextChanged += (_, e) =>
            {
                if (EditHIIT.Text.Length >= 1)
                {
                    double dValue = 0;
                    double.TryParse(EditHIIT.Text.ToString(), out dValue);

                    // Clamps every non-empty change to 1–1000: "1500" becomes "1000", and "0" or
                    // any non-numeric text parses to 0 and becomes "1". There is no length guard,
                    // so the field cannot be left at 0, and an empty field is skipped.
                    if (dValue > 1000)
                    {
                        EditHIIT.Text = "1000";
                    }
                    else if (dValue < 1)
                        EditHIIT.Text = "1";
                }
                
            };

        }
    }
}
