// Stand-in for the app's own API (under /api): authentication against a signed-in account,
// profiles, employer lookups, EAP, goals, challenges and invites, wearables measurements, graph
// points, weights and the mass mode. An expired app token is answered with 401 "token_expired".
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace BelveDex.StandIn
{
    public partial class StandInServer
    {
        static IResult Ok(string strMessage = "OK") => J(new { Successful = true, ResponseMessage = strMessage });
        static IResult Fail(string strMessage, int intStatus = 200) => J(new { Successful = false, ResponseMessage = strMessage }, intStatus);

        IResult WithApp(HttpRequest request, Func<string, IResult> handler)
        {
            var caller = Caller(request, "app");
            if (caller.Error != null) return Fail(caller.Error == "expired" ? "token_expired" : "invalid_token", 401);
            lock (State.Lock) return handler(caller.Email);
        }

        async Task<IResult> WithApp<T>(HttpRequest request, Func<string, T, IResult> handler)
        {
            var caller = Caller(request, "app");
            if (caller.Error != null) return Fail(caller.Error == "expired" ? "token_expired" : "invalid_token", 401);
            T body = await Body<T>(request);
            lock (State.Lock) return handler(caller.Email, body);
        }

        Profile ProfileOf(string strEmail) => strEmail != null && State.Profiles.TryGetValue(strEmail, out var p) ? p : null;

        string EmailOfProfile(Guid gId) => State.Profiles.FirstOrDefault(p => p.Value.Id == gId).Key;

        SeedCompany CompanyOf(Guid? gClient) => State.Seed.Companies.FirstOrDefault(c => c.ClientGuid == gClient);

        static IResult ClientGuid(SeedCompany company) => J(new { Successful = true, ResponseMessage = company == null ? "Not found" : "OK", ClientGuid = company?.ClientGuid });

        decimal Total(string strEmail, string strType, DateTime dtFrom, DateTime dtTo) => State.MeasurementsFor(strEmail, strType, dtFrom, dtTo).Sum(m => m.Value);

        /// <summary>A goal's current value, which PercentComplete works from: the latest weight for a weight goal,
        /// today's value for a per-day goal, otherwise the total logged over the goal's span.</summary>
        decimal? EndingValue(Goal goal) => goal.Metric == "Weight"
            ? State.Weights.Where(w => w.Email == goal.Email).OrderBy(w => w.When).LastOrDefault()?.Kilos
            : goal.PerDayGoal ? Total(goal.Email, goal.Metric, DateTime.Today, DateTime.Today)
            : Total(goal.Email, goal.Metric, goal.StartDateTime, goal.TargetDateTime);

        /// <summary>How far a goal has got, from its EndingValue (or, per day, the days stored for it).</summary>
        int PercentComplete(Goal goal, decimal? dEnding)
        {
            decimal dPercent;
            if (goal.Metric == "Weight")
            {
                if (dEnding == null || goal.StartingValue == null || goal.StartingValue == goal.TargetValue) return 0;
                dPercent = (goal.StartingValue.Value - dEnding.Value) / (goal.StartingValue.Value - goal.TargetValue) * 100;
            }
            else if (goal.PerDayGoal)
            {
                var days = State.MeasurementsFor(goal.Email, goal.Metric, goal.StartDateTime, goal.TargetDateTime);
                int intNeeded = goal.NoTimesAWeek * goal.NoOfWeeks > 0 ? goal.NoTimesAWeek * goal.NoOfWeeks : Math.Max(1, (int)(goal.TargetDateTime.Date - goal.StartDateTime.Date).TotalDays + 1);
                dPercent = days.Count(d => d.Value >= goal.TargetValue) * 100m / intNeeded;
            }
            else
            {
                dPercent = goal.TargetValue == 0 ? 0 : dEnding.Value / goal.TargetValue * 100;
            }
            return (int)Math.Clamp(dPercent, 0, 100);
        }

        object ChallengeLite(Challenge c, string strEmail) => new
        {
            c.Guid,
            Id = c.Guid,
            c.Client_Id,
            c.ShortDescription,
            c.LongDescription,
            c.StartDateTime,
            c.EndDateTime,
            c.IsChallengeGroups,
            c.Type,
            c.Scope,
            c.TargetNumber1,
            c.TargetNumber2,
            UserPartOfChallenge = c.Members.Contains(strEmail, StringComparer.OrdinalIgnoreCase),
            c.AllowManualMeasurements
        };

        void MapAppApi(WebApplication app)
        {
            // The account token of the signed-in member proves the email; the answer is a pair of
            // app tokens.
            app.MapPost("/api/Authentication", async (HttpRequest request, string email) =>
            {
                var existing = await Body<JsonElement>(request);
                string strAccount = existing.TryGetProperty("AccessToken", out var a) ? a.GetString() : null;
                lock (State.Lock)
                {
                    if (strAccount == null || !State.AccessTokens.TryGetValue(strAccount, out var token) || token.Kind != "account" || token.Expired
                        || !string.Equals(token.Email, email, StringComparison.OrdinalIgnoreCase))
                    {
                        return J(new { Successful = false, ResponseMessage = "Not authenticated", accessToken = (string)null, refreshToken = (string)null });
                    }
                    var tokens = State.IssueTokens(token.Email, "app");
                    return J(new { Successful = true, ResponseMessage = "OK", accessToken = tokens.Access, refreshToken = tokens.Refresh });
                }
            });

            app.MapPost("/api/Authentication/Refresh", async (HttpRequest request) =>
            {
                var existing = await Body<JsonElement>(request);
                var tokens = State.Refresh(existing.TryGetProperty("RefreshToken", out var r) ? r.GetString() : null, "app");
                return tokens == null ? J(new { Successful = false, ResponseMessage = "Refresh token not recognised" }, 401)
                    : J(new { Successful = true, ResponseMessage = "OK", AccessToken = tokens.Value.Access, RefreshToken = tokens.Value.Refresh });
            });

            app.MapGet("/api/UserProfile", (HttpRequest request, string email) => WithApp(request, caller =>
                !string.Equals(caller, email, StringComparison.OrdinalIgnoreCase) ? Fail("Not your profile", 403)
                    : J(new { Successful = true, ResponseMessage = ProfileOf(caller) == null ? "No profile" : "OK", UserProfileLite = ProfileOf(caller) })));

            app.MapGet("/api/UserProfile/{id:guid}", (HttpRequest request, Guid id) => WithApp(request, caller =>
                ProfileOf(caller)?.Id != id ? Fail("Not your profile", 403) : J(new { Successful = true, ResponseMessage = "OK", UserProfileLite = ProfileOf(caller) })));

            // Registration is made with the member's account token and answers app tokens too.
            app.MapPost("/api/UserProfile/Register", async (HttpRequest request) =>
            {
                var caller = Caller(request, "account");
                if (caller.Error != null) return Fail(caller.Error == "expired" ? "token_expired" : "invalid_token", 401);
                var create = await Body<Profile>(request);
                lock (State.Lock)
                {
                    if (ProfileOf(caller.Email) != null) return Fail("A profile already exists for " + caller.Email);
                    create.Id = Guid.NewGuid();
                    create.LastLoginDateTime = DateTime.Now;
                    create.AcceptedTermsAndConditions = null;
                    create.AcceptedPrivacyPolicy = null;
                    State.Profiles[caller.Email] = create;
                    var tokens = State.IssueTokens(caller.Email, "app");
                    return J(new { Successful = true, ResponseMessage = "OK", UserGuid = create.Id, accessToken = tokens.Access, refreshToken = tokens.Refresh });
                }
            });

            app.MapPut("/api/UserProfile", (HttpRequest request) => WithApp<Profile>(request, (caller, update) =>
            {
                var profile = ProfileOf(caller);
                if (profile == null || profile.Id != update.Id) return Fail("Not your profile", 403);
                update.CurrentImageUrl = profile.CurrentImageUrl;
                update.MobileOS = profile.MobileOS;
                update.IsHA = profile.IsHA;
                update.LastLoginDateTime = profile.LastLoginDateTime;
                State.Profiles[caller] = update;
                return Ok();
            }));

            app.MapPut("/api/UserProfile/Image", (HttpRequest request) => WithApp<JsonElement>(request, (caller, image) =>
            {
                var profile = ProfileOf(caller);
                string strPath = image.TryGetProperty("ImagePath", out var p) ? p.GetString() : null;
                if (profile == null || string.IsNullOrEmpty(strPath)) return Fail("No profile or image");
                profile.CurrentImageUrl = "/appimages/" + strPath;
                return J(new { Successful = true, ResponseMessage = "OK", UserProfileLite = profile });
            }));

            app.MapGet("/api/Client/EAP", (HttpRequest request) => WithApp(request, caller =>
            {
                var company = CompanyOf(ProfileOf(caller)?.ClientGuid);
                return J(new { Successful = company != null, ResponseMessage = company == null ? "No employer" : "OK", IsEAP = company?.Eap ?? false, EAPNumber = company?.Eap == true ? company.EapNumber : null });
            }));
            app.MapGet("/api/Client/Group/{groupId}", (HttpRequest request, string groupId) => WithApp(request, _ => ClientGuid(State.Seed.Companies.FirstOrDefault(c => c.GroupId == groupId))));
            app.MapGet("/api/Client/Company/{companyId}", (HttpRequest request, string companyId) => WithApp(request, _ => ClientGuid(State.Seed.Companies.FirstOrDefault(c => c.CompanyId == companyId))));
            app.MapGet("/api/Client/Code/{pin}", (HttpRequest request, string pin) => WithApp(request, _ => ClientGuid(State.Seed.Companies.FirstOrDefault(c => string.Equals(c.Pin, pin, StringComparison.OrdinalIgnoreCase)))));

            app.MapPost("/api/Goals", (HttpRequest request) => WithApp<Goal>(request, (caller, goal) =>
            {
                if (ProfileOf(caller) == null) return Fail("No profile");
                goal.GUID = Guid.NewGuid();
                goal.Email = caller;
                goal.CreationDateTime = DateTime.Now;
                State.Goals.Add(goal);
                return J(new { Successful = true, ResponseMessage = "OK", NewGoalGuid = goal.GUID });
            }));

            app.MapGet("/api/Goals/Active", (HttpRequest request) => WithApp(request, caller => J(new
            {
                Successful = true,
                ResponseMessage = "OK",
                UserGoalsBravavel = State.Goals.Where(g => g.Email == caller && g.TargetDateTime.Date >= DateTime.Today).Select(g =>
                {
                    decimal? dEnding = EndingValue(g);
                    return new
                    {
                        g.GUID, g.Metric, GoalState = 1, g.StartDateTime, g.TargetDateTime, g.StartingValue, g.TargetValue, g.PerDayGoal,
                        g.NoTimesAWeek, g.NoOfWeeks, g.CreatedUserProfileID, g.UserProfileId, EndingValue = dEnding, PercentComplete = PercentComplete(g, dEnding), g.CreationDateTime
                    };
                }).ToList()
            })));

            app.MapPost("/api/Challenges", (HttpRequest request) => WithApp<Challenge>(request, (caller, challenge) =>
            {
                if (ProfileOf(caller) == null) return Fail("No profile");
                challenge.Guid = Guid.NewGuid();
                challenge.OwnerEmail = caller;
                challenge.Members = new List<string> { caller };
                challenge.Invited = new List<string>();
                State.Challenges.Add(challenge);
                return J(new { Successful = true, ResponseMessage = "OK", NewChallengeGuid = challenge.Guid });
            }));

            app.MapGet("/api/Challenges/{id:guid}", (HttpRequest request, Guid id) => WithApp(request, caller =>
            {
                var challenge = State.Challenges.FirstOrDefault(c => c.Guid == id);
                return challenge == null ? Fail("No such challenge", 404) : J(new { Successful = true, ResponseMessage = "OK", Challenge = ChallengeLite(challenge, caller) });
            }));

            app.MapPut("/api/Challenges", (HttpRequest request) => WithApp<JsonElement>(request, (caller, update) =>
            {
                var challenge = State.Challenges.FirstOrDefault(c => c.Guid == update.GetProperty("Id").GetGuid());
                if (challenge == null || challenge.OwnerEmail != caller) return Fail("Not your challenge", 403);
                challenge.ShortDescription = update.GetProperty("ShortDescription").GetString();
                challenge.LongDescription = update.GetProperty("LongDescription").GetString();
                challenge.StartDateTime = update.GetProperty("StartDateTime").GetDateTime();
                challenge.EndDateTime = update.GetProperty("EndDateTime").ValueKind == JsonValueKind.Null ? null : update.GetProperty("EndDateTime").GetDateTime();
                challenge.Scope = update.GetProperty("Scope").GetString();
                challenge.TargetNumber1 = update.GetProperty("TargetNumber1").ValueKind == JsonValueKind.Null ? null : update.GetProperty("TargetNumber1").GetDouble();
                challenge.TargetNumber2 = update.GetProperty("TargetNumber2").ValueKind == JsonValueKind.Null ? null : update.GetProperty("TargetNumber2").GetDouble();
                challenge.AllowManualMeasurements = update.GetProperty("AllowManualMeasurements").GetBoolean();
                return Ok();
            }));

            app.MapGet("/api/Challenges/Active", (HttpRequest request) => WithApp(request, caller => J(new
            {
                Successful = true,
                ResponseMessage = "OK",
                ChallengesOverview = State.Challenges.Where(c => c.Members.Contains(caller, StringComparer.OrdinalIgnoreCase) && (c.EndDateTime == null || c.EndDateTime.Value.Date >= DateTime.Today)).Select(c =>
                {
                    // Members are ranked by their total of the challenge's type since it started.
                    var ranking = c.Members.OrderByDescending(m => Total(m, c.Type ?? "", c.StartDateTime, c.EndDateTime ?? DateTime.Today)).ToList();
                    int intPosition = ranking.FindIndex(m => string.Equals(m, caller, StringComparison.OrdinalIgnoreCase)) + 1;
                    return new
                    {
                        c.Guid, c.ShortDescription, c.LongDescription, c.StartDateTime, c.EndDateTime, ImageUrl = "/Content/Images/Challenges/" + c.Type + ".png",
                        State = "Active", c.Type, c.Scope, NumberOfMembers = c.Members.Count, ChallengeOwner = ProfileOf(c.OwnerEmail)?.Id, IsUserAMember = true,
                        TargetValue1 = (decimal?)c.TargetNumber1, TargetValue2 = (decimal?)c.TargetNumber2, c.IsChallengeGroups,
                        CurrentUserPosition = (long)intPosition, CurrentUserPositionDisplay = intPosition + " of " + c.Members.Count, c.AllowManualMeasurements
                    };
                }).ToList()
            })));

            app.MapPost("/api/Challenges/Invite", (HttpRequest request) => WithApp<JsonElement>(request, (caller, invite) =>
            {
                var challenge = State.Challenges.FirstOrDefault(c => c.Guid.ToString() == invite.GetProperty("ChallengeGuid").GetString());
                if (challenge == null || !challenge.Members.Contains(caller, StringComparer.OrdinalIgnoreCase)) return Fail("Not a member of that challenge", 403);
                foreach (var friend in invite.GetProperty("Friend").EnumerateArray())
                {
                    string strEmail = friend.GetProperty("UserEmail").GetString();
                    if (!string.IsNullOrWhiteSpace(strEmail) && !challenge.Invited.Contains(strEmail, StringComparer.OrdinalIgnoreCase))
                    {
                        challenge.Invited.Add(strEmail);
                    }
                }
                return Ok("Invited " + challenge.Invited.Count);
            }));

            app.MapPost("/api/Wearables", (HttpRequest request) => WithApp<JsonElement>(request, (caller, data) =>
            {
                int intCount = 0;
                foreach (var day in data.GetProperty("Days").EnumerateArray())
                {
                    foreach (var metric in day.GetProperty("WearablesMetricsForDay").EnumerateArray())
                    {
                        State.StoreMeasurement(caller, metric.GetProperty("Type").GetString() ?? "", metric.GetProperty("MeasureValue1").GetDecimal(),
                            metric.GetProperty("MeasureDateTime").GetDateTime(), metric.GetProperty("ManualMeasurement").GetBoolean());
                        intCount++;
                    }
                }
                return Ok("Stored " + intCount);
            }));

            app.MapGet("/api/Graph", (HttpRequest request, string type, string range) => WithApp(request, caller =>
            {
                int intMonths = range switch { "six" => 6, "three" => 3, "one" => 1, _ => 0 };
                DateTime dtFrom = intMonths == 0 ? DateTime.MinValue : DateTime.Today.AddMonths(-intMonths);
                var points = State.MeasurementsFor(caller, type ?? "", dtFrom, DateTime.Today).Select(m => new { TestDateTime = m.Day, Value1 = (float)m.Value, Value2 = 0f }).ToArray();
                return J(new { Successful = true, ResponseMessage = "OK", GraphPoints = points });
            }));

            app.MapPost("/api/Weight", (HttpRequest request) => WithApp<JsonElement>(request, (caller, m) =>
            {
                int intPounds = m.GetProperty("WeightStones").GetInt32() * 14 + m.GetProperty("WeightPounds").GetInt32();
                State.Weights.Add(new Weight { Email = caller, Kilos = Math.Round(intPounds * 0.45359237m, 1), When = DateTime.Now });
                return Ok();
            }));

            app.MapPost("/api/Weight/Kilos", (HttpRequest request) => WithApp<JsonElement>(request, (caller, m) =>
            {
                State.Weights.Add(new Weight { Email = caller, Kilos = Math.Round(m.GetProperty("Kilos").GetDecimal(), 1), When = DateTime.Now });
                return Ok();
            }));

            app.MapGet("/api/MassMode", (HttpRequest request) => WithApp(request, caller =>
                J(new { Successful = true, ResponseMessage = "OK", IsKilos = State.MassModes.TryGetValue(caller, out string strMode) && strMode == "Kilograms" })));
        }
    }
}
