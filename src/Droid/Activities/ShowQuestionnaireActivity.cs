/*
 * Shows the questionnaire page for the current code in a WebView that uses the app's own user
 * agent.
 */
using Android.App;
using Android.OS;
using Android.Webkit;

namespace BelveDex.Droid.Activities
{
    /// <summary>
    /// The questionnaire web page for App._QuestionnaireCode, with the toolbar's Up button to
    /// leave it.
    /// </summary>
    [Activity(Label = "ShowQuestionnaireActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ShowQuestionnaireActivity : ProfileMenuActivityBase
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ShowQuestionnaire);
            SetUpToolbarQuestionnaire(this);

            WebView webView = FindViewById<WebView>(Resource.Id.webViewQuestionnaire);
            // JavaScript and DOM storage are enabled, matching the sign-in WebView's settings.
            webView.Settings.JavaScriptEnabled = true;
            webView.Settings.DomStorageEnabled = true;
            webView.Settings.UserAgentString = App.AndroidUserAgent;
            // A plain WebViewClient keeps page navigations inside this WebView instead of handing
            // them to the default browser.
            webView.SetWebViewClient(new WebViewClient());
            webView.LoadUrl(App.BaseBeMe + "Bravavel/Questionnaire?code=" + App._QuestionnaireCode);
        }
    }
}
