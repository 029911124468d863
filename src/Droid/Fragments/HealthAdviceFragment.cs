/*
 * Shows health articles in a WebView. When the network is available, it loads either one requested
 * article or the category page, both through the PublicHome/Redirect endpoint under App.BaseBeMe.
 * When there is no network, it shows a blocking alert instead. The WebView runs JavaScript, sends
 * App.AndroidUserAgent as its user agent and starts zoomed out to the page overview. The loading
 * spinner and its caption in the layout are hidden whichever path is taken.
 */
using Android.OS;
using Android.Widget;
using BelveDex.Droid.AndroidServices;
using Android.Webkit;
using Android.Content;
using Android.App;
using System;
using Android.Views;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace BelveDex.Droid.Fragments
{
    public class HealthAdviceFragment : Fragment
    {
        /// <summary>
        /// Records the address most recently passed to LoadUrl; it stays empty when the network
        /// check fails.
        /// </summary>
        private string last_url = "";

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public static HealthAdviceFragment NewInstance()
        {
            return new HealthAdviceFragment { Arguments = new Bundle() };
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            var view = inflater.Inflate(Resource.Layout.health_advice_fragment, null);

            WebView webView = (WebView)view.FindViewById(Resource.Id.webhealthadvice);
            WebSettings webSettings = webView.Settings;
            webSettings.JavaScriptEnabled = true;
            webSettings.LoadWithOverviewMode = true;
            webSettings.UseWideViewPort = true;
            // SetInitialScale takes a percentage. Together with LoadWithOverviewMode and
            // UseWideViewPort, a value of 1 makes the page open zoomed out to its overview.
            webView.SetInitialScale(1);
            webSettings.UserAgentString = App.AndroidUserAgent;

            if (Constants.IsNetworkAvailable())
            {
                // RequiredHealthArticleURL is used once and then cleared, so the next time the
                // view is created it shows the category page. It is escaped, so any query string it
                // holds stays part of the article address.
                if (App.RequiredHealthArticleURL.Length > 0)
                {
                    // For example, an article address /a?b=1 is sent as URL=%2Fa%3Fb%3D1.
                    String LoadURL = App.BaseBeMe + "PublicHome/Redirect?URL=" + Uri.EscapeDataString(App.RequiredHealthArticleURL);
                    // The client is set before LoadUrl so that it already handles this first load.
                    webView.SetWebViewClient(new HealthArticleWebViewClient(true));
                    webView.LoadUrl(LoadURL);
                    App.RequiredHealthArticleURL = "";
                    last_url = LoadURL;
                }
                else
                {
                    // The category path is a fixed string with no query, so it is appended without
                    // escaping.
                    String LoadURL = App.BaseBeMe + "PublicHome/Redirect?URL=/Bravavel/AppCategory";
                    webView.SetWebViewClient(new HealthArticleWebViewClient(true));
                    webView.LoadUrl(LoadURL);
                    last_url = LoadURL;
                }
            }
            else
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(Activity);
                // Not cancellable, so only the OK button closes it. The view is still returned,
                // with an empty WebView behind the dialog.
                alert.SetCancelable(false);
                alert.SetMessage("Unable to load Health Articles, please check your internet connection and try again.");
                alert.SetTitle("Health Articles");

                alert.SetPositiveButton("OK", (senderAlert, args) =>
                {
                    return;
                });
                alert.Show();
            }

            ProgressBar progressBarloader = (ProgressBar)view.FindViewById(Resource.Id.apploadspinner);
            TextView txtLoaderText = (TextView)view.FindViewById(Resource.Id.txtLoaderText);

            // Both loader views are hidden on every path, including the offline one.
            progressBarloader.Visibility = ViewStates.Invisible;
            txtLoaderText.Visibility = ViewStates.Invisible;

            return view;
        }
    }
}
