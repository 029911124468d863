using System;
using System.Linq;
using System.Net.Http;
using System.Threading;
using Android.Host;
using Android.Views;
using Android.Widget;
using BelveDex.Droid;
using BelveDex.Services;
using BelveDex.StandIn;
using Xunit;

namespace BelveDex.Tests
{
    /// <summary>
    /// Fitbit on the phone against the stand-in server: linking from the Wearables tab through the
    /// authorize page and the redirect back into the app, the sync it starts, a sync whose token
    /// has expired or whose refresh is refused, and unlinking. Each test leaves the app unlinked.
    /// </summary>
    public class FitbitTests : IDisposable
    {
        public FitbitTests() => TestSetup.FreshStart();

        const string EMAIL = "ann@example.com";
        static StandInServer Server => TestSetup.Server;
        static readonly HttpClient m_Http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });

        /// <summary>Taps Fitbit on Wearables, follows the authorize page the app opened and opens its redirect in the app.</summary>
        static PhoneHost SignInAndLink()
        {
            var phone = TestSetup.SignIn(EMAIL);
            Assert.True(phone.Menu("menu_wearables"));
            Assert.True(phone.Tap("llFitbitTapBtn"));
            string strAuthorize = phone.OpenedUrls.Last();
            Assert.StartsWith(Server.BaseUrl + "/oauth2/authorize?", strAuthorize);
            using var response = m_Http.GetAsync(strAuthorize).Result;
            Assert.StartsWith("androidfitbitauth://com.example.healthapp?code=", response.Headers.Location.OriginalString);
            Assert.True(phone.OpenLink(response.Headers.Location.OriginalString));
            Assert.True(phone.WaitIdle(), phone.Screen());
            return phone;
        }

        static decimal[] StoredSteps(int intDays) => Server.State.MeasurementsFor(EMAIL, "Steps", DateTime.Today.AddDays(-intDays), DateTime.Today).Select(m => m.Value).ToArray();

        /// <summary>The day lists are posted in the background: waits a little for them.</summary>
        static void AssertStoredSteps(params decimal[] expected)
        {
            for (int i = 0; i < 50 && !StoredSteps(expected.Length - 1).SequenceEqual(expected); i++)
                Thread.Sleep(100);
            Assert.Equal(expected, StoredSteps(expected.Length - 1));
        }

        static string ShownSteps(PhoneHost phone)
        {
            var txt = (TextView)phone.Find("txtStepsConnectText");
            return txt.Visibility == ViewStates.Visible ? txt.Text : null;
        }

        public void Dispose()
        {
            App.FitbitToken = App.FitbitRefreshToken = App.FitbitUserId = "";
            FileAccess.WriteFitbitAuth();
        }

        [Fact]
        public void LinkingStoresTheTokensAndSyncsFromTheLastSyncToToday()
        {
            FileAccess.SetLastSyncedFitbitDate(DateTime.Now.AddDays(-2));
            var phone = SignInAndLink();

            Assert.Equal("7QX9Z1", App.FitbitUserId);
            Assert.False(Server.State.AccessTokens[App.FitbitToken].Expired);
            Assert.True(FitbitService.HasUserGotAccount());
            Assert.Equal(ViewStates.Visible, phone.Find("llFitbitIndicator").Visibility);
            AssertStoredSteps(6120, 10250, 8432);
            Assert.True(FileAccess.GetLastSyncedFitbitDate() > DateTime.Now.AddMinutes(-1));

            Assert.True(phone.Menu("menu_my_health"));
            Assert.Equal("8432", ShownSteps(phone));
            Assert.Equal(30, App.TodaysYogaMins);
            Assert.Equal(1500, App.TodaysWaterMl);
            // 5 km run + 1.2 km walk.
            Assert.Equal(3.85m, App.TodaysRunMiles);
        }

        [Fact]
        public void SyncLessThanADayAfterOneLateYesterdayFetchesToday()
        {
            FileAccess.SetLastSyncedFitbitDate(DateTime.Today.AddMinutes(-1));
            var phone = SignInAndLink();

            AssertStoredSteps(10250, 8432);
            Assert.True(phone.Menu("menu_my_health"));
            Assert.Equal("8432", ShownSteps(phone));
        }

        /// <summary>
        /// A request of the sync gets no answer (no network), or its token's refresh is refused:
        /// the sync fails and today's stored values stay.
        /// </summary>
        [Theory]
        [InlineData("/activities/date/", false)]
        [InlineData("/foods/log/date/", false)]
        [InlineData("/foods/log/date/", true)]
        [InlineData("/foods/log/water/", true)]
        public void SyncWithARequestFailingFailsAndKeepsTheStoredDay(string strPath, bool blnRefreshRefused)
        {
            SignInAndLink();
            Server.BeforeRequest = context =>
            {
                if (!context.Request.Path.Value.Contains(strPath)) return;
                if (blnRefreshRefused) Server.State.Refresh(App.FitbitRefreshToken, "fitbit");
                else context.Abort();
            };

            Assert.False(FitbitService.GetFitbitData());
            Assert.Equal(1850, Server.State.MeasurementsFor(EMAIL, "CaloriesIn", DateTime.Today, DateTime.Today).Single().Value);
        }

        /// <summary>Until it reaches today, no day's values show as today's.</summary>
        [Fact]
        public void SyncThatStopsMidwayFetchesTheDaysItMissedNextTime()
        {
            FileAccess.SetLastSyncedFitbitDate(DateTime.Now.AddDays(-2));
            // The refresh token is spent elsewhere as the sync reaches yesterday: it stops there.
            string strYesterday = DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd");
            Server.BeforeRequest = context =>
            {
                if (context.Request.Path.Value.Contains(strYesterday)) Server.State.Refresh(App.FitbitRefreshToken, "fitbit");
            };
            var phone = SignInAndLink();
            Assert.True(phone.Menu("menu_my_health"));
            Assert.Null(ShownSteps(phone));
            Server.BeforeRequest = null;
            (App.FitbitToken, App.FitbitRefreshToken) = Server.State.IssueTokens(EMAIL, "fitbit");

            Assert.True(FitbitService.GetFitbitData());
            AssertStoredSteps(6120, 10250, 8432);
        }

        [Fact]
        public void SyncWithAnExpiredTokenRefreshesItAndFinishes()
        {
            SignInAndLink();
            string strOldToken = App.FitbitToken;
            Assert.True(Server.ExpireTokens(EMAIL, "fitbit") > 0);
            lock (Server.State.Lock)
                foreach (var key in Server.State.Measurements.Keys.Where(k => k.Email == EMAIL).ToList())
                    Server.State.Measurements.Remove(key);
            FileAccess.SetLastSyncedFitbitDate(DateTime.Now.AddDays(-1));

            // The app starts again, with no step count of today: the main app shows My Health, then
            // syncs in the background.
            App.TodaysSteps = 0;
            var phone = TestSetup.SignIn(EMAIL);

            Assert.NotEqual(strOldToken, App.FitbitToken);
            Assert.False(Server.State.AccessTokens[App.FitbitToken].Expired);
            AssertStoredSteps(10250, 8432);
            Assert.Equal("8432", ShownSteps(phone));
        }

        [Fact]
        public void RefusedRefreshFailsTheSyncAndTheAppStillOpens()
        {
            SignInAndLink();
            string strToken = App.FitbitToken;
            // The refresh token is spent elsewhere, which also expires the app's access token.
            Assert.NotNull(Server.State.Refresh(App.FitbitRefreshToken, "fitbit"));

            var phone = TestSetup.SignIn(EMAIL);

            Assert.NotNull(phone.Find("tvName"));
            Assert.False(FitbitService.GetFitbitData());
            Assert.Equal(strToken, App.FitbitToken);
        }

        [Fact]
        public void UnlinkingRevokesAndClearsTheTokensAndTheTrackerIsNoLongerShown()
        {
            var phone = SignInAndLink();
            string strToken = App.FitbitToken;

            Assert.True(phone.Tap("llFitbitTapBtn"));

            Assert.Equal(("", "", ""), (App.FitbitToken, App.FitbitRefreshToken, App.FitbitUserId));
            Assert.Equal("", FileAccess.GetAndroidSelectedWearable());
            Assert.False(Server.State.AccessTokens.ContainsKey(strToken));
            Assert.Equal(ViewStates.Invisible, phone.Find("llFitbitIndicator").Visibility);
        }
    }
}
