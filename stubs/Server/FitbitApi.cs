// Stand-in for the Fitbit Web API paths the app calls: the authorize page, oauth2/token (code and
// refresh), oauth2/revoke, and the daily activity, food log and water log summaries, answered
// from the seeded daily data. Errors come as {"errors":[{"errorType":...}]}.
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace BelveDex.StandIn
{
    public partial class StandInServer
    {
        static IResult FitbitError(string strType, string strMessage, int intStatus) =>
            J(new { errors = new[] { new { errorType = strType, message = strMessage } }, success = false }, intStatus);

        /// <summary>
        /// Only the Basic prefix is checked, so any client credentials pass, unlike Fitbit, which
        /// rejects an unknown client id or secret.
        /// </summary>
        static bool HasBasicAuth(HttpRequest request) => request.Headers.Authorization.ToString().StartsWith("Basic ", StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// expires_in is a string and scope is fixed here, whereas Fitbit sends expires_in as a
        /// number and scope as the scopes granted.
        /// </summary>
        object FitbitTokenReply(string strEmail, (string Access, string Refresh) tokens) => new
        {
            access_token = tokens.Access,
            expires_in = "28800",
            refresh_token = tokens.Refresh,
            scope = "activity nutrition",
            token_type = "Bearer",
            user_id = State.User(strEmail)?.Fitbit?.UserId
        };

        /// <summary>The day's seeded data for the token's Fitbit user, or an error reply.</summary>
        IResult WithFitbitDay(HttpRequest request, string strUserId, string strDate, Func<SeedFitbitDay, IResult> handler)
        {
            var caller = Caller(request, "fitbit");
            if (caller.Error == "expired") return FitbitError("expired_token", "Access token expired: " + Bearer(request), 401);
            if (caller.Error != null) return FitbitError("invalid_token", "Access token invalid", 401);
            var fitbit = State.User(caller.Email)?.Fitbit;
            if (fitbit == null || (strUserId != "-" && strUserId != fitbit.UserId)) return FitbitError("insufficient_permissions", "Not this user's data", 403);
            if (!DateTime.TryParseExact(strDate, "yyyy-MM-dd", null, System.Globalization.DateTimeStyles.None, out DateTime dtDay)) return FitbitError("validation", "Invalid date: " + strDate, 400);
            int intDaysAgo = (int)(DateTime.Today - dtDay.Date).TotalDays;
            return handler(fitbit.Days.FirstOrDefault(d => d.DaysAgo == intDaysAgo) ?? new SeedFitbitDay { DaysAgo = intDaysAgo });
        }

        void MapFitbitApi(WebApplication app)
        {
            // A code is issued at once for the signed-in email with no consent page, and client_id
            // and response_type are not checked, unlike Fitbit.
            app.MapGet("/oauth2/authorize", (string redirect_uri, string state) =>
            {
                string strEmail;
                lock (State.Lock) strEmail = State.SignedInEmail;
                if (string.IsNullOrEmpty(redirect_uri) || State.User(strEmail)?.Fitbit == null) return Page("Fitbit", "<p>No Fitbit account for this sign-in.</p>", 400);
                return Results.Redirect(redirect_uri + (redirect_uri.Contains('?') ? "&" : "?") + "code=" + State.NewCode(strEmail, "fitbitcode")
                    + (state == null ? "" : "&state=" + Uri.EscapeDataString(state)));
            });

            app.MapPost("/oauth2/token", async (HttpRequest request) =>
            {
                if (!HasBasicAuth(request)) return FitbitError("invalid_client", "Client authentication required", 401);
                var form = await request.ReadFormAsync();
                if (form["grant_type"] == "authorization_code")
                {
                    string strEmail = State.TakeCode(form["code"], "fitbitcode");
                    return strEmail == null ? FitbitError("invalid_grant", "Authorization code invalid: " + form["code"], 400) : J(FitbitTokenReply(strEmail, State.IssueTokens(strEmail, "fitbit")));
                }
                if (form["grant_type"] == "refresh_token")
                {
                    string strRefresh = form["refresh_token"];
                    string strEmail;
                    lock (State.Lock) strEmail = strRefresh != null && State.RefreshTokens.TryGetValue(strRefresh, out var t) ? t.Email : null;
                    var tokens = State.Refresh(strRefresh, "fitbit");
                    return tokens == null ? FitbitError("invalid_grant", "Refresh token invalid: " + strRefresh, 400) : J(FitbitTokenReply(strEmail, tokens.Value));
                }
                return FitbitError("unsupported_grant_type", "Unsupported grant type", 400);
            });

            // Revoking a token ends every token of that Fitbit link.
            app.MapPost("/oauth2/revoke", async (HttpRequest request) =>
            {
                if (!HasBasicAuth(request)) return FitbitError("invalid_client", "Client authentication required", 401);
                var form = await request.ReadFormAsync();
                string strToken = form["token"];
                lock (State.Lock)
                {
                    if (strToken != null && (State.AccessTokens.TryGetValue(strToken, out var t) || State.RefreshTokens.TryGetValue(strToken, out t)) && t.Kind == "fitbit")
                    {
                        if (State.AccessTokens.TryGetValue(strToken, out var access) && access.Expired) return FitbitError("expired_token", "Access token expired: " + strToken, 401);
                        foreach (var key in State.AccessTokens.Where(p => p.Value.Kind == "fitbit" && p.Value.Email == t.Email).Select(p => p.Key).ToList()) State.AccessTokens.Remove(key);
                        foreach (var key in State.RefreshTokens.Where(p => p.Value.Kind == "fitbit" && p.Value.Email == t.Email).Select(p => p.Key).ToList()) State.RefreshTokens.Remove(key);
                        State.RevokedFitbitUsers.Add(t.Email);
                    }
                }
                return J(new { });
            });

            // Goals, caloriesBMR, floors, elevation and lightly active minutes are fixed values
            // here, whereas Fitbit returns the user's own.
            app.MapGet("/1/user/{userId}/activities/date/{date}.json", (HttpRequest request, string userId, string date) => WithFitbitDay(request, userId, date, day => J(new
            {
                activities = day.ActivityMinutes.Select((a, i) => new
                {
                    activityId = 90000 + i, activityParentId = 90000 + i, activityParentName = a.Key, calories = a.Value * 4, description = "", distance = 0f,
                    duration = a.Value * 60000, hasStartTime = true, isFavorite = false, lastModified = DateTime.Today.AddDays(-day.DaysAgo),
                    logId = 1000L + i, name = a.Key, startDate = DateTime.Today.AddDays(-day.DaysAgo).ToString("yyyy-MM-dd"), startTime = "08:00", steps = 0
                }).ToList(),
                goals = new { activeMinutes = 30, caloriesOut = 2500, distance = 8.05f, floors = 10, steps = 10000 },
                summary = new
                {
                    activeScore = -1, activityCalories = (day.VeryActiveMinutes + day.FairlyActiveMinutes) * 8, caloriesBMR = 1600,
                    caloriesOut = 1600 + (day.VeryActiveMinutes + day.FairlyActiveMinutes) * 8,
                    distances = new[] { new { activity = "total", distance = day.Distances.Values.Sum() } }.Concat(day.Distances.Select(d => new { activity = d.Key, distance = d.Value })).ToList(),
                    elevation = 0f, fairlyActiveMinutes = day.FairlyActiveMinutes, floors = 0, lightlyActiveMinutes = 0, marginalCalories = 0,
                    sedentaryMinutes = 1440 - day.VeryActiveMinutes - day.FairlyActiveMinutes, steps = day.Steps, veryActiveMinutes = day.VeryActiveMinutes
                }
            })));

            // The food list is always empty and nutrients other than calories and water are zero,
            // unlike Fitbit.
            app.MapGet("/1/user/{userId}/foods/log/date/{date}.json", (HttpRequest request, string userId, string date) => WithFitbitDay(request, userId, date, day => J(new
            {
                foods = new object[0],
                summary = new { calories = day.Calories, carbs = 0f, fat = 0f, fiber = 0f, protein = 0f, sodium = 0, water = day.Water }
            })));

            app.MapGet("/1/user/{userId}/foods/log/water/date/{date}.json", (HttpRequest request, string userId, string date) => WithFitbitDay(request, userId, date, day => J(new
            {
                summary = new { water = day.Water },
                water = day.Water > 0 ? new[] { new { amount = day.Water, logId = 5000L + day.DaysAgo } } : new object[0]
            })));
        }
    }
}
