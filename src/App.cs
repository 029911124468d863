/*
 * Keeps process-wide static state that the sign-in flow and the screens read and write directly.
 * The server bases are built once, when the static fields initialize, from BELVEDEX_SERVER or each
 * host's default. Later fields build on earlier ones, so their textual order matters. Tokens and
 * the profile sit behind getter and setter methods, while flags and measurements are public
 * fields.
 */
using System;
using BelveDex.Models;
using BelveDex.UtilityClasses;
using BelveDex.ViewModels.BRAVAVEL;

namespace BelveDex
{
    /// <summary>
    /// Static app state shared by the login logic and the screens, and the server settings: the one
    /// environment variable BELVEDEX_SERVER points every server base at one host; unset, each keeps
    /// its own host. BELVEDEX_STORAGE is the blob storage connection string.
    /// </summary>
    public static class App
    {
        /// <summary>
        /// A trailing slash is trimmed so the suffixes below add exactly one, where a value ending
        /// in "/" would otherwise give "//api". This field must stay first, because C# runs static
        /// field initializers in textual order and every base below reads it.
        /// </summary>
        static readonly string m_strServer = Environment.GetEnvironmentVariable("BELVEDEX_SERVER")?.TrimEnd('/');

        /// <summary>
        /// BaseBeMe ends with a slash and TalmeZoBeMeBase has none, so callers append
        /// "Bravavel/..." to the first and "/Account/..." to the second.
        /// </summary>
        public static string BaseBeMe = (m_strServer ?? "https://be-me.wellbeing.example") + "/";
        public static string TalmeZoBeMeBase = m_strServer ?? "https://be-me.wellbeing.example";
        public static string AccountAPIBase = m_strServer ?? "https://account.wellbeing.example";
        public static string AppAPIBase = (m_strServer ?? "https://be-me.wellbeing.example") + "/api";
        public static string FitbitAPIBase = m_strServer ?? "https://api.fitbit.com";
        public static string FitbitSignInBase = m_strServer ?? "https://www.fitbit.com";
        /// <summary>
        /// Built from BaseBeMe, so it must stay below that field. Placed above it, BaseBeMe would
        /// still be null and the result would be just "Bravavel/AppSettings".
        /// </summary>
        public static string BravavelTouchAppSettingsURL = BaseBeMe + "Bravavel/AppSettings";
        /// <summary>Null when unset: each caller then keeps its own placeholder.</summary>
        public static string StorageConnectionString = Environment.GetEnvironmentVariable("BELVEDEX_STORAGE");
        public static string AndroidUserAgent = "BelveDexAndroidApp";

        #region Login state
        public static string _SystemAccessToken;
        static string m_strUserAccessToken;
        static string m_strUserRefreshToken;
        public static string Get_UserAccessToken() => m_strUserAccessToken;
        public static string Get_UserRefreshToken() => m_strUserRefreshToken;
        public static void Set_UserAccessToken(string token) => m_strUserAccessToken = token;
        public static void Set_UserRefreshToken(string token) => m_strUserRefreshToken = token;

        public static bool _SetAcceptedTermsAndConditions;
        public static bool _AcceptedTermsAndConditions;
        public static bool _SetAcceptedPrivacyPolicy;
        public static bool _AcceptedPrivacyPolicy;
        public static bool _SetClientGUID;
        public static Guid? _ClientGUID;
        public static bool _SetBossID;
        public static string _BossID;
        public static bool _HasLifetimeId;
        public static bool _SetQuestionnaireCode;
        public static string _QuestionnaireCode = "";
        public static QuestionnaireStatus? _QuestionnaireState;
        public static bool _CheckRegisterMe;
        public static bool _SetDisplayName;
        public static string _DisplayName;
        public static bool _SetIsUserClinician;
        public static bool _IsUserClinician;
        public static bool _ClientEAP;
        public static string _ClientEAPNumber;

        public static string CurrentUserId = "";
        public static string CurrentEmailAddress;
        public static int MobileOS;
        static UserProfileLite m_CurrentUserProfile;
        public static UserProfileLite GetCurrentUserProfile() => m_CurrentUserProfile;
        public static void SetCurrentUserProfile(UserProfileLite profile) => m_CurrentUserProfile = profile;
        public static string LastKnownLargeProfileImage;
        /// <summary>
        /// With no profile the left side is null, so this reports a change unless
        /// LastKnownLargeProfileImage is null too.
        /// </summary>
        public static bool HasLargeProfileImageChanged() => m_CurrentUserProfile?.CurrentImageUrl != LastKnownLargeProfileImage;
        #endregion

        #region Links
        public static string RequiredHealthArticleURL = "";
        public static bool StartOrResumeQuestionnaire;
        /// <summary>The account link that the login page opens next, if one came into the app.</summary>
        public static string StoredAccountURL;

        /// <summary>
        /// Joins with "&amp;" when the URL already has a query and with "?" otherwise: "a?b=1"
        /// becomes "a?b=1&amp;medium=android", and "a" becomes "a?medium=android". The result
        /// replaces any stored link, and a null url throws on Contains.
        /// </summary>
        public static void AppendMediumAndStore(string url)
        {
            StoredAccountURL = url + (url.Contains("?") ? "&" : "?") + "medium=android";
        }
        #endregion

        #region Measurements
        public static MassMode UserMassMode = MassMode.Stones_And_Pounds;
        public static string LatestWeight;
        public static string LatestBodyFat;
        public static string LatestBloodPressure;
        public static int CardiovascularPercent;
        public static int DiabetesPercent;
        public static int SleepPercent;
        public static int MentalPercent;
        public static int AlcoholPercent;
        public static int SmokingPercent;
        public static int BMIPercent;
        public static int ActivityPercent;
        public static decimal TodaysSteps;
        public static decimal TodaysStandHours;
        public static decimal TodaysExerciseMins;
        public static decimal TodaysCaloriesKCal;
        public static decimal TodaysWaterMl;
        public static decimal TodaysMindfulnessMins;
        public static decimal TodaysRunMiles;
        public static decimal TodaysSwimMiles;
        public static decimal TodaysCycleMiles;
        public static decimal TodaysYogaMins;
        public static decimal TodaysHIITMins;

        /// <summary>
        /// Uses the exact pounds-to-kilograms factor, then decimal's default midpoint-to-even
        /// rounding to one place: 10 pounds is 4.5359237, which gives 4.5.
        /// </summary>
        public static decimal GetKilosFromPounds(int pounds) => Math.Round(pounds * 0.45359237m, 1);
        #endregion

        #region Fitbit
        /// <summary>
        /// Each value is read once, when the static fields initialize. A null read becomes "", so
        /// these fields start non-null.
        /// </summary>
        public static string FitbitToken = Services.FileAccess.Read("FitbitToken") ?? "";
        public static string FitbitRefreshToken = Services.FileAccess.Read("FitbitRefreshToken") ?? "";
        public static string FitbitUserId = Services.FileAccess.Read("FitbitUserId") ?? "";
        #endregion
    }
}
