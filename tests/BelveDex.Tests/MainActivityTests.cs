using Android.Host;
using Android.Webkit;
using Android.Widget;
using BelveDex.Droid;
using BelveDex.Droid.Activities;
using Xunit;

namespace BelveDex.Tests
{
    /// <summary>
    /// The app started from its launcher on the phone's host against the stand-in server: the
    /// sign-in routes, the tabs and the app links.
    /// </summary>
    public class MainActivityTests
    {
        public MainActivityTests() => TestSetup.FreshStart();

        static void AssertOnMyHealth(PhoneHost phone, string strGreeting)
        {
            // The null-conditional chain turns a missing view or null text into a failed assert
            // that prints the screen, instead of a NullReferenceException.
            Assert.True(((TextView)phone.Find("tvName"))?.Text?.StartsWith(strGreeting) == true, phone.Screen());
        }

        [Fact]
        public void MemberSignsInAndLandsOnMyHealth()
        {
            AssertOnMyHealth(TestSetup.SignIn("ann@example.com"), "Hi Ann A");
        }

        [Fact]
        public void NewMemberEntersPinAcceptsTermsAndPrivacyRegistersAndLandsOnMyHealth()
        {
            var phone = TestSetup.SignIn("pin@example.com");
            Assert.True(phone.Type("txtPin1", "WRONG1"));
            Assert.True(phone.Tap("btnContinueCompanyPin"));
            // A wrong PIN must give this dialog, and after OK the PIN screen must still be there
            // for a second try.
            Assert.Equal("That company PIN was not recognised, please check it and try again.", phone.Dialog?.Message);
            Assert.True(phone.AnswerDialog("OK"));
            Assert.NotNull(phone.Find("btnContinueCompanyPin"));

            Assert.True(phone.Type("txtPin1", "ACME2024"));
            Assert.True(phone.Tap("btnContinueCompanyPin"));
            Assert.True(phone.Find("btnAcceptTermsAndConditions") != null, phone.Screen());
            Assert.True(phone.Tap("btnAcceptTermsAndConditions"));
            Assert.True(phone.WaitIdle());
            Assert.True(phone.Tap("btnContinuePrivacyPolicy"));
            Assert.True(phone.WaitIdle());
            Assert.True(phone.Type("txtDisplayName", "Pat N"));
            Assert.True(phone.Type("txtHeightFeet", "5"));
            Assert.True(phone.Type("txtHeightInches", "10"));
            Assert.True(phone.Tap("btnRegister"));
            Assert.True(phone.WaitIdle(), phone.Screen());

            var profile = TestSetup.Server.State.Profiles["pin@example.com"];
            Assert.NotNull(profile.AcceptedTermsAndConditions);
            Assert.NotNull(profile.AcceptedPrivacyPolicy);
            // Five feet ten inches is 70 inches × 0.0254 = 1.778 m, which must be stored as 1.78.
            Assert.Equal(1.78m, profile.Height);
            AssertOnMyHealth(phone, "Hi Pat N");
        }

        [Fact]
        public void MemberWithOpenQuestionnaireReachesTheQuestionnairePage()
        {
            var phone = TestSetup.SignIn("resume@example.com");
            Assert.True(phone.Tap("btnResumeQuestionnaire"));
            Assert.True(phone.WaitIdle());
            Assert.IsType<ShowQuestionnaireActivity>(phone.Current);
            var web = (WebView)phone.Find("webViewQuestionnaire");
            // The questionnaire page must be opened for the member's questionnaire code, and the
            // page content must report it as in progress.
            Assert.EndsWith("/Bravavel/Questionnaire?code=BUPAWOW", web.Url);
            Assert.Contains("Status: InProgress", web.Content);
        }

        [Fact]
        public void ArticleLinkOpensHealthAdviceOnThatArticle()
        {
            var phone = TestSetup.SignIn("ann@example.com");
            Assert.True(phone.OpenLink("https://be-me.wellbeing.example/Bravavel?article=7"));
            Assert.True(phone.WaitIdle());
            Assert.EndsWith("/Bravavel/AppArticle?article=7", ((WebView)phone.Find("webhealthadvice")).Url);
        }

        [Fact]
        public void AccountLinkRestartsTheAppThroughSignInToMyHealth()
        {
            var phone = TestSetup.SignIn("ann@example.com");
            var first = phone.Current;
            Assert.True(phone.OpenLink("https://account.wellbeing.example/Account/signin?returnUrl=/Account/Manage"));
            Assert.True(phone.WaitIdle());
            // A different current activity instance shows that the app was restarted, not just
            // left on the same screen.
            Assert.NotSame(first, phone.Current);
            AssertOnMyHealth(phone, "Hi Ann A");
        }

        [Fact]
        public void YourServicesEapCallDialsTheClientNumberAndEachButtonWorksAgainOnReturn()
        {
            var phone = TestSetup.SignIn("ann@example.com");
            Assert.True(phone.Menu("menu_your_services"));
            Assert.True(phone.Tap("btn_yourservices_EAPCallUs"));
            Assert.Equal(new[] { "0800 000 1111" }, phone.DialedNumbers);

            // Back from the dialler or the browser, the member can use each button again.
            foreach (string strButton in new[] { "btn_yourservices_EAPCallUs", "btn_yourservices_silvercloud", "btn_yourservices_EAP", "btn_yourservices_silvercloud", "btn_yourservices_EAP" })
            {
                Assert.True(phone.Tap(strButton), strButton);
            }
            // After the loop, EAPCallUs has been tapped twice, giving 2 dialled numbers. The
            // silvercloud and EAP buttons have been tapped twice each, giving 4 opened URLs.
            Assert.Equal(2, phone.DialedNumbers.Count);
            Assert.Equal(4, phone.OpenedUrls.Count);
        }
    }
}
