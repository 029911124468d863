/*
 * Runs the app's sign-in path without a phone. The test server marks a member as signed in, the
 * Location of its sign-in page's redirect is captured, and Common.LogonRegister takes that URL and
 * returns where the app goes next. Results are checked on the returned Navigation value, on App's
 * user fields and tokens, and on any profiles the server created. Other tests cover bad or reused
 * codes, token refresh through ContinueLogin, and the company PIN step for members with no
 * employer.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using BelveDex.StandIn;
using BelveDex.UtilityClasses;
using Xunit;

namespace BelveDex.Tests
{
    /// <summary>
    /// Sign-in as the app does it: the sign-in page's redirect URL goes through Common.LogonRegister
    /// against the stand-in server's seeded users.
    /// </summary>
    public class SignInTests
    {
        public SignInTests() => TestSetup.FreshStart();

        static StandInServer Server => TestSetup.Server;
        /// <summary>
        /// Redirects are not followed, so the response comes back as is and its Location header
        /// holds the URL with the code.
        /// </summary>
        static readonly HttpClient m_Http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });

        /// <summary>The URL the sign-in page redirects to for the user.</summary>
        static string SignInRedirect(string strEmail, bool blnScope = false)
        {
            // Server.SignIn is called first, so the page's redirect is made for this member.
            Server.SignIn(strEmail, blnScope);
            // .Result waits for the request, which keeps this helper synchronous so it can sit
            // inside an expression.
            using var response = m_Http.GetAsync(Server.BaseUrl + "/Account/signin").Result;
            return response.Headers.Location.ToString();
        }

        /// <summary>
        /// Each row gives the member, whether a scope is added, and the expected next screen. A
        /// client GUID marks the rows where sign-in itself creates the profile and links it to that
        /// employer.
        /// </summary>
        [Theory]
        [InlineData("ann@example.com", false, Navigation.Dashboard, null)]
        [InlineData("ann@example.com", true, Navigation.Dashboard, null)]
        [InlineData("terms@example.com", false, Navigation.TermsAndConditions, null)]
        [InlineData("privacy@example.com", false, Navigation.PrivacyPolicy, null)]
        [InlineData("register@example.com", false, Navigation.RegisterMe, null)]
        [InlineData("resume@example.com", false, Navigation.ResumeQuestionnaire, null)]
        [InlineData("appointment@example.com", false, Navigation.ResumeQuestionnaireAppointment, null)]
        // No profile yet: the employer comes from the active policy, or from the boss record (a
        // later one when the first names a company with no client).
        [InlineData("lifetime@example.com", false, Navigation.TermsAndConditions, "6f1c2a4e-0d0b-4c55-9a51-1a2b3c4d5e01")]
        [InlineData("boss@example.com", false, Navigation.TermsAndConditions, "6f1c2a4e-0d0b-4c55-9a51-1a2b3c4d5e02")]
        [InlineData("laterboss@example.com", false, Navigation.TermsAndConditions, "6f1c2a4e-0d0b-4c55-9a51-1a2b3c4d5e01")]
        public async Task SignInRoutesEachMember(string strEmail, bool blnScope, Navigation expected, string strNewClientGuid)
        {
            Assert.Equal(expected, await Common.LogonRegister(SignInRedirect(strEmail, blnScope)));

            // When a profile was created, App must hold the new profile's id. Otherwise it must
            // hold the member's email.
            if (strNewClientGuid != null)
            {
                Assert.Equal(Guid.Parse(strNewClientGuid), Server.State.Profiles[strEmail].ClientGuid);
                Assert.Equal(Server.State.Profiles[strEmail].Id.ToString(), App.CurrentUserId);
            }
            else
            {
                Assert.Equal(strEmail, App.CurrentEmailAddress);
            }
            // For the default member, sign-in must also set the questionnaire code and the EAP
            // flag and number on App.
            if (strEmail == "ann@example.com")
            {
                Assert.Equal("BUPAWOW", App._QuestionnaireCode);
                Assert.True(App._ClientEAP);
                Assert.Equal("0800 000 1111", App._ClientEAPNumber);
            }
        }

        /// <summary>
        /// Each case spoils the redirect one way: an unknown code, a code already used by an
        /// earlier LogonRegister, everything after the first &amp; cut off, or a scope inserted
        /// before iss. Every case must end at the error screen.
        /// </summary>
        [Theory]
        [InlineData("badcode")]
        [InlineData("reused")]
        [InlineData("short")]
        [InlineData("scopeandsession")]
        public async Task SignInFailsOnBadCodeOrShape(string strCase)
        {
            string strUrl = SignInRedirect("ann@example.com");
            // The code is taken from between "code=" and the first &, so it must be the first
            // parameter.
            string strCode = strUrl.Split('&')[0].Split("code=")[1];
            if (strCase == "badcode") strUrl = strUrl.Replace(strCode, "nosuchcode");
            if (strCase == "reused") await Common.LogonRegister(strUrl);
            if (strCase == "short") strUrl = strUrl.Split('&')[0];
            if (strCase == "scopeandsession") strUrl = strUrl.Replace("&iss=", "&scope=openid&iss=");

            Assert.Equal(Navigation.Error, await Common.LogonRegister(strUrl));
            // For these two cases App must hold no access token afterwards, even though the reused
            // code's first call succeeded.
            if (strCase == "badcode" || strCase == "reused")
            {
                Assert.Null(App.Get_UserAccessToken());
            }
        }

        [Fact]
        public async Task ExpiredTokenIsRefreshedAndTheNewPairReachesApp()
        {
            Assert.Equal(Navigation.Dashboard, await Common.LogonRegister(SignInRedirect("ann@example.com")));
            string strOldAccess = App.Get_UserAccessToken(), strOldRefresh = App.Get_UserRefreshToken();
            // ExpireTokens returns how many tokens it expired. At least one must be expired, or
            // the refresh below would not be exercised.
            Assert.True(Server.ExpireTokens("ann@example.com") > 0);

            // ContinueLogin carries on with the stored tokens and must replace the expired pair
            // while still reaching the dashboard.
            Assert.Equal(Navigation.Dashboard, await Common.ContinueLogin());

            Assert.NotEqual(strOldAccess, App.Get_UserAccessToken());
            Assert.NotEqual(strOldRefresh, App.Get_UserRefreshToken());
            // The new access token must be live and the new refresh token held, while the old
            // refresh token is gone from the server.
            Assert.False(Server.State.AccessTokens[App.Get_UserAccessToken()].Expired);
            Assert.True(Server.State.RefreshTokens.ContainsKey(App.Get_UserRefreshToken()));
            Assert.False(Server.State.RefreshTokens.ContainsKey(strOldRefresh));
        }

        // The second member's boss id list is there but empty.
        [Theory]
        [InlineData("pin@example.com", "Pat", "Newman")]
        [InlineData("emptyboss@example.com", "Eve", "Ellis")]
        public async Task CompanyPinLinksANewMemberOnlyWithAKnownPin(string strEmail, string strFirstName, string strSurname)
        {
            // As on a fresh start of the app: sign-in keeps any earlier member's id.
            App.CurrentUserId = "";
            // The member has no employer link, so sign-in stops at the company PIN screen without
            // creating a profile.
            Assert.Equal(Navigation.CompanyPin, await Common.LogonRegister(SignInRedirect(strEmail)));
            Assert.False(Server.State.Profiles.ContainsKey(strEmail));

            // An unknown PIN keeps the member on the PIN screen and still creates no profile.
            Assert.Equal(Navigation.CompanyPin, Common.SubmitCompanyPin("NOSUCHPIN"));
            Assert.False(Server.State.Profiles.ContainsKey(strEmail));

            // A known PIN must create the profile, link it to that PIN's client, copy the names
            // from sign-in and move on to the terms.
            Assert.Equal(Navigation.TermsAndConditions, Common.SubmitCompanyPin("ACME2024"));
            var profile = Server.State.Profiles[strEmail];
            Assert.Equal(Guid.Parse("6f1c2a4e-0d0b-4c55-9a51-1a2b3c4d5e01"), profile.ClientGuid);
            Assert.Equal((strFirstName, strSurname), (profile.FirstName, profile.Surname));
            Assert.Equal(profile.Id.ToString(), App.CurrentUserId);
        }
    }
}
