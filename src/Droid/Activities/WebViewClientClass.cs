/*
 * Drives the login WebView hosted by MainActivity, hiding the view while each page loads until it
 * finishes. Every navigation passes through ShouldOverrideUrlLoading, which loads ordinary URLs
 * itself and hands logon URLs under App.TalmeZoBeMeBase to Common.LogonRegister. It then calls the
 * MainActivity method that matches the returned Navigation value.
 */
using System;
using Android.Webkit;
using Android.App;
using BelveDex.Droid.AndroidServices;
using BelveDex.UtilityClasses;
using BelveDex.Services;
using Android.Graphics;

namespace BelveDex.Droid.Activities
{
    public class WebViewClientClass : WebViewClient
    {
        /// <summary>
        /// The main activity whose Show methods are called for each navigation outcome.
        /// </summary>
        MainActivity m_MainActivity;

        public WebViewClientClass(MainActivity mainActivity)
        {
            m_MainActivity = mainActivity; 
        }


        /// <summary>
        /// The error overrides only defer to the base WebViewClient.
        /// </summary>
        public override void OnReceivedError(Android.Webkit.WebView view, [Android.Runtime.GeneratedEnum] ClientError errorCode, string description, string failingUrl)
        {
            base.OnReceivedError(view, errorCode, description, failingUrl);
        }

        public override void OnReceivedError(Android.Webkit.WebView view, IWebResourceRequest request, WebResourceError error)
        {
            base.OnReceivedError(view, request, error);
        }

        public override void OnReceivedSslError(Android.Webkit.WebView view, SslErrorHandler handler, Android.Net.Http.SslError error)
        {
            base.OnReceivedSslError(view, handler , error);
        }

        /// <summary>
        /// Awaits Common.LogonRegister on the logon URL and returns its Navigation result.
        /// </summary>
        async System.Threading.Tasks.Task<Navigation> LoginRegister(string url)
        {
            return await Common.LogonRegister(url);
        }

        /// <summary>
        /// Returning true in every case means the WebView never loads a URL on its own; non-logon
        /// URLs load only through the explicit LoadUrl below.
        /// </summary>
        public override bool ShouldOverrideUrlLoading(WebView view, string strCurrentURL)
        {
            Console.WriteLine(strCurrentURL);

            string strMobileLogon = App.TalmeZoBeMeBase + "/Account/mobilelogon";
            string strLogon = App.TalmeZoBeMeBase + "/Account/logon";

            // Both prefixes are built from App.TalmeZoBeMeBase, so changing that base changes
            // which URLs end the web flow.
            if (strCurrentURL.StartsWith(strMobileLogon, StringComparison.CurrentCulture) || strCurrentURL.StartsWith(strLogon, StringComparison.CurrentCulture))
            {
                // Reading Result blocks this callback until Common.LogonRegister finishes, so the
                // navigation choice is known before returning.
                Navigation nav = LoginRegister(strCurrentURL).Result;

                // Navigation values not matched here leave the WebView as it is and show nothing
                // new.
                if (nav == Navigation.Dashboard)
                {
                    // The logged-in flag is saved before the main app is shown.
                    BelveDex.Services.FileAccess.SaveHasLoggedInBefore();
                    m_MainActivity.ShowMainApp();
                }
                else if (nav == Navigation.CompanyPin)
                {
                    m_MainActivity.ShowCompanyPin();
                }
                else if (nav == Navigation.PrivacyPolicy)
                {
                    m_MainActivity.ShowPrivacyPolicy();
                }
                else if (nav == Navigation.TermsAndConditions)
                {
                    m_MainActivity.ShowTermsAndConditions();
                }
                else if (nav == Navigation.RegisterMe)
                {
                    m_MainActivity.ShowRegisterMe();
                }
                else if (nav == Navigation.Error)
                {
                    m_MainActivity.ShowError();
                }
                else if (nav == Navigation.ResumeQuestionnaire)
                {
                    m_MainActivity.ShowResumeQuestionnaire();
                }
                else if (nav == Navigation.ResumeQuestionnaireAppointment)
                {
                    m_MainActivity.ShowResumeQuestionnaireAppointment();
                }
            }
            else
            {
                view.LoadUrl(strCurrentURL);
            }

            return true;
        }

        /// <summary>
        /// The view is hidden while a page loads and shown again, scrolled to the top, in
        /// OnPageFinished.
        /// </summary>
        public override void OnPageStarted(WebView view, string url, Bitmap favicon)
        {
            view.Visibility = Android.Views.ViewStates.Gone;
        }
        public override void OnPageFinished(WebView view, string url)
        {
            view.Visibility = Android.Views.ViewStates.Visible;
            view.ScrollTo(0, 0);
        }
    }
}
