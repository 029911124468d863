using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using BelveDex.Models;
using BelveDex.Models.BravavelAPI.APIUser;
using BelveDex.Models.BravavelAPI.Login;
using BelveDex.Models.BravavelAPI.Questionnaire;
using BelveDex.Models.BravavelAPI.System;
using BelveDex.ViewModels.BRAVAVEL;
using Newtonsoft.Json;

namespace BelveDex.Services
{
    /// <summary>
    /// Client of the insurer's account API (base App.AccountAPIBase). Each call returns (result, new
    /// access token, new refresh token): when the server answers that the access token has expired,
    /// the call refreshes with the refresh token, retries once and hands back the new pair; the
    /// tokens are null when unchanged. A failed call returns null.
    /// </summary>
    public static class BravavelAPIService
    {
        public enum BossClient
        {
            Default
        }

        static readonly HttpClient m_Client = new HttpClient();
        const string m_strClientId = "bemeapp";

        /// <summary>
        /// True when the account API base is an absolute address the client can call.
        /// </summary>
        public static bool TestTheClass()
        {
            return Uri.IsWellFormedUriString(App.AccountAPIBase, UriKind.Absolute);
        }

        /// <summary>
        /// Exchanges the sign-in code for the member's token pair; null when the code is refused.
        /// </summary>
        internal static clsLoginAccessToken GetAccessTokenFromAuthCode(string code)
        {
            return PostToken(new Dictionary<string, string>
            {
                { "grant_type", "authorization_code" },
                { "code", code },
                { "client_id", m_strClientId },
                { "redirect_uri", App.TalmeZoBeMeBase + "/Account/mobilelogon" }
            });
        }

        public static Tuple<clsContactDetails, string, string> getContactDetailsCRMAPI(string strvAccessToken, string strvRefreshToken, bool blnvRetried)
        {
            return Get<clsContactDetails>("/crm/v1/contact", strvAccessToken, strvRefreshToken, blnvRetried);
        }

        internal static Tuple<clsExternalReferences, string, string> getExternalSystemReferences(string strvAccessToken, string strvRefreshToken, Guid gvGoldenId, bool blnvRetried)
        {
            return Get<clsExternalReferences>("/crm/v1/contact/" + gvGoldenId + "/external-references", strvAccessToken, strvRefreshToken, blnvRetried);
        }

        /// <summary>
        /// The member's boss IDs joined with commas, e.g. ["A1", "B2"] gives "A1,B2".
        /// </summary>
        public static Tuple<string, string, string> getBossIDs(string strvAccessToken, string strvRefreshToken, string strvLifetimeIds)
        {
            var response = Get<clsExternalReferences>("/crm/v1/contact/external-references" + (strvLifetimeIds == null ? "" : "?lifetimeIds=" + Uri.EscapeDataString(strvLifetimeIds)), strvAccessToken, strvRefreshToken, false);
            if (response == null)
            {
                return null;
            }
            string strBossIDs = response.Item1?.bossId == null ? null : string.Join(",", response.Item1.bossId);
            return new Tuple<string, string, string>(strBossIDs, response.Item2, response.Item3);
        }

        internal static Tuple<clsPatientDetails, string, string> getPatientDetails(string strvAccessToken, string strvRefreshToken, string strvBossId, bool blnvRetried)
        {
            return Get<clsPatientDetails>("/boss/v1/Patient/" + Uri.EscapeDataString(strvBossId), strvAccessToken, strvRefreshToken, blnvRetried);
        }

        internal static Tuple<List<clsProductSummary>, string, string> getProductSummaries(string strvAccessToken, string strvRefreshToken, bool blnvRetried)
        {
            return Get<List<clsProductSummary>>("/policy/v1/product-summaries", strvAccessToken, strvRefreshToken, blnvRetried);
        }

        /// <summary>
        /// Returns (questionnaire code, additional codes, state, new access token, new refresh
        /// token). The first questionnaire response is the member's questionnaire, the rest are
        /// additional; with none the code is "none" and the state NotAvailable.
        /// </summary>
        public static Tuple<string, List<string>, QuestionnaireStatus, string, string> getQuestionnaireCode(string strvAccessToken, string strvRefreshToken, Guid gvUserId, Guid gvClientGuid, string strvBossIds)
        {
            var response = Get<clsPatientList>("/boss/v1/QuestionnaireResponse?userId=" + gvUserId + "&clientGuid=" + gvClientGuid + "&bossIds=" + Uri.EscapeDataString(strvBossIds ?? ""), strvAccessToken, strvRefreshToken, false);
            if (response == null || response.Item1 == null)
            {
                return null;
            }
            // "Questionnaire/BUPAWOW" gives "BUPAWOW".
            List<string> lstCodes = (response.Item1.entry ?? Enumerable.Empty<clsPatientListEntry>())
                .Select(e => e.resource?.questionnaire?.reference?.Split('/').Last()).Where(c => !string.IsNullOrEmpty(c)).ToList();
            if (lstCodes.Count == 0)
            {
                return new Tuple<string, List<string>, QuestionnaireStatus, string, string>("none", new List<string>(), QuestionnaireStatus.NotAvailable, response.Item2, response.Item3);
            }
            QuestionnaireStatus status;
            if (!Enum.TryParse(response.Item1.entry.First().resource.status, true, out status))
            {
                status = QuestionnaireStatus.NotAvailable;
            }
            return new Tuple<string, List<string>, QuestionnaireStatus, string, string>(lstCodes[0], lstCodes.Skip(1).ToList(), status, response.Item2, response.Item3);
        }

        /// <summary>
        /// The address of the insurer's portal with a one-time security token for the member.
        /// </summary>
        public static Tuple<clsRedirectBiiLURI, string, string> getRedirectURI_BiiL2(string strvAccessToken, string strvRefreshToken, BossClient enumvClient, bool blnvRetried)
        {
            return Get<clsRedirectBiiLURI>("/biil/v2/redirect-uri?client=" + enumvClient, strvAccessToken, strvRefreshToken, blnvRetried);
        }

        #region Helpers
        static clsLoginAccessToken PostToken(Dictionary<string, string> dicValues)
        {
            using (var response = m_Client.PostAsync(App.AccountAPIBase + "/am/oauth2/access_token", new FormUrlEncodedContent(dicValues)).ConfigureAwait(false).GetAwaiter().GetResult())
            {
                if (!response.IsSuccessStatusCode)
                {
                    return null;
                }
                return JsonConvert.DeserializeObject<clsLoginAccessToken>(response.Content.ReadAsStringAsync().ConfigureAwait(false).GetAwaiter().GetResult());
            }
        }

        /// <summary>
        /// One GET with the access token. On an expired token (and not yet retried) the pair is
        /// refreshed and the call made once more; the new pair comes back in Item2 and Item3.
        /// </summary>
        static Tuple<T, string, string> Get<T>(string strPath, string strvAccessToken, string strvRefreshToken, bool blnvRetried) where T : class
        {
            var request = new HttpRequestMessage(HttpMethod.Get, App.AccountAPIBase + strPath);
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", strvAccessToken);
            using (var response = m_Client.SendAsync(request).ConfigureAwait(false).GetAwaiter().GetResult())
            {
                string strBody = response.Content.ReadAsStringAsync().ConfigureAwait(false).GetAwaiter().GetResult();
                if (response.StatusCode == HttpStatusCode.Unauthorized && !blnvRetried && JsonConvert.DeserializeObject<clsErrorResult>(strBody)?.Code == "token_expired")
                {
                    var tokens = PostToken(new Dictionary<string, string>
                    {
                        { "grant_type", "refresh_token" },
                        { "refresh_token", strvRefreshToken },
                        { "client_id", m_strClientId }
                    });
                    if (tokens == null)
                    {
                        return null;
                    }
                    var retried = Get<T>(strPath, tokens.access_token, tokens.refresh_token, true);
                    return new Tuple<T, string, string>(retried?.Item1, tokens.access_token, tokens.refresh_token);
                }
                if (!response.IsSuccessStatusCode)
                {
                    return null;
                }
                return new Tuple<T, string, string>(JsonConvert.DeserializeObject<T>(strBody), null, null);
            }
        }
        #endregion
    }
}
