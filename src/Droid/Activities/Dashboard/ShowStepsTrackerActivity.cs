/*
 * Shows the "steps" progress chart screen using the GenericWearableTracker layout. OnCreate builds
 * the toolbar, looks up the four range buttons and the chart layout, and passes them to a
 * long-running task. That task calls SetChartType in the background and afterwards posts Setup to
 * the UI thread.
 */
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;

namespace BelveDex.Droid.Activities.Dashboard
{
    [Activity(Label = "ShowStepsTrackerActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ShowStepsTrackerActivity : ProgressTrackerActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Finishes any activity launched from here for a result with request code 9000.
            this.FinishActivity(9000);

            SetContentView(Resource.Layout.GenericWearableTracker);
            SetUpToolbar();

            Button btnAll = FindViewById<Button>(Resource.Id.btnAll);
            Button btn6mths = FindViewById<Button>(Resource.Id.btn6mths);
            Button btn3mths = FindViewById<Button>(Resource.Id.btn3mths);
            Button btn1mth = FindViewById<Button>(Resource.Id.btn1mth);
            RelativeLayout rl = FindViewById<RelativeLayout>(Resource.Id.rlChart);
            Task.Factory.StartNew(() => FetchData(btnAll, btn6mths, btn3mths, btn1mth, rl), TaskCreationOptions.LongRunning);

        }

        private void FetchData(Button btnAll, Button btn6mths, Button btn3mths, Button btn1mth, RelativeLayout rl)
        {

            SetChartType("steps");
            // Posted to the UI thread because Setup receives views; it always follows SetChartType
            // here.
            RunOnUiThread(() => Setup(btnAll, btn6mths, btn3mths, btn1mth, rl));
        }
    }
}
