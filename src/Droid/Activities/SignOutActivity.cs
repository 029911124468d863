/*
 * Shows the sign-out screen in portrait; the layout is set before SetUpToolbar, so the toolbar can
 * be found in it.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;

namespace BelveDex.Droid.Activities
{
    [Activity(Label = "SignOutActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class SignOutActivity : ProfileMenuActivityBase
    {

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.row_signout);

            SetUpToolbar();
        }
    }
}
