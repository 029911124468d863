/*
 * Shows the privacy notice in a portrait-only screen, with the shared toolbar from
 * ProfileMenuActivityBase, whose Up button closes the screen.
 */
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;

namespace BelveDex.Droid.Activities
{
    [Activity(Label = "PrivacyNoticeActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class PrivacyNoticeActivity : ProfileMenuActivityBase
    {

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.row_privacynotice);

            SetUpToolbar();
        }
    }
}
