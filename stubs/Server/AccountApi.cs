// Stand-in for the insurer's account API (token exchange and refresh, contact details, external
// references, product summaries, boss patient records, questionnaire responses, portal redirect).
// An expired access token is answered with 401 and Code "token_expired".
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace BelveDex.StandIn
{
    public partial class StandInServer
    {
        const string CompanyExtensionUrl = "http://fhir.lumeon.com/dstu2/patient/company";

        static IResult AccountError(string strCode, string strMessage, int intStatus) =>
            J(new { Code = strCode, Message = strMessage, MessageId = State.NewSecret().Substring(0, 8) }, intStatus);

        /// <summary>Runs the handler for the caller of an account token, or answers 401.</summary>
        IResult WithAccount(HttpRequest request, Func<SeedUser, IResult> handler)
        {
            var caller = Caller(request, "account");
            if (caller.Error == "expired") return AccountError("token_expired", "Access token expired", 401);
            if (caller.Error != null) return AccountError("invalid_token", "Access token not recognised", 401);
            return handler(State.User(caller.Email));
        }

        static object TokenReply((string Access, string Refresh) tokens, string strScope) => new
        {
            refresh_token_expires_in = 86400,
            token_type = "Bearer",
            issued_at = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds().ToString(),
            client_id = ClientId,
            application_name = "BeMe",
            scope = strScope,
            expires_in = 3600,
            refresh_count = 0,
            access_token = tokens.Access,
            status = "approved",
            refresh_token = tokens.Refresh
        };

        /// <summary>A kind of id the member has none of is left out (null), as the service does; boss ids as seeded.</summary>
        static object ExternalReferences(SeedUser user) => new
        {
            membershipNo = user.ProductSummaries.Count == 0 ? null : user.ProductSummaries.Select(p => p.MembershipNumber).ToList(),
            lifetimeId = user.LifetimeIds.Count == 0 ? null : user.LifetimeIds,
            bossId = user.BossIds,
            cheersId = (string)null
        };

        void MapAccountApi(WebApplication app)
        {
            app.MapPost("/am/oauth2/access_token", async (HttpRequest request) =>
            {
                var form = await request.ReadFormAsync();
                string strGrant = form["grant_type"];
                if (strGrant == "authorization_code")
                {
                    string strEmail = State.TakeCode(form["code"], "signin");
                    return strEmail == null ? AccountError("invalid_grant", "Authorisation code not recognised", 400)
                        : J(TokenReply(State.IssueTokens(strEmail, "account"), "openid profile email"));
                }
                if (strGrant == "refresh_token")
                {
                    var tokens = State.Refresh(form["refresh_token"], "account");
                    return tokens == null ? AccountError("invalid_grant", "Refresh token not recognised", 400) : J(TokenReply(tokens.Value, "openid profile email"));
                }
                return AccountError("unsupported_grant_type", "Unsupported grant type", 400);
            });

            app.MapGet("/crm/v1/contact", (HttpRequest request) => WithAccount(request, user => J(new
            {
                bravavelGoldenId = user.GoldenId.ToString(),
                title = user.Title,
                firstName = user.FirstName,
                lastName = user.LastName,
                dob = user.Dob,
                isregisteredInForgeRock = true,
                gender = user.Gender,
                emailAddress1 = user.Email,
                mobilephone = user.Mobile,
                loginEmailAddress = user.Email,
                lifetimeId = user.LifetimeIds.FirstOrDefault(),
                holdsPolicyWithBravavel = user.ProductSummaries.Count > 0,
                isMainMemberOfAnyPolicy = user.ProductSummaries.Count > 0,
                myBravavelAccessAllowedForAnyPolicy = user.ProductSummaries.Count > 0,
                channel = "App"
            })));

            app.MapGet("/crm/v1/contact/{goldenId}/external-references", (HttpRequest request, Guid goldenId) => WithAccount(request, user =>
                user.GoldenId != goldenId ? AccountError("not_found", "No contact with that id for this account", 404) : J(ExternalReferences(user))));

            app.MapGet("/crm/v1/contact/external-references", (HttpRequest request) => WithAccount(request, user => J(ExternalReferences(user))));

            app.MapGet("/policy/v1/product-summaries", (HttpRequest request) => WithAccount(request, user => J(user.ProductSummaries.Select(p => new
            {
                myBravavelAccessAllowed = true,
                membershipNumber = p.MembershipNumber,
                lifetimeId = user.LifetimeIds.FirstOrDefault(),
                peopleCoveredInPolicy = 1,
                policyStatus = p.PolicyStatus,
                startDate = p.StartDate,
                endDate = p.EndDate,
                memberPolicyStartDate = p.StartDate,
                group = p.Group,
                groupId = p.GroupId,
                productType = "Health"
            }).ToList())));

            app.MapGet("/boss/v1/Patient/{bossId}", (HttpRequest request, string bossId) => WithAccount(request, user =>
            {
                if (user.BossIds?.Contains(bossId) != true) return AccountError("not_found", "No patient " + bossId, 404);
                var extension = new List<object>();
                if (user.BossCompanies.TryGetValue(bossId, out string strCompany))
                {
                    extension.Add(new { url = CompanyExtensionUrl, valueReference = new { reference = "Organization/" + strCompany, display = State.Seed.Companies.FirstOrDefault(c => c.CompanyId == strCompany)?.Name } });
                }
                return J(new
                {
                    resourceType = "Patient",
                    extension,
                    identifier = new[] { new { use = "official", system = "boss", value = bossId } },
                    name = new[] { new { use = "official", family = new[] { user.LastName }, given = new[] { user.FirstName }, prefix = new[] { user.Title } } },
                    gender = user.Gender,
                    birthDate = user.Dob?.ToString("yyyy-MM-dd"),
                    deceasedBoolean = false,
                    active = true
                });
            }));

            // The member's questionnaire responses: the first entry is the main questionnaire, the
            // rest are additional ones; status holds the questionnaire state.
            app.MapGet("/boss/v1/QuestionnaireResponse", (HttpRequest request) => WithAccount(request, user =>
            {
                var codes = user.QuestionnaireCode == null ? new List<string>() : new[] { user.QuestionnaireCode }.Concat(user.AdditionalQuestionnaireCodes).ToList();
                return J(new
                {
                    resourceType = "Bundle",
                    type = "searchset",
                    total = codes.Count.ToString(),
                    entry = codes.Select((c, i) => new
                    {
                        resource = new
                        {
                            id = user.GoldenId.ToString("N").Substring(0, 8) + "-" + i,
                            resourceType = "QuestionnaireResponse",
                            questionnaire = new { reference = "Questionnaire/" + c },
                            status = i == 0 ? user.QuestionnaireState : "NotStarted",
                            subject = new { reference = "Patient/" + user.BossIds?.FirstOrDefault(), display = user.FirstName + " " + user.LastName }
                        },
                        search = new { mode = "match" }
                    }).ToList()
                });
            }));

            app.MapGet("/biil/v2/redirect-uri", (HttpRequest request) => WithAccount(request, user =>
                !user.Portal ? AccountError("not_found", "No portal for this member", 404) : J(new
                {
                    dest_app_redirect_uri = Base(request) + "/BravavelTouch/Portal",
                    securityToken = State.NewCode(user.Email, "portal"),
                    source_app_type = "BeMeAndroid"
                })));
        }
    }
}
