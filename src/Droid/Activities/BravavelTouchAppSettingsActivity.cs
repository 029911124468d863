/*
 * Opens a settings page from App.BravavelTouchAppSettingsURL inside a WebView that sends the app's
 * own user agent and has JavaScript and DOM storage turned on.
 */
using System;
using Android.App;
using Android.OS;
using Android.Webkit;
using Android.Views;
using BelveDex.Droid.AndroidServices;

namespace BelveDex.Droid.Activities
{
    [Activity(Label = "BravavelTouchAppSettingsActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class BravavelTouchAppSettingsActivity : ProfileMenuActivityBase
    {
        WebView webView;


        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Finishes any activity this one started for a result with request code 9000.
            FinishActivity(9000);

            SetContentView(Resource.Layout.BravavelTouchApp_Settings);

            SetUpToolbar();

            View view = this.FindViewById(Resource.Id.webview_bupatouch);
            webView = view.FindViewById<WebView>(Resource.Id.webview_bupatouch);


            string strBravavelTouchURL = App.BravavelTouchAppSettingsURL; 

            // Both clients are built around the shared main activity held in AndroidHelpers, not
            // around this activity.
            webView.SetWebViewClient(new BravavelTouchWebViewClient(AndroidHelpers._mainActivity));
            webView.SetWebChromeClient(new BravavelTouchWebChromeClientClass(AndroidHelpers._mainActivity));

            var settings = webView.Settings;
            settings.JavaScriptEnabled = true;
            settings.DomStorageEnabled = true;
            // Set before LoadUrl so the first request already carries App.AndroidUserAgent.
            webView.Settings.UserAgentString = App.AndroidUserAgent;

            webView.LoadUrl(strBravavelTouchURL);
        }

        public static event EventHandler BravavelTouchFinished;
    }
}
