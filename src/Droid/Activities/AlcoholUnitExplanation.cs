/*
 * Shows a fixed explanation screen for alcohol units. It loads the alcohol_unit_explanation layout
 * and sets up the inherited toolbar, and its resume step adds nothing to the base class.
 */
using Android.App;
using Android.OS;

namespace BelveDex.Droid.Activities
{
    [Activity(Label = "AlcoholUnitExplanation", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class AlcoholUnitExplanation : ProfileMenuActivityBase
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.alcohol_unit_explanation);
            SetUpToolbar();

        }

        protected override void OnResume()
        {
            base.OnResume();
        }
    }
}
