// Stand-in for the state behind the servers the app talks to (the web sign-in, the account API,
// the app's own API and the Fitbit Web API): users, companies, tokens and stored measurements,
// all in memory, seeded from a JSON file.
using System.Security.Cryptography;
using System.Text.Json;

namespace BelveDex.StandIn
{
    public class SeedCompany
    {
        public Guid ClientGuid { get; set; }
        public string Name { get; set; }
        public string Pin { get; set; }
        public string GroupId { get; set; }
        public string CompanyId { get; set; }
        public bool Eap { get; set; }
        public string EapNumber { get; set; }
    }

    public class SeedProduct
    {
        public string MembershipNumber { get; set; }
        public string Group { get; set; }
        public string GroupId { get; set; }
        public string PolicyStatus { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }

    /// <summary>The app's own record of a member (the fields the app reads back).</summary>
    public class Profile
    {
        public Guid Id { get; set; }
        public Guid? ClientGuid { get; set; }
        public string DisplayName { get; set; }
        public string FirstName { get; set; }
        public string Surname { get; set; }
        public DateTime? DateOfBirth { get; set; }
        public string Gender { get; set; }
        public decimal Height { get; set; }
        public string CurrentImageUrl { get; set; }
        public DateTime? AcceptedTermsAndConditions { get; set; }
        public DateTime? AcceptedPrivacyPolicy { get; set; }
        public bool AllowClinician { get; set; }
        public bool ShowOnBoarding { get; set; }
        public bool Unsubscribed { get; set; }
        public int EmailFrequency { get; set; }
        public int PreferredDay { get; set; }
        public string HealthID { get; set; }
        public Guid? BRAVAVELGoldenID { get; set; }
        public bool IsHA { get; set; }
        public int MobileOS { get; set; }
        public DateTime LastLoginDateTime { get; set; }
    }

    public class SeedFitbitDay
    {
        /// <summary>0 is today, 1 yesterday, and so on, so the data always lies near the run date.</summary>
        public int DaysAgo { get; set; }
        public int Steps { get; set; }
        public int VeryActiveMinutes { get; set; }
        public int FairlyActiveMinutes { get; set; }
        /// <summary>Kilometres per activity name (Run, Walk, Swim, Bike...).</summary>
        public Dictionary<string, float> Distances { get; set; } = new();
        /// <summary>Minutes per activity name (Meditating, Yoga...).</summary>
        public Dictionary<string, int> ActivityMinutes { get; set; } = new();
        public int Calories { get; set; }
        public int Water { get; set; }
    }

    public class SeedFitbit
    {
        public string UserId { get; set; }
        public List<SeedFitbitDay> Days { get; set; } = new();
    }

    public class SeedUser
    {
        public string Email { get; set; }
        public Guid GoldenId { get; set; }
        public string Title { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public DateTime? Dob { get; set; }
        public string Gender { get; set; }
        public string Mobile { get; set; }
        /// <summary>Null when the seed names none; an empty list is sent as one.</summary>
        public List<string> BossIds { get; set; }
        public List<string> LifetimeIds { get; set; } = new();
        /// <summary>Company id per boss id, as the boss patient record names it.</summary>
        public Dictionary<string, string> BossCompanies { get; set; } = new();
        public List<SeedProduct> ProductSummaries { get; set; } = new();
        public Profile Profile { get; set; }
        public string QuestionnaireCode { get; set; }
        public string QuestionnaireState { get; set; }
        public List<string> AdditionalQuestionnaireCodes { get; set; } = new();
        public string MassMode { get; set; }
        public bool Portal { get; set; }
        public SeedFitbit Fitbit { get; set; }
    }

    public class SeedArticle
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Body { get; set; }
    }

    public class Seed
    {
        public string SignedInUser { get; set; }
        public List<SeedCompany> Companies { get; set; } = new();
        public List<SeedUser> Users { get; set; } = new();
        public List<SeedArticle> Articles { get; set; } = new();
    }

    public class Token
    {
        public string Email;
        public string Kind;
        /// <summary>
        /// Tokens here carry no lifetime: Expired becomes true when ExpireTokens or Refresh sets
        /// it, whereas Fitbit Web API access tokens lapse on their own after a fixed lifetime.
        /// </summary>
        public bool Expired;
    }

    public class Goal
    {
        public Guid GUID;
        public string Email;
        public string Metric;
        public DateTime StartDateTime;
        public DateTime TargetDateTime;
        public decimal? StartingValue;
        public decimal TargetValue;
        public bool PerDayGoal;
        public int NoTimesAWeek;
        public int NoOfWeeks;
        public Guid CreatedUserProfileID;
        public Guid UserProfileId;
        public DateTime CreationDateTime;
    }

    public class Challenge
    {
        public Guid Guid;
        public string OwnerEmail;
        public Guid? Client_Id;
        public string ShortDescription;
        public string LongDescription;
        public DateTime StartDateTime;
        public DateTime? EndDateTime;
        public bool? IsChallengeGroups;
        public string Type;
        public string Scope;
        public double? TargetNumber1;
        public double? TargetNumber2;
        public bool AllowManualMeasurements;
        public List<string> Members = new();
        public List<string> Invited = new();
    }

    public class Weight
    {
        public string Email;
        public decimal Kilos;
        public DateTime When;
    }

    /// <summary>Everything the stand-in server knows; every answer is computed from here.</summary>
    public class State
    {
        public readonly object Lock = new object();
        public Seed Seed;
        public string SignedInEmail;
        public bool SignInWithScope;
        public Dictionary<string, Token> AccessTokens = new();
        public Dictionary<string, Token> RefreshTokens = new();
        /// <summary>Sign-in, Fitbit and portal codes: code -> (email, kind); each is used once.</summary>
        public Dictionary<string, Token> Codes = new();
        public Dictionary<string, Profile> Profiles = new(StringComparer.OrdinalIgnoreCase);
        public List<Goal> Goals = new();
        public List<Challenge> Challenges = new();
        public List<Weight> Weights = new();
        /// <summary>Day totals per user, type and date.</summary>
        public Dictionary<(string Email, string Type, DateTime Day), decimal> Measurements = new();
        public Dictionary<string, string> MassModes = new(StringComparer.OrdinalIgnoreCase);
        public HashSet<string> RevokedFitbitUsers = new();

        public static State Load(string strSeedPath)
        {
            var seed = JsonSerializer.Deserialize<Seed>(File.ReadAllText(strSeedPath), new JsonSerializerOptions { PropertyNameCaseInsensitive = true, ReadCommentHandling = JsonCommentHandling.Skip });
            var state = new State { Seed = seed, SignedInEmail = seed.SignedInUser };
            foreach (var user in seed.Users)
            {
                if (user.Profile != null)
                {
                    user.Profile.FirstName ??= user.FirstName;
                    user.Profile.Surname ??= user.LastName;
                    user.Profile.DateOfBirth ??= user.Dob;
                    user.Profile.Gender ??= user.Gender;
                    user.Profile.BRAVAVELGoldenID ??= user.GoldenId;
                    state.Profiles[user.Email] = user.Profile;
                }
                state.MassModes[user.Email] = user.MassMode ?? "Stones_And_Pounds";
            }
            return state;
        }

        public SeedUser User(string strEmail) => Seed.Users.FirstOrDefault(u => string.Equals(u.Email, strEmail, StringComparison.OrdinalIgnoreCase));

        public static string NewSecret() => Convert.ToHexString(RandomNumberGenerator.GetBytes(16)).ToLowerInvariant();

        public string NewCode(string strEmail, string strKind)
        {
            lock (Lock)
            {
                string strCode = NewSecret();
                Codes[strCode] = new Token { Email = strEmail, Kind = strKind };
                return strCode;
            }
        }

        /// <summary>Takes a code once; null when unknown, used already or of another kind.</summary>
        public string TakeCode(string strCode, string strKind)
        {
            lock (Lock)
            {
                if (strCode != null && Codes.TryGetValue(strCode, out var token) && token.Kind == strKind)
                {
                    Codes.Remove(strCode);
                    return token.Email;
                }
                return null;
            }
        }

        public (string Access, string Refresh) IssueTokens(string strEmail, string strKind)
        {
            lock (Lock)
            {
                string strAccess = NewSecret(), strRefresh = NewSecret();
                AccessTokens[strAccess] = new Token { Email = strEmail, Kind = strKind };
                RefreshTokens[strRefresh] = new Token { Email = strEmail, Kind = strKind };
                return (strAccess, strRefresh);
            }
        }

        /// <summary>A refresh token is good once: it gives a new pair and the old pair stops working.</summary>
        public (string Access, string Refresh)? Refresh(string strRefresh, string strKind)
        {
            lock (Lock)
            {
                if (strRefresh == null || !RefreshTokens.TryGetValue(strRefresh, out var token) || token.Kind != strKind)
                {
                    return null;
                }
                RefreshTokens.Remove(strRefresh);
                foreach (var access in AccessTokens.Values.Where(t => t.Email == token.Email && t.Kind == strKind))
                {
                    access.Expired = true;
                }
                return IssueTokens(token.Email, strKind);
            }
        }

        /// <summary>Marks every access token of the user and kind (account, app or fitbit) expired.</summary>
        public int ExpireTokens(string strEmail, string strKind = "account")
        {
            lock (Lock)
            {
                var tokens = AccessTokens.Values.Where(t => string.Equals(t.Email, strEmail, StringComparison.OrdinalIgnoreCase) && t.Kind == strKind && !t.Expired).ToList();
                tokens.ForEach(t => t.Expired = true);
                return tokens.Count;
            }
        }

        /// <summary>Adds one measurement: synced values replace the day's total, manual ones add to it.</summary>
        public void StoreMeasurement(string strEmail, string strType, decimal dValue, DateTime dtWhen, bool blnManual)
        {
            lock (Lock)
            {
                var key = (strEmail.ToLowerInvariant(), strType.ToLowerInvariant(), dtWhen.Date);
                Measurements[key] = blnManual && Measurements.TryGetValue(key, out decimal dOld) ? dOld + dValue : dValue;
            }
        }

        public List<(DateTime Day, decimal Value)> MeasurementsFor(string strEmail, string strType, DateTime dtFrom, DateTime dtTo)
        {
            lock (Lock)
            {
                return Measurements.Where(m => m.Key.Email == strEmail.ToLowerInvariant() && m.Key.Type == strType.ToLowerInvariant() && m.Key.Day >= dtFrom.Date && m.Key.Day <= dtTo.Date)
                    .Select(m => (m.Key.Day, m.Value)).OrderBy(m => m.Day).ToList();
            }
        }
    }
}
