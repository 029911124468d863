/*
 * Records a manually entered swimming distance for the current day. Saving parses the text as a
 * decimal and sends one "Swim" record through UserProfileService.StoreWearablesData. It then
 * stores the value in App.TodaysSwimMiles and closes the screen. The text handler holds the entry
 * to 0.1–500 with no more than one decimal place.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Views;
using BelveDex.Services;
using BelveDex.Models;
using BelveDex.Droid.AndroidServices;

namespace BelveDex.Droid.Activities.LifestyleMetrics
{
    [Activity(Label = "LifestyleAddSwimActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class LifestyleAddSwimActivity : ProfileMenuActivityBase
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.LifestyleAddSwim);
            SetUpToolbar();


            TextView EditSwim = FindViewById<TextView>(Resource.Id.SwimEdit);

            var btnCancel = FindViewById<Button>(Resource.Id.cancelButton);
            var btnSave = FindViewById<Button>(Resource.Id.saveButton);

            btnCancel.Click += (sender, e) =>
            {
                Finish();
            };

            btnSave.Click += async (sender, e) =>
            {
                decimal miles = 0;
                decimal.TryParse(EditSwim.Text, out miles);
                // Nothing is stored and the screen stays open when the text is blank, unparsable
                // or zero.
                if (miles > 0)
                {
                    
                    // The outer list is the shape StoreWearablesData expects; here it holds one
                    // list with one record.
                    List<WearablesMetricsForDay> metrics = new List<WearablesMetricsForDay>();
                    List<List<WearablesMetricsForDay>> completedMetrics = new List<List<WearablesMetricsForDay>>();


                    var metricForDay = new WearablesMetricsForDay();
                    // The same local timestamp goes on the record and into the store call.
                    metricForDay.MeasureDateTime = DateTime.UtcNow.ToLocalTime();
                    metricForDay.MeasureValue1 = miles;
                    metricForDay.ManualMeasurement = true;
                    metricForDay.Type = "Swim";
                    metrics.Add(metricForDay);
                    completedMetrics.Add(metrics);

                    await UserProfileService.StoreWearablesData(completedMetrics, null, metricForDay.MeasureDateTime, true);

                    // Updated only once the awaited store call has returned.
                    App.TodaysSwimMiles = miles;

                    Finish();
                }
            };

            EditSwim.TextChanged += (_, e) =>
            {
                if (EditSwim.Text.Length >= 1)
                {
                    double dValue = 0;
                    double.TryParse(EditSwim.Text.ToString(), out dValue);

                    // Clamps the value to 0.1–500; below 0.1 only from three characters on, so
                    // "0" and "0." can be typed on the way to "0.5". A longer non-numeric entry
                    // parses to 0 and is replaced with "0.1".
                    if (dValue > 500)
                    {
                        EditSwim.Text = "500";
                    }
                    else if(dValue < 0.1 && EditSwim.Text.Length > 2)
                        EditSwim.Text = "0.1";
                }

                // Under two characters there is nothing to trim. Each trim drops only the last
                // character, and the assignment fires TextChanged again, so the checks run on the
                // result.
                if (EditSwim.Text.Length >= 2)
                {
                    string myText = EditSwim.Text;
                    // Example: "3.2." splits into three pieces, a count of 2, so the last
                    // character goes and "3.2" remains.
                    var dotCount = myText.Split('.').Length - 1;

                    if (dotCount > 1)
                    {
                        myText = myText.Remove(myText.Length - 1);
                        EditSwim.Text = myText;
                    }
                    else if (dotCount == 1)
                    {
                        var dotPosition = myText.IndexOf('.');
                        // Example: "1.25" has its point at index 1 and length 4, and 4 − 1 = 3 >
                        // 2, so it is trimmed to "1.2".
                        if (myText.Length - dotPosition > 2)
                        {
                            myText = myText.Remove(myText.Length - 1);
                            EditSwim.Text = myText;
                        }
                    }
                }

            };

        }
    }
}
