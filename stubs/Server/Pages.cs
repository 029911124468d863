// Stand-in for the web sign-in and the web pages the app opens (health articles, app settings,
// terms, privacy policy, questionnaire, the insurer's portal). The sign-in page signs in, at once, the user it was told.
using System.Net;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace BelveDex.StandIn
{
    public partial class StandInServer
    {
        const string ClientId = "bemeapp";

        void MapPages(WebApplication app)
        {
            // The sign-in page: redirects straight to the mobile logon URL with a fresh code, in the
            // positional query shape that the app parses.
            IResult SignInPage(HttpRequest request)
            {
                string strEmail, strState = request.Query["state"].FirstOrDefault() ?? State.NewSecret().Substring(0, 12);
                bool blnScope;
                lock (State.Lock)
                {
                    strEmail = State.SignedInEmail;
                    blnScope = State.SignInWithScope;
                }
                if (strEmail == null || State.User(strEmail) == null)
                {
                    return Page("Sign in", "<p>No user is signed in.</p>", 401);
                }
                string strCode = State.NewCode(strEmail, "signin");
                string strIss = WebUtility.UrlEncode(Base(request) + "/am/oauth2");
                string strUrl = Base(request) + "/Account/mobilelogon?code=" + strCode
                    + (blnScope ? "&scope=openid%20profile%20email&iss=" + strIss : "&iss=" + strIss + "&session_state=" + State.NewSecret().Substring(0, 16))
                    + "&state=" + WebUtility.UrlEncode(strState) + "&client_id=" + ClientId;
                return Results.Redirect(strUrl);
            }
            app.MapGet("/", SignInPage);
            app.MapGet("/Account/signin", SignInPage);
            app.MapGet("/Account/login", SignInPage);

            // Where the sign-in lands; the app stops here and reads the query itself.
            app.MapGet("/Account/mobilelogon", (string code) =>
                Page("Signed in", "<p>Sign-in complete. Code: " + WebUtility.HtmlEncode(code) + "</p>"));

            app.MapGet("/PublicHome/Redirect", (HttpRequest request, string URL) =>
                URL != null && URL.StartsWith("/") && !URL.StartsWith("//") ? Results.Redirect(Base(request) + URL) : Page("Not found", "<p>Unknown page.</p>", 404));

            app.MapGet("/Bravavel/AppCategory", () =>
                Page("Health advice", "<ul>" + string.Concat(State.Seed.Articles.Select(a =>
                    "<li><a href=\"/Bravavel/AppArticle?article=" + a.Id + "\">" + WebUtility.HtmlEncode(a.Title) + "</a></li>")) + "</ul>"));

            app.MapGet("/Bravavel/AppArticle", (int article) =>
            {
                var objArticle = State.Seed.Articles.FirstOrDefault(a => a.Id == article);
                return objArticle == null ? Page("Not found", "<p>No article " + article + ".</p>", 404)
                    : Page(objArticle.Title, "<p>" + WebUtility.HtmlEncode(objArticle.Body) + "</p>");
            });

            app.MapGet("/Bravavel/AppSettings", () =>
            {
                string strEmail;
                lock (State.Lock) strEmail = State.SignedInEmail;
                State.MassModes.TryGetValue(strEmail ?? "", out string strMass);
                return Page("App settings", "<p>Account: " + WebUtility.HtmlEncode(strEmail) + "</p><p>Units: " + WebUtility.HtmlEncode(strMass) + "</p>");
            });

            // The signed-in member's questionnaire: the main one with its state, an additional one not started.
            app.MapGet("/Bravavel/Questionnaire", (string code) =>
            {
                string strEmail;
                lock (State.Lock) strEmail = State.SignedInEmail;
                var user = State.User(strEmail);
                string strState = user == null || code == null ? null
                    : string.Equals(user.QuestionnaireCode, code, StringComparison.OrdinalIgnoreCase) ? user.QuestionnaireState
                    : user.AdditionalQuestionnaireCodes.Contains(code, StringComparer.OrdinalIgnoreCase) ? "NotStarted" : null;
                return strState == null ? Page("Questionnaire", "<p>No questionnaire.</p>", 404)
                    : Page("Questionnaire " + code, "<p>Status: " + WebUtility.HtmlEncode(strState) + "</p><form><button>Continue</button></form>");
            });

            app.MapGet("/Bravavel/TermsAndConditions", () => Page("Terms and conditions", "<p>By using the app you agree to these terms.</p>"));
            app.MapGet("/Bravavel/PrivacyPolicy", () => Page("Privacy policy", "<p>How we use and keep your data.</p>"));

            // The insurer's portal, opened with a one-time security token from the account API.
            app.MapGet("/BravavelTouch/Portal", (string code) =>
            {
                string strEmail = State.TakeCode(code, "portal");
                var user = State.User(strEmail);
                return user == null ? Page("Bravavel Touch", "<p>This link has expired.</p>", 403)
                    : Page("Bravavel Touch", "<p>Welcome " + WebUtility.HtmlEncode(user.FirstName + " " + user.LastName) + "</p>");
            });
        }
    }
}
