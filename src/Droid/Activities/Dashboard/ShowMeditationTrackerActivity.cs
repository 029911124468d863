/*
 * Shows the "meditation" progress chart screen. OnCreate applies the MeditationTracker layout and
 * toolbar, finds the four range buttons and the chart layout, and hands them to a long-running
 * task. That task runs SetChartType in the background and then posts Setup to the UI thread with
 * the same views.
 */
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.OS;
using BelveDex.Droid.Adapters;
using BelveDex.Models;
using BelveDex.Services;
using Android.Widget;

namespace BelveDex.Droid.Activities.Dashboard
{
    [Activity(Label = "ShowMeditationTrackerActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ShowMeditationTrackerActivity : ProgressTrackerActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {

            base.OnCreate(savedInstanceState);

            // Finishes any activity that this one started for a result using request code 9000.
            this.FinishActivity(9000);

            SetContentView(Resource.Layout.MeditationTracker);
            SetUpToolbar();

            Button btnAll = FindViewById<Button>(Resource.Id.btnAll);
            Button btn6mths = FindViewById<Button>(Resource.Id.btn6mths);
            Button btn3mths = FindViewById<Button>(Resource.Id.btn3mths);
            Button btn1mth = FindViewById<Button>(Resource.Id.btn1mth);
            RelativeLayout rl = FindViewById<RelativeLayout>(Resource.Id.rlChart);
            // The views are looked up here on the UI thread and only passed through the task, so
            // the worker never calls FindViewById.
            Task.Factory.StartNew(() => FetchData(btnAll, btn6mths, btn3mths, btn1mth, rl), TaskCreationOptions.LongRunning);

            }

        private void FetchData(Button btnAll, Button btn6mths, Button btn3mths, Button btn1mth, RelativeLayout rl)
        {

            SetChartType("meditation");
            // Queued only after SetChartType returns; Setup gets the views and therefore has to
            // run on the UI thread.
            RunOnUiThread(() => Setup(btnAll, btn6mths, btn3mths, btn1mth, rl));
        }
    }
}
