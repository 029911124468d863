/*
 * Runs sign-in inside one activity by swapping content views. ShowLogin loads the sign-in page,
 * and each sign-in screen's button gets the next Navigation from Common. Route maps that value to
 * the next Show method until Dashboard opens the tabbed main app. m_Fragments is null throughout
 * sign-in, and the menu and the tab helpers test it. Screens started for a result come back to
 * OnActivityResult, which rebuilds the main app or refreshes My Health.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.ViewPager.Widget;
using Google.Android.Material.BottomNavigation;
using Java.Interop;
using BelveDex.Droid.Activities;
using BelveDex.Droid.Activities.Dashboard;
using BelveDex.Droid.Activities.LifestyleMetrics;
using BelveDex.Droid.Adapters;
using BelveDex.Droid.AndroidServices;
using BelveDex.Droid.Fragments;
using BelveDex.Models;
using BelveDex.Services;
using BelveDex.UtilityClasses;

namespace BelveDex.Droid
{
    /// <summary>
    /// The app's start: the sign-in web page, the screens that the sign-in routes to, and then the
    /// five tabs of the main app with the profile menu. The Fitbit sign-in comes back here.
    /// </summary>
    [Activity(Label = "Be.Me", MainLauncher = true, LaunchMode = LaunchMode.SingleTask, ScreenOrientation = ScreenOrientation.Portrait)]
    [IntentFilter(new[] { Intent.ActionView },
        Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable },
        DataScheme = "androidfitbitauth",
        DataHost = "com.example.healthapp")]
    public class MainActivity : AppCompatActivity
    {
        // Marks a return from the questionnaire. Every other screen is started with 9000.
        const int REQUEST_CODE_QUESTIONNAIRE = 9001;

        // Menu item ids that are missing here fall through to the base handler in
        // OnOptionsItemSelected.
        static readonly Dictionary<int, Type> m_MenuScreens = new Dictionary<int, Type>
        {
            { Resource.Id.action_personaldetails, typeof(PersonalDetailsActivity) },
            { Resource.Id.action_accountsettings, typeof(BravavelTouchAppSettingsActivity) },
            { Resource.Id.action_privacynotice, typeof(PrivacyNoticeActivity) },
            { Resource.Id.action_signout, typeof(SignOutActivity) },
            { Resource.Id.action_recordweight, typeof(CoreAddWeightActivity) },
            { Resource.Id.action_logalcohol, typeof(LifestyleAddAlcoholActivity) },
            { Resource.Id.action_logsmoking, typeof(LifestyleAddSmokingActivity) },
            { Resource.Id.action_logrun, typeof(LifestyleAddRunActivity) },
            { Resource.Id.action_logcycle, typeof(LifestyleAddCycleActivity) },
            { Resource.Id.action_logswim, typeof(LifestyleAddSwimActivity) },
            { Resource.Id.action_loghiit, typeof(LifestyleAddHIITActivity) },
            { Resource.Id.action_logyoga, typeof(LifestyleAddYogaActivity) },
        };

        // ShowTracker indexes this directly. A tile wired to ShowTracker must have its id here, or
        // the lookup throws KeyNotFoundException.
        static readonly Dictionary<int, Type> m_Trackers = new Dictionary<int, Type>
        {
            { Resource.Id.imgStepsConnectImage, typeof(ShowStepsTrackerActivity) },
            { Resource.Id.imgStandConnectImage, typeof(ShowStandTrackerActivity) },
            { Resource.Id.imgExerciseConnectImage, typeof(ShowExerciseTrackerActivity) },
            { Resource.Id.imgCalorieConnectImage, typeof(ShowCalorieTrackerActivity) },
            { Resource.Id.imgHydrationConnectImage, typeof(ShowHydrationTrackerActivity) },
            { Resource.Id.imgMindfulnessConnectImage, typeof(ShowMeditationTrackerActivity) },
        };

        // An item's index here is the pager page it shows, so this order must match the fragment
        // array in ShowMainApp. For example, menu_health_advice at index 2 selects
        // HealthAdviceFragment.
        static readonly int[] m_TabItems = { Resource.Id.menu_my_health, Resource.Id.menu_challenges, Resource.Id.menu_health_advice, Resource.Id.menu_wearables, Resource.Id.menu_your_services };

        AndroidX.Fragment.App.Fragment[] m_Fragments;
        ViewPager m_ViewPager;
        BottomNavigationView m_BottomNavigation;
        // Kept in a field so OnDestroy can remove this same delegate from the static event. A
        // fresh lambda there would remove nothing.
        EventHandler m_FitbitDataReady;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            AndroidHelpers._mainActivity = this;
            // The sync that raises this is started with Task.Run, so the refresh is posted to the
            // UI thread.
            m_FitbitDataReady = (sender, e) => RunOnUiThread(RefreshMyHealth);
            FitbitService.FitbitDataReady += m_FitbitDataReady;

            ShowLogin();
            // On a cold start the Fitbit redirect arrives as the launch intent. LinkFitbit ignores
            // any other intent.
            LinkFitbit(Intent);
        }

        protected override void OnDestroy()
        {
            FitbitService.FitbitDataReady -= m_FitbitDataReady;
            // Cleared only while it still points here, so a newer instance that registered itself
            // is not wiped.
            if (AndroidHelpers._mainActivity == this)
            {
                AndroidHelpers._mainActivity = null;
            }
            base.OnDestroy();
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            // With SingleTask launch mode, a running instance gets the Fitbit redirect here
            // instead of being recreated.
            LinkFitbit(intent);
        }

        /// <summary>
        /// The sign-in page, or the account link that came into the app; WebViewClientClass routes
        /// the page's logon redirect.
        /// </summary>
        void ShowLogin()
        {
            // Nulling the fragments returns the activity to its sign-in state, so the menu,
            // LaunchArticle, RefreshMyHealth and LinkFitbit leave the tabs alone.
            m_Fragments = null;
            SetContentView(Resource.Layout.loginregister);
            WebView webView = FindViewById<WebView>(Resource.Id.webViewLogin);
            webView.Settings.JavaScriptEnabled = true;
            webView.Settings.DomStorageEnabled = true;
            webView.Settings.UserAgentString = App.AndroidUserAgent;
            webView.SetWebViewClient(new WebViewClientClass(this));
            // A stored link has its default account host swapped for AccountAPIBase, so the
            // BELVEDEX_SERVER override reaches it too.
            webView.LoadUrl(App.StoredAccountURL?.Replace("https://account.wellbeing.example", App.AccountAPIBase) ?? App.TalmeZoBeMeBase + "/Account/SignIn");
            // Cleared after use, so the link opens once, and a later ShowLogin, such as the one
            // after an error, opens the plain sign-in page.
            App.StoredAccountURL = null;
        }

        void Route(Navigation nav)
        {
            switch (nav)
            {
                case Navigation.Dashboard:
                    FileAccess.SaveHasLoggedInBefore();
                    ShowMainApp();
                    break;
                case Navigation.CompanyPin: ShowCompanyPin(); break;
                case Navigation.TermsAndConditions: ShowTermsAndConditions(); break;
                case Navigation.PrivacyPolicy: ShowPrivacyPolicy(); break;
                case Navigation.RegisterMe: ShowRegisterMe(); break;
                case Navigation.ResumeQuestionnaire: ShowResumeQuestionnaire(); break;
                case Navigation.ResumeQuestionnaireAppointment: ShowResumeQuestionnaireAppointment(); break;
                // Any unlisted Navigation value ends in the error alert, whose OK reopens the
                // sign-in page.
                default: ShowError(); break;
            }
        }

        /// <summary>
        /// Saves a change to the member's profile, then lets the sign-in logic decide the next
        /// screen.
        /// </summary>
        async void SaveProfileAndContinue(Action<UserProfileLite> change)
        {
            // App's shared profile object is changed in place and sent with UpdateUserProfile, and
            // only then is the next step awaited and routed.
            UserProfileLite profile = App.GetCurrentUserProfile();
            change(profile);
            UserProfileService.UpdateUserProfile(profile);
            Route(await Common.ContinueLogin());
        }

        public void ShowMainApp()
        {
            SetContentView(Resource.Layout.main);

            // A new set of fragments is made on every call, so a return from the questionnaire
            // rebuilds every tab. The lookups at [0], [2] and [3] elsewhere depend on this order.
            m_Fragments = new AndroidX.Fragment.App.Fragment[]
            {
                MyHealthFragment.NewInstance(),
                ChallengesFragment.NewInstance(),
                HealthAdviceFragment.NewInstance(),
                WearablesFragment.NewInstance(),
                YourServicesFragment.NewInstance()
            };
            m_ViewPager = FindViewById<ViewPager>(Resource.Id.viewpager);
            m_ViewPager.Adapter = new ViewPagerAdapter(SupportFragmentManager, m_Fragments);

            m_BottomNavigation = FindViewById<BottomNavigationView>(Resource.Id.bottom_navigation);
            // m_Fragments is set now, so the rebuilt menu gets the profile menu.
            InvalidateOptionsMenu();

            m_BottomNavigation.NavigationItemSelected += (sender, e) =>
            {
                m_ViewPager.CurrentItem = Array.IndexOf(m_TabItems, e.Item.ItemId);
            };

            // Syncs in the background only when an account is linked. When FitbitDataReady is
            // raised, the OnCreate handler refreshes My Health.
            if (FitbitService.HasUserGotAccount())
            {
                Task.Run(() => FitbitService.GetFitbitData());
            }
        }

        public void ShowCompanyPin()
        {
            SetContentView(Resource.Layout.EnterCompanyPin);
            // Each SetContentView inflates new views, so the handlers that the Show methods attach
            // never pile up on one button.
            FindViewById<Button>(Resource.Id.btnContinueCompanyPin).Click += (sender, e) =>
            {
                string strPin = FindViewById<EditText>(Resource.Id.txtPin1).Text + FindViewById<EditText>(Resource.Id.txtPin2).Text
                    + FindViewById<EditText>(Resource.Id.txtPin3).Text + FindViewById<EditText>(Resource.Id.txtPin4).Text;
                Navigation nav = Common.SubmitCompanyPin(strPin);
                // Getting CompanyPin back means the PIN was refused. OK then does nothing, so the
                // user stays here to retry.
                if (nav == Navigation.CompanyPin)
                {
                    ShowAlert("Company PIN", "That company PIN was not recognised, please check it and try again.", null);
                }
                else
                {
                    Route(nav);
                }
            };
        }

        public void ShowTermsAndConditions()
        {
            SetContentView(Resource.Layout.ShowTermsAndConditions);
            FindViewById<WebView>(Resource.Id.webViewTermsAndConditions).LoadUrl(App.BaseBeMe + "Bravavel/TermsAndConditions");
            FindViewById<Button>(Resource.Id.btnAcceptTermsAndConditions).Click += (sender, e) =>
                SaveProfileAndContinue(profile => profile.AcceptedTermsAndConditions = DateTime.Now);
        }

        public void ShowPrivacyPolicy()
        {
            SetContentView(Resource.Layout.ShowPrivacyPolicy);
            FindViewById<WebView>(Resource.Id.webViewPrivacyPolicy).LoadUrl(App.BaseBeMe + "Bravavel/PrivacyPolicy");
            FindViewById<Button>(Resource.Id.btnContinuePrivacyPolicy).Click += (sender, e) =>
                SaveProfileAndContinue(profile => profile.AcceptedPrivacyPolicy = DateTime.Now);
        }

        public void ShowRegisterMe()
        {
            SetContentView(Resource.Layout.ShowRegisterMe);
            EditText txtDisplayName = FindViewById<EditText>(Resource.Id.txtDisplayName);
            txtDisplayName.Text = App._DisplayName;
            FindViewById<Button>(Resource.Id.btnRegister).Click += (sender, e) =>
            {
                // An entry that doesn't parse leaves its out value at 0, so blank or non-numeric
                // input counts as zero.
                decimal.TryParse(FindViewById<EditText>(Resource.Id.txtHeightFeet).Text, out decimal dFeet);
                decimal.TryParse(FindViewById<EditText>(Resource.Id.txtHeightInches).Text, out decimal dInches);
                // Feet "0" with inches "" totals 0 inches and is refused, as is a name of spaces
                // only.
                if (txtDisplayName.Text.Trim().Length == 0 || dFeet * 12 + dInches <= 0)
                {
                    ShowAlert("Register", "Please enter your display name and height, and try again.", null);
                    return;
                }
                SaveProfileAndContinue(profile =>
                {
                    profile.DisplayName = txtDisplayName.Text.Trim();
                    // 5 feet 10 inches is 70 inches, times 0.0254 gives 1.778 m, and rounding to
                    // two places stores 1.78.
                    profile.Height = Math.Round((dFeet * 12 + dInches) * 0.0254m, 2);
                });
            };
        }

        public void ShowError()
        {
            ShowAlert("Sign in", "Sorry, we were unable to sign you in. Please try again.", ShowLogin);
        }

        public void ShowResumeQuestionnaire()
        {
            ShowResume(Resource.Layout.ResumeQuestionnaire);
        }

        public void ShowResumeQuestionnaireAppointment()
        {
            ShowResume(Resource.Layout.ResumeQuestionnaireAppointment);
        }

        void ShowResume(int layout)
        {
            SetContentView(layout);
            FindViewById<Button>(Resource.Id.btnResumeQuestionnaire).Click += (sender, e) =>
            {
                App.StartOrResumeQuestionnaire = true;
                // Any return from here, whatever its result code, rebuilds the main app in
                // OnActivityResult.
                StartActivityForResult(new Intent(this, typeof(ShowQuestionnaireActivity)), REQUEST_CODE_QUESTIONNAIRE);
            };
        }

        /// <summary>
        /// Shows Health Advice on App.RequiredHealthArticleURL. Before the main app shows, the
        /// URL waits in App until Health Advice is first opened.
        /// </summary>
        public void LaunchArticle()
        {
            if (m_Fragments != null)
            {
                // A new Health Advice instance replaces index 2, and a new adapter makes the pager
                // use the updated array.
                m_Fragments[2] = HealthAdviceFragment.NewInstance();
                m_ViewPager.Adapter = new ViewPagerAdapter(SupportFragmentManager, m_Fragments);
                // Selecting the tab fires NavigationItemSelected, which moves the pager to index
                // 2.
                m_BottomNavigation.SelectedItemId = Resource.Id.menu_health_advice;
            }
        }

        void ShowAlert(string strTitle, string strMessage, Action afterOk)
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(this);
            alert.SetTitle(strTitle);
            alert.SetMessage(strMessage);
            // Not cancelable, so the dialog closes only through OK and afterOk gets to run. A null
            // afterOk just closes it.
            alert.SetCancelable(false);
            alert.SetPositiveButton("OK", (sender, e) => afterOk?.Invoke());
            alert.Show();
        }

        void RefreshMyHealth()
        {
            // Skips the refresh during sign-in and while My Health has no view, since
            // UpdateEverything is given that view.
            if (m_Fragments?[0].View != null)
            {
                ((MyHealthFragment)m_Fragments[0]).UpdateEverything(m_Fragments[0].View);
            }
        }

        /// <summary>
        /// My Health's activity tiles open their trackers.
        /// </summary>
        [Export("ShowTracker")]
        public void ShowTracker(View view)
        {
            // Returns under 9000, which OnActivityResult answers by refreshing My Health.
            StartActivityForResult(new Intent(this, m_Trackers[view.Id]), 9000);
        }

        /// <summary>
        /// The Fitbit tap area of Wearables: opens the Fitbit sign-in when no account is linked,
        /// and unlinks the account when one is.
        /// </summary>
        [Export("FitbitTapped")]
        public void FitbitTapped(View view)
        {
            if (FitbitService.HasUserGotAccount())
            {
                FitbitService.UnlinkAccount();
                ((WearablesFragment)m_Fragments[3]).UpdateImages();
            }
            else
            {
                // The redirect_uri uses this activity's IntentFilter scheme and host, so the
                // browser hands the result back here. The space in the scope is escaped, giving
                // "activity%20nutrition".
                string strUrl = App.FitbitSignInBase + "/oauth2/authorize?response_type=code&client_id=" + FitbitService.CLIENT_ID_ANDROID
                    + "&redirect_uri=" + Uri.EscapeDataString("androidfitbitauth://com.example.healthapp")
                    + "&scope=" + Uri.EscapeDataString("activity nutrition");
                StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(strUrl)));
            }
        }

        /// <summary>
        /// The Fitbit sign-in's redirect brings its code here, which is exchanged for tokens
        /// (RequestTokens syncs straight after).
        /// </summary>
        void LinkFitbit(Intent intent)
        {
            string strUrl = intent?.Data?.ToString();
            // Launcher intents carry no such data and are ignored.
            if (strUrl != null && strUrl.StartsWith("androidfitbitauth://"))
            {
                // A query of "?code=abc&state=1" gives "abc", and a query without code gives null.
                string strCode = System.Web.HttpUtility.ParseQueryString(new System.Uri(strUrl).Query)["code"];
                // Refreshes only when tokens were obtained and the Wearables tab has a view. That
                // never holds on a cold start, because ShowLogin has just nulled m_Fragments.
                if (FitbitService.RequestTokens(strCode, "android") && m_Fragments?[3].View != null)
                {
                    ((WearablesFragment)m_Fragments[3]).UpdateImages();
                }
            }
        }

        /// <summary>
        /// The profile menu belongs to the main app: it is offered once the five tabs show.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            if (m_Fragments != null)
            {
                MenuInflater.Inflate(Resource.Menu.profile_menu, menu);
            }
            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Each mapped screen starts under 9000, so its return refreshes My Health.
            if (m_MenuScreens.TryGetValue(item.ItemId, out Type screen))
            {
                StartActivityForResult(new Intent(this, screen), 9000);
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }

        protected override void OnActivityResult(int requestCode, [Android.Runtime.GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Every other return, from menu and tracker screens alike, only refreshes My Health.
            if (requestCode == REQUEST_CODE_QUESTIONNAIRE)
            {
                ShowMainApp();
            }
            else
            {
                RefreshMyHealth();
            }
        }
    }
}
