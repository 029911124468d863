using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using BelveDex.Models;
using BelveDex.Models.BravavelAPI.APIUser;
using BelveDex.Models.JalreLinModels;
using BelveDex.Models.ResponseObjects;
using BelveDex.UtilityClasses;
using Newtonsoft.Json;

namespace BelveDex.Services
{
    /// <summary>
    /// Client of the app's own API (base App.AppAPIBase). GetAuthenticated trades the member's
    /// account token for a pair of app tokens that every later call sends; an expired app token is
    /// refreshed and the call made once more. A failed call gives null, false or Guid.Empty.
    /// </summary>
    public static class UserProfileService
    {
        static readonly HttpClient m_Client = new HttpClient();
        static string m_strAccessToken;
        static string m_strRefreshToken;

        /// <summary>
        /// Forgets the app tokens of any earlier member, so nothing is sent on their behalf.
        /// </summary>
        public static void Initialise()
        {
            m_strAccessToken = null;
            m_strRefreshToken = null;
        }

        #region Profile
        /// <summary>
        /// True when the member's current account token is accepted for this email; the app tokens
        /// it gives are kept for later calls.
        /// </summary>
        public static bool GetAuthenticated(string strvEmail)
        {
            var response = Call<UserAuthenticationResponse>(HttpMethod.Post, "/Authentication?email=" + Uri.EscapeDataString(strvEmail),
                new ExistingTokens { AccessToken = App.Get_UserAccessToken(), RefreshToken = App.Get_UserRefreshToken(), DeviceID = "android" });
            if (response == null || !response.Successful)
            {
                return false;
            }
            m_strAccessToken = response.accessToken;
            m_strRefreshToken = response.refreshToken;
            return true;
        }

        /// <summary>
        /// The stored profile for the email, or null when the member has none yet.
        /// </summary>
        public static UserProfileLite GetProfileFromEmail(string strvEmail)
        {
            return Call<UserProfileResponse>(HttpMethod.Get, "/UserProfile?email=" + Uri.EscapeDataString(strvEmail ?? ""))?.UserProfileLite;
        }

        /// <summary>
        /// The stored profile of App.CurrentUserId.
        /// </summary>
        public static UserProfileLite GetProfileFromUserGuid()
        {
            return Call<UserProfileResponse>(HttpMethod.Get, "/UserProfile/" + App.CurrentUserId)?.UserProfileLite;
        }

        /// <summary>
        /// Registers the member from their contact details with the account tokens given. On
        /// success the new user becomes the current user and its app tokens are kept.
        /// </summary>
        public static bool CreateNewUser(clsContactDetails contact, Guid? gvClientGuid, string strvBossIds, string strvAccessToken, string strvRefreshToken)
        {
            string strEmail = contact.loginEmailAddress ?? contact.emailAddress1;
            var create = new UserProfileToCreate
            {
                ClientGuid = gvClientGuid,
                FirstName = contact.firstName,
                Surname = contact.lastName,
                DateOfBirth = contact.dob,
                Gender = contact.gender,
                ShowOnBoarding = true,
                HealthID = strvBossIds,
                BRAVAVELGoldenID = contact.bravavelGoldenId == null ? (Guid?)null : Guid.Parse(contact.bravavelGoldenId),
                EmailAddress = strEmail,
                DeviceId = "android"
            };
            var response = Call<RegisterUserResponse>(HttpMethod.Post, "/UserProfile/Register", create, strvAccessToken);
            if (response == null || !response.Successful)
            {
                return false;
            }
            m_strAccessToken = response.accessToken;
            m_strRefreshToken = response.refreshToken;
            App.CurrentUserId = response.UserGuid.ToString();
            App.CurrentEmailAddress = strEmail;
            App.SetCurrentUserProfile(GetProfileFromUserGuid());
            return true;
        }

        public static bool UpdateUserProfile(UserProfileLite profile)
        {
            var update = new UserProfileToUpdate
            {
                Id = profile.Id,
                DisplayName = profile.DisplayName,
                FirstName = profile.FirstName,
                Surname = profile.Surname,
                ClientGuid = profile.ClientGuid,
                DateOfBirth = profile.DateOfBirth,
                Gender = profile.Gender,
                Height = profile.Height,
                Unsubscribed = profile.Unsubscribed,
                EmailFrequency = profile.EmailFrequency,
                PreferredDay = profile.PreferredDay,
                ShowOnBoarding = profile.ShowOnBoarding,
                AcceptedTermsAndConditions = profile.AcceptedTermsAndConditions,
                AcceptedPrivacyPolicy = profile.AcceptedPrivacyPolicy,
                BRAVAVELGoldenID = profile.BRAVAVELGoldenID,
                HealthID = profile.HealthID,
                AllowClinician = profile.AllowClinician
            };
            return Call<StandardResponse>(HttpMethod.Put, "/UserProfile", update)?.Successful == true;
        }

        /// <summary>
        /// Points the profile at the uploaded image; the current App profile takes the new address.
        /// </summary>
        public static bool UpdateUserImage(string strvImageName)
        {
            var response = Call<UserProfileResponse>(HttpMethod.Put, "/UserProfile/Image", new ImageUpdate { ImagePath = strvImageName });
            if (response == null || !response.Successful)
            {
                return false;
            }
            if (App.GetCurrentUserProfile() != null)
            {
                App.GetCurrentUserProfile().CurrentImageUrl = response.UserProfileLite?.CurrentImageUrl;
            }
            return true;
        }
        #endregion

        #region Client
        /// <summary>
        /// Sets App._ClientEAP and App._ClientEAPNumber from the member's employer.
        /// </summary>
        public static bool GetClientEAP()
        {
            var response = Call<BravavelClientEAPResponse>(HttpMethod.Get, "/Client/EAP");
            App._ClientEAP = response.IsEAP;
            App._ClientEAPNumber = response.EAPNumber;
            return response.Successful;
        }

        public static Guid? GetUserClientGuidFromBRAVAVELGroupID(string strvGroupId)
        {
            return Call<BravavelClientGuidResponse>(HttpMethod.Get, "/Client/Group/" + Uri.EscapeDataString(strvGroupId ?? ""))?.ClientGuid;
        }

        public static Guid? GetUserClientGuidFromBRAVAVELCompanyID(string strvCompanyId)
        {
            return Call<BravavelClientGuidResponse>(HttpMethod.Get, "/Client/Company/" + Uri.EscapeDataString(strvCompanyId ?? ""))?.ClientGuid;
        }

        /// <summary>
        /// The employer whose company PIN this is, or null.
        /// </summary>
        public static Guid? GetUserClientGuidViaCode(string strvPin)
        {
            return Call<BravavelClientGuidResponse>(HttpMethod.Get, "/Client/Code/" + Uri.EscapeDataString(strvPin ?? ""))?.ClientGuid;
        }
        #endregion

        #region Goals and challenges
        public static Guid StoreGoal(GoalLite goal)
        {
            return Call<StoreGoalResponse>(HttpMethod.Post, "/Goals", goal)?.NewGoalGuid ?? Guid.Empty;
        }

        /// <summary>
        /// The member's goals whose target date has not passed, with how far each has got.
        /// </summary>
        public static GoalsOverviewResponse GetActiveGoals()
        {
            return Call<GoalsOverviewResponse>(HttpMethod.Get, "/Goals/Active");
        }

        public static Guid StoreChallenge(ChallengeLite challenge)
        {
            return Call<StoreChallengeResponse>(HttpMethod.Post, "/Challenges", challenge)?.NewChallengeGuid ?? Guid.Empty;
        }

        public static ChallengeLite FetchChallenge(Guid gvChallengeId)
        {
            return Call<FetchChallengeResponse>(HttpMethod.Get, "/Challenges/" + gvChallengeId)?.Challenge;
        }

        public static bool UpdateChallenge(ChallengeUpdate update)
        {
            return Call<StandardResponse>(HttpMethod.Put, "/Challenges", update)?.Successful == true;
        }

        /// <summary>
        /// The challenges the member belongs to that have not ended.
        /// </summary>
        public static ChallengesOverviewResponse GetActiveChallenges()
        {
            return Call<ChallengesOverviewResponse>(HttpMethod.Get, "/Challenges/Active");
        }

        public static bool InviteToChallenge(List<string> lstvEmails, Guid gvChallengeId)
        {
            var invite = new InviteToChallenge { ChallengeGuid = gvChallengeId.ToString(), Friend = lstvEmails.Select(e => new BravavelFriend { UserEmail = e }).ToList() };
            return Call<StandardResponse>(HttpMethod.Post, "/Challenges/Invite", invite)?.Successful == true;
        }
        #endregion

        #region Measurements
        /// <summary>
        /// Stores the measurements, one inner list per metric. A manual entry is sent as a single
        /// measurement taken at dtvMeasureDateTime; a sync carries its last sync time.
        /// </summary>
        public static async Task<bool> StoreWearablesData(List<List<WearablesMetricsForDay>> lstvData, DateTime? dtvLastSync, DateTime? dtvMeasureDateTime, bool blnvManual)
        {
            var data = new WearablesData
            {
                Singular = blnvManual,
                SingleMetricDate = dtvMeasureDateTime,
                LastSyncDate = dtvLastSync,
                Days = lstvData.Select(l => new Day { WearablesMetricsForDay = l }).ToList()
            };
            return (await CallAsync<StandardResponse>(HttpMethod.Post, "/Wearables", data, null, false).ConfigureAwait(false))?.Successful == true;
        }

        /// <summary>
        /// The stored points of one measurement type (steps, stand, caloriesin, meditation,
        /// hydration, exercise) over the chosen period.
        /// </summary>
        public static GraphPointsResponse FetchGraphData(string strvType, Common.eTime enumvRange)
        {
            return Call<GraphPointsResponse>(HttpMethod.Get, "/Graph?type=" + Uri.EscapeDataString(strvType) + "&range=" + enumvRange);
        }

        public static bool StoreLatestWeight(int intvStones, int intvPounds)
        {
            return Call<StandardResponse>(HttpMethod.Post, "/Weight", new KioskMeasurement { WeightStones = intvStones, WeightPounds = intvPounds })?.Successful == true;
        }

        public static bool StoreLatestWeight_Kilos(double dblvKilos)
        {
            return Call<StandardResponse>(HttpMethod.Post, "/Weight/Kilos", new KioskMeasurement_Kilos { Kilos = dblvKilos })?.Successful == true;
        }

        /// <summary>
        /// The member's chosen units; the current App.UserMassMode when the server cannot say.
        /// </summary>
        public static async Task<MassMode> GetMassMode()
        {
            var response = await CallAsync<IsKilosResponse>(HttpMethod.Get, "/MassMode", null, null, false).ConfigureAwait(false);
            if (response == null || !response.Successful)
            {
                return App.UserMassMode;
            }
            return response.IsKilos ? MassMode.Kilograms : MassMode.Stones_And_Pounds;
        }
        #endregion

        #region Helpers
        static T Call<T>(HttpMethod method, string strPath, object body = null, string strBearer = null)
        {
            return CallAsync<T>(method, strPath, body, strBearer, false).ConfigureAwait(false).GetAwaiter().GetResult();
        }

        /// <summary>
        /// One call with the app token (or the bearer given). An expired app token is refreshed and
        /// the call made once more. Any other failure gives default(T).
        /// </summary>
        static async Task<T> CallAsync<T>(HttpMethod method, string strPath, object body, string strBearer, bool blnRetried)
        {
            var request = new HttpRequestMessage(method, App.AppAPIBase + strPath);
            string strToken = strBearer ?? m_strAccessToken;
            if (strToken != null)
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", strToken);
            }
            if (body != null)
            {
                request.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            }
            using (var response = await m_Client.SendAsync(request).ConfigureAwait(false))
            {
                string strBody = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                if (response.StatusCode == HttpStatusCode.Unauthorized && strBearer == null && !blnRetried && strBody.Contains("token_expired") && await RefreshTokens().ConfigureAwait(false))
                {
                    return await CallAsync<T>(method, strPath, body, null, true).ConfigureAwait(false);
                }
                if (!response.IsSuccessStatusCode)
                {
                    return default(T);
                }
                return JsonConvert.DeserializeObject<T>(strBody);
            }
        }

        static async Task<bool> RefreshTokens()
        {
            var response = await CallAsync<NewTokensAccessResponse>(HttpMethod.Post, "/Authentication/Refresh",
                new ExistingTokens { AccessToken = m_strAccessToken, RefreshToken = m_strRefreshToken, DeviceID = "android" }, null, true).ConfigureAwait(false);
            if (!response.Successful)
            {
                return false;
            }
            m_strAccessToken = response.AccessToken;
            m_strRefreshToken = response.RefreshToken;
            return true;
        }
        #endregion
    }
}
