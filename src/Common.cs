/*
 * Runs the app's sign-in after an authorisation-code redirect and picks the next Navigation
 * screen. It parses the redirect, resets the cached login state on App, swaps the code for tokens,
 * then looks up the contact, matches or creates a local profile, finds the user's company, checks
 * consents and routes by questionnaire status. Each remote call returns a Tuple: Item1 holds the
 * data, and Item2 and Item3, when not null, are replacement access and refresh tokens that are
 * copied to App and to locals before the next call. ContinueLogin and SubmitCompanyPin read the
 * tokens that Logon leaves on App. BlobHelpers separately turns stored profile image paths into
 * time-limited read-only blob URLs.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using static BelveDex.Services.BravavelAPIService;
using Microsoft.WindowsAzure.Storage.Blob;
using Microsoft.WindowsAzure.Storage;
using BelveDex.Services;
using BelveDex.Models;
using BelveDex.UtilityClasses;

namespace BelveDex
{
    /// <summary>
    /// Provides a common area of static login and helper functions.
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// Splits the redirect URL on '?' and '&amp;' and reads the parameters by position. Each
        /// fixed-length "name=" prefix is cut off by its length alone and the name is never
        /// checked, so the order of the parameters is a precondition. Six pieces mean code, scope,
        /// iss, state and client_id follow the base URL. Five pieces mean scope is absent. Any
        /// other count returns Error before Logon runs, so App state is left untouched.
        /// </summary>
        public static async Task<Navigation> LogonRegister(string strCurrentURL)
        {
            string[] arrResponse = strCurrentURL.Split(new char[] { '?', '&' });

            string strRedirectURL = App.BaseBeMe + "/PublicHome/Redirect?URL=/Bravavel/AppCategory";

            //Parameter 1 = code (Authorization code)
            //Parameter 2 = scope (space delimited scopes)
            //Parameter 3 = iss (Issuer identifier)
            //Parameter 4 = session_state (session helper)
            //Parameter 5 = state (nonce used)
            //Parameter 6 = client_id (BeMe client ID)
            if (arrResponse.Length == 6)
            {
                // Example: "base?code=abc&scope=openid&iss=X&state=n1&client_id=c9" splits into
                // six pieces, and "code=abc".Substring(5) gives "abc" while
                // "client_id=c9".Substring(10) gives "c9". A piece shorter than its prefix makes
                // Substring throw, and nothing in this method catches it.
                string strUserAuthorisationCode = arrResponse[1].Substring(5);//Auth Code
                string strScope = arrResponse[2].Substring(6);//scope
                string strISS = arrResponse[3].Substring(4);//issuer
                string strState = arrResponse[4].Substring(6);//State
                string strClient_id = arrResponse[5].Substring(10);//Client ID

                return await Logon(strUserAuthorisationCode, strScope, strISS, strState, strClient_id);
            }
            //Parameter 1 = code (Authorization code)
            //Parameter 2 = iss (Issuer identifier)
            //Parameter 3 = session_state (session helper)
            //Parameter 4 = state (nonce used)
            //Parameter 5 = client_id (BeMe client ID)
            else if (arrResponse.Length == 5)
            {
                // The same positional reading shifted by one: indices 1 to 4 are read as code,
                // iss, state and client_id.
                string strUserAuthorisationCode = arrResponse[1].Substring(5);//Auth Code
                string strISS = arrResponse[2].Substring(4);//issuer
                string strState = arrResponse[3].Substring(6);//State
                string strClient_id = arrResponse[4].Substring(10);//Client ID

                // An empty string stands in for the missing scope.
                return await Logon(strUserAuthorisationCode, "", strISS, strState, strClient_id);
            }
            else
            {
                return Navigation.Error;
            }
        }

        /// <summary>
        /// Resets the cached login flags and values on App before doing anything else, so a failed
        /// attempt leaves those fields at their defaults rather than at an earlier session's
        /// values. Each _SetX flag pairs with its value _X and records whether this login has
        /// filled it in. Returns Error for a null or empty code, for a null token response, or for
        /// any exception.
        /// </summary>
        public static async Task<Navigation> Logon(string code, string scope, string iss, string state, string client_id)
        {
            UserProfileService.Initialise();

            // The tokens are cleared first so that every exit below returns with either no tokens
            // or the newly issued ones.
            App._SystemAccessToken = null;
            App.Set_UserAccessToken(null);
            App.Set_UserRefreshToken(null);

            App._SetAcceptedTermsAndConditions = false;
            App._AcceptedTermsAndConditions = false;
            App._SetAcceptedPrivacyPolicy = false;
            App._AcceptedPrivacyPolicy = false;
            App._SetClientGUID = false;
            App._ClientGUID = null;
            App._SetBossID = false;
            App._BossID = null;
            App._SetQuestionnaireCode = false;
            App._QuestionnaireCode = "";
            App._QuestionnaireState = null;
            App._CheckRegisterMe = false;

            App._SetDisplayName = false;
            App._DisplayName = null;

            App._CheckRegisterMe = false;

            App._SetIsUserClinician = true; //Since the user hasn't logged in yet, set visible to true until we know what role type the user has
            App._IsUserClinician = false; //Since the user hasn't logged in yet, set default to false until we know what role type the user has

            if (code != null && code != "")
            {
                try
                {
                    //Test the Class...
                    TestTheClass();

                    //Get the Bravavel Access Token
                    var response = GetAccessTokenFromAuthCode(code);

                    // A null response means the code could not be exchanged; the tokens stay null
                    // and Error is returned.
                    if (response != null)
                    {
                        // The tokens go onto App before ContinueLogin runs, because that method
                        // reads them back from App rather than taking them as arguments.
                        App.Set_UserAccessToken(response.access_token);
                        App.Set_UserRefreshToken(response.refresh_token);

                        return await ContinueLogin();
                    }
                    else
                    {
                        return Navigation.Error;
                    }

                }
                catch (Exception ex)
                {
                    // Any exception thrown during the exchange, or anywhere inside ContinueLogin,
                    // ends here as Error, for example Guid.Parse on a malformed golden id.
                    return Navigation.Error;
                }
            }
            return Navigation.Error;
        }
        /// <summary>
        /// Resolves the signed-in contact to a local profile and picks the next screen. The steps
        /// run in this order: contact details, external reference IDs, the authentication check,
        /// the profile lookup, and then one of two paths. A new user, or one with no company, goes
        /// through company assignment. A user with a company goes through profile sync, the consent
        /// checks and questionnaire routing. Returns Error when the contact call or its Item1 is
        /// null, when authentication fails, or when the questionnaire lookup returns null.
        /// </summary>
        public static async Task<Navigation> ContinueLogin()
        {
            // These locals mirror App's tokens. Each call below may return replacements, and the
            // newest pair is always passed on to the next call.
            string strvUserAccessToken = App.Get_UserAccessToken();
            string strvUserRefreshToken = App.Get_UserRefreshToken();

            var contactDetails = getContactDetailsCRMAPI(App.Get_UserAccessToken(), App.Get_UserRefreshToken(), false);
            if (contactDetails != null)
            {
                // Tokens are replaced here only when both come back; a lone token is ignored at
                // this step.
                if (contactDetails.Item2 != null && contactDetails.Item3 != null)
                {
                    App.Set_UserAccessToken(contactDetails.Item2);
                    strvUserAccessToken = contactDetails.Item2;
                    App.Set_UserRefreshToken(contactDetails.Item3);
                    strvUserRefreshToken = contactDetails.Item3;
                }
                if (contactDetails.Item1 != null)
                {
                    #region Set Up Variables with Contact Details
                    Guid? gFoundClientGuid = null;
                    // When bravavelGoldenId is null, the external reference lookup receives
                    // Guid.Empty. A malformed id makes Guid.Parse throw.
                    Guid ClientGUID = Guid.Empty;
                    bool blnProfileChanged = false;
                    string strvBossIDs = null;
                    string strvLifetimeIDs = null;

                    UserProfileLite userprofile = null;

                    if (contactDetails.Item1.bravavelGoldenId != null)
                    {
                        ClientGUID = Guid.Parse(contactDetails.Item1.bravavelGoldenId);
                    }
                    #endregion

                    #region Get Client PIN or Eponent for BossIDs and Lifetime IDs
                    var externalReferenceIDs = getExternalSystemReferences(strvUserAccessToken, strvUserRefreshToken, ClientGUID, false);
                    if (externalReferenceIDs != null)
                    {
                        if (externalReferenceIDs.Item2 != null && externalReferenceIDs.Item3 != null)
                        {
                            App.Set_UserAccessToken(externalReferenceIDs.Item2);
                            strvUserAccessToken = externalReferenceIDs.Item2;
                            App.Set_UserRefreshToken(externalReferenceIDs.Item3);
                            strvUserRefreshToken = externalReferenceIDs.Item3;
                        }
                        if (externalReferenceIDs.Item1 != null)
                        {
                            //Process Boss IDs...
                            if (externalReferenceIDs.Item1.bossId != null)
                            {
                                // Joins the boss IDs with commas in the order received, e.g.
                                // ["B1","B2"] gives "B1,B2". An empty list leaves strvBossIDs null
                                // but still sets _SetBossID to true, with _BossID null.
                                foreach (var objBossId in externalReferenceIDs.Item1.bossId)
                                {
                                    if (strvBossIDs == null || strvBossIDs == "")
                                    {
                                        strvBossIDs = objBossId;
                                    }
                                    else
                                    {
                                        //Additional bossIDs for Family Plan
                                        strvBossIDs = strvBossIDs + "," + objBossId;
                                    }
                                }
                                App._SetBossID = true;
                                App._BossID = strvBossIDs;
                            }

                            //Process Lifetime Report IDs...
                            if (externalReferenceIDs.Item1.lifetimeId != null)
                            {
                                // _HasLifetimeId counts entries, so a list holding only empty
                                // strings still sets it true while strvLifetimeIDs stays null.
                                // Empty strings are skipped when joining, e.g. ["", "L1", "L2"]
                                // gives "L1,L2". When the reference call or its Item1 is null,
                                // _HasLifetimeId keeps whatever value it had before.
                                App._HasLifetimeId = externalReferenceIDs.Item1.lifetimeId.Count > 0;
                                foreach (var objLifetimeId in externalReferenceIDs.Item1.lifetimeId)
                                {
                                    if (objLifetimeId != null && objLifetimeId != "")
                                    {
                                        if (strvLifetimeIDs == null || strvLifetimeIDs == "")
                                        {
                                            strvLifetimeIDs = objLifetimeId;
                                        }
                                        else
                                        {
                                            if (objLifetimeId != null)
                                            {
                                                //Additional Health IDs for Couples so get both if supplied
                                                strvLifetimeIDs = strvLifetimeIDs + "," + objLifetimeId;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                App._HasLifetimeId = false;
                            }
                        }
                    }
                    #endregion

                    // Both the authentication check and the profile lookup prefer
                    // loginEmailAddress and fall back to emailAddress1. With neither address,
                    // isAuthenticated stays false and Error is returned.
                    bool isAuthenticated = false;
                    if (contactDetails.Item1.loginEmailAddress != null)
                    {
                        isAuthenticated = UserProfileService.GetAuthenticated(contactDetails.Item1.loginEmailAddress);
                    }
                    else if (contactDetails.Item1.emailAddress1 != null)
                    {
                        isAuthenticated = UserProfileService.GetAuthenticated(contactDetails.Item1.emailAddress1);
                    }

                    if (!isAuthenticated)
                    {
                        return Navigation.Error;
                    }

                    if (contactDetails.Item1.loginEmailAddress != null)
                    {
                        userprofile = UserProfileService.GetProfileFromEmail(contactDetails.Item1.loginEmailAddress);
                    }
                    else if (contactDetails.Item1.emailAddress1 != null)
                    {
                        userprofile = UserProfileService.GetProfileFromEmail(contactDetails.Item1.emailAddress1);
                    }
                    else
                    {
                        userprofile = null;
                    }

                    // No local profile exists for this email, so a client company is looked up
                    // from the lifetime and boss IDs gathered above before any record is created.
                    if (userprofile == null || userprofile == null)
                    {
                        {
                            //Call Check Company PIN Function
                            var objresp = CheckForCompanyPinInBoss(strvUserAccessToken, strvUserRefreshToken, strvLifetimeIDs, strvBossIDs);
                            if (objresp.Item2 != null)
                            {
                                strvUserAccessToken = objresp.Item2;
                            }

                            if (objresp.Item3 != null)
                            {
                                strvUserRefreshToken = objresp.Item3;
                            }

                            // A found client GUID creates the profile with these IDs and tokens,
                            // and the user goes straight to TermsAndConditions. If no GUID is
                            // found the user goes to CompanyPin, where SubmitCompanyPin creates
                            // the record once App.CurrentUserId is found empty.
                            gFoundClientGuid = objresp.Item1;

                            if (gFoundClientGuid != null)
                            {
                                //Add new user record with details of GUID found from Lifetime or Boss
                                bool boolCreateUser = UserProfileService.CreateNewUser(contactDetails.Item1, gFoundClientGuid, strvBossIDs, strvUserAccessToken, strvUserRefreshToken);

                                if (boolCreateUser == false)
                                {
                                    return Navigation.Error;
                                }

                                return Navigation.TermsAndConditions;
                            }
                            return Navigation.CompanyPin;//No Data Found in Boss or Lifetime
                        }
                    }
                    else
                    {
                        // ContinueLogin sets CurrentUserId only on this path, where an existing
                        // profile was found.
                        App.CurrentUserId = userprofile.Id.ToString();

                        App.MobileOS = userprofile.MobileOS;

                        if (contactDetails.Item1.loginEmailAddress != null)
                        {
                            App.CurrentEmailAddress = contactDetails.Item1.loginEmailAddress;
                        }
                        else if (contactDetails.Item1.emailAddress1 != null)
                        {
                            App.CurrentEmailAddress = contactDetails.Item1.emailAddress1;
                        }

                        App.SetCurrentUserProfile(userprofile);


                        // Contact details win over the stored profile. Each differing field is
                        // copied across and sets blnProfileChanged, so the profile is saved at
                        // most once however many fields changed.
                        if (contactDetails.Item1.firstName != null)
                        {

                            if (userprofile.FirstName != contactDetails.Item1.firstName)
                            {
                                userprofile.FirstName = contactDetails.Item1.firstName;
                                blnProfileChanged = true;
                            }

                        }

                        if (contactDetails.Item1.lastName != null)
                        {
                            if (userprofile.Surname != contactDetails.Item1.lastName)
                            {
                                userprofile.Surname = contactDetails.Item1.lastName;
                                blnProfileChanged = true;
                            }

                        }

                        if (contactDetails.Item1.dob != null && userprofile.DateOfBirth != contactDetails.Item1.dob)
                        {
                            userprofile.DateOfBirth = Convert.ToDateTime(contactDetails.Item1.dob);
                            blnProfileChanged = true;
                        }

                        if (contactDetails.Item1.bravavelGoldenId != null && userprofile.BRAVAVELGoldenID != Guid.Parse(contactDetails.Item1.bravavelGoldenId))
                        {
                            {
                                userprofile.BRAVAVELGoldenID = Guid.Parse(contactDetails.Item1.bravavelGoldenId);
                                blnProfileChanged = true;
                            }
                        }
                        // HealthID takes the joined boss ID string, e.g. "B1,B2". A null
                        // strvBossIDs never clears a stored value.
                        if ((strvBossIDs != null) && (strvBossIDs != userprofile.HealthID))
                        {
                            {
                                userprofile.HealthID = strvBossIDs;
                                blnProfileChanged = true;
                            }
                        }
                        if (blnProfileChanged)
                        {
                            UserProfileService.UpdateUserProfile(userprofile);
                        }

                        // App's client GUID is filled from the profile even when it is null or
                        // Guid.Empty, before the test below decides the route.
                        App._SetClientGUID = true;
                        App._ClientGUID = userprofile.ClientGuid;
                        App.SetCurrentUserProfile(userprofile);

                        UserProfileService.GetClientEAP();

                        // A profile whose client GUID is null or Guid.Empty has no company yet. It
                        // skips the consent and questionnaire steps and goes to the company lookup
                        // in the else branch.
                        if ((userprofile.ClientGuid != null) && userprofile.ClientGuid != Guid.Empty)
                        {
                            bool blnTermsOutstanding = true;
                            bool blnPrivacyPolicyOutstanding = true;

                            // A null acceptance value means the item is not yet accepted. Both
                            // _Set flags become true either way, because the answer is now known.
                            // Terms are checked before privacy, so a user missing both sees
                            // TermsAndConditions first.
                            if (userprofile.AcceptedTermsAndConditions == null)
                            {
                                App._SetAcceptedTermsAndConditions = true;
                                App._AcceptedTermsAndConditions = false;
                                blnTermsOutstanding = true;
                            }
                            else
                            {
                                App._SetAcceptedTermsAndConditions = true;
                                App._AcceptedTermsAndConditions = true;
                                blnTermsOutstanding = false;
                            }

                            if (userprofile.AcceptedPrivacyPolicy == null)
                            {
                                App._SetAcceptedPrivacyPolicy = true;
                                App._AcceptedPrivacyPolicy = false;
                                blnPrivacyPolicyOutstanding = true;
                            }
                            else
                            {
                                App._SetAcceptedPrivacyPolicy = true;
                                App._AcceptedPrivacyPolicy = true;
                                blnPrivacyPolicyOutstanding = false;
                            }

                            if (blnTermsOutstanding || blnPrivacyPolicyOutstanding)
                            {
                                if (blnTermsOutstanding)
                                {
                                    return Navigation.TermsAndConditions;
                                }
                                else
                                {
                                    return Navigation.PrivacyPolicy;
                                }

                            }

                            //GET Questionnaire Code from BOSS
                            var objQuestionnaire = getQuestionnaireCode(strvUserAccessToken, strvUserRefreshToken, userprofile.Id, userprofile.ClientGuid.Value, strvBossIDs);
                            // In the questionnaire tuple, Item1 is stored as the questionnaire
                            // code, Item2 lists extra codes, Item3 is the status, and Item4 and
                            // Item5 are tokens applied only when non-empty. A null tuple skips
                            // everything below and falls through to Error.
                            if ((objQuestionnaire != null) && (objQuestionnaire.Item4 != null && objQuestionnaire.Item4 != ""))
                            {
                                App.Set_UserAccessToken(objQuestionnaire.Item4);
                            }
                            if ((objQuestionnaire != null) && (objQuestionnaire.Item5 != null && objQuestionnaire.Item5 != ""))
                            {
                                App.Set_UserRefreshToken(objQuestionnaire.Item5);
                            }

                            if (objQuestionnaire != null)
                            {
                                App._SetQuestionnaireCode = true;
                                App._QuestionnaireCode = objQuestionnaire.Item1;
                                App._QuestionnaireState = objQuestionnaire.Item3;

                                // Extra codes are joined with commas, e.g. ["A","B"] gives "A,B".
                                string strAdditionalQuestionnaireCodes = "";
                                if (objQuestionnaire.Item2 != null)
                                {
                                    foreach (var objAdditionalQuestionnaireCode in objQuestionnaire.Item2)
                                    {
                                        if (strAdditionalQuestionnaireCodes == "")
                                        {
                                            strAdditionalQuestionnaireCodes = objAdditionalQuestionnaireCode;
                                        }
                                        else
                                        {
                                            strAdditionalQuestionnaireCodes = strAdditionalQuestionnaireCodes + "," + objAdditionalQuestionnaireCode;
                                        }
                                    }
                                }

                                // A height of 0, or a null or empty display name, sends the user
                                // to RegisterMe with _CheckRegisterMe set. Before that, App's
                                // display name is built from first name and surname, e.g. "Ann"
                                // and "Lee" give "Ann Lee".
                                if (userprofile.Height == 0 || (userprofile.DisplayName == null || userprofile.DisplayName == ""))
                                {
                                    App._SetDisplayName = true;
                                    App._DisplayName = userprofile.FirstName + " " + userprofile.Surname;
                                    App._CheckRegisterMe = true;

                                    return Navigation.RegisterMe;
                                }
                                else
                                {
                                    App._SetDisplayName = true;
                                    App._DisplayName = userprofile.DisplayName;

                                    // if user has no questionnaire go to dashboard
                                    if (App._QuestionnaireCode.ToLower() == "none")
                                    {
                                        return Navigation.Dashboard;
                                    }

                                    // Only NotStarted and InProgress lead to a questionnaire
                                    // screen. Every other status listed goes to Dashboard, and any
                                    // value not listed gives Error.
                                    switch (objQuestionnaire.Item3)
                                    {
                                        case ViewModels.BRAVAVEL.QuestionnaireStatus.NotAvailable:
                                            return Navigation.Dashboard;

                                        case ViewModels.BRAVAVEL.QuestionnaireStatus.Complete:
                                        case ViewModels.BRAVAVEL.QuestionnaireStatus.InProgressAndComplete:
                                            return Navigation.Dashboard;

                                        case ViewModels.BRAVAVEL.QuestionnaireStatus.NotStarted:
                                        case ViewModels.BRAVAVEL.QuestionnaireStatus.InProgress:
                                            // The current email is set again from the contact
                                            // details, in the same preference order as before.
                                            if (contactDetails.Item1.loginEmailAddress != null)
                                            {
                                                App.CurrentEmailAddress = contactDetails.Item1.loginEmailAddress;
                                            }
                                            else if (contactDetails.Item1.emailAddress1 != null)
                                            {
                                                App.CurrentEmailAddress = contactDetails.Item1.emailAddress1;
                                            }
                                            // One specific questionnaire code, matched exactly and
                                            // case-sensitively, resumes the questionnaire
                                            // directly. Any other code resumes through the
                                            // appointment screen.
                                            if (objQuestionnaire.Item1 == "BUPAWOW")
                                            {
                                                return Navigation.ResumeQuestionnaire;
                                            }
                                            else
                                            {
                                                return Navigation.ResumeQuestionnaireAppointment;
                                            }
                                        default:
                                            //Never Happens...
                                            return Navigation.Error;
                                    }
                                }
                            }
                        }
                        else
                        {
                            //Call CheckForCompanyPin to see if Company PIN is now available
                            var objresp = CheckForCompanyPinInBoss(strvUserAccessToken, strvUserRefreshToken, strvLifetimeIDs, strvBossIDs);
                            // This branch serves an existing profile that has no company. Unlike
                            // the new-user path, the returned tokens go straight to App, and a
                            // found GUID is saved onto the existing profile rather than used to
                            // create one.
                            if (objresp.Item2 != null)
                            {
                                App.Set_UserAccessToken(objresp.Item2);
                            }

                            if (objresp.Item3 != null)
                            {
                                App.Set_UserRefreshToken(objresp.Item3);
                            }
                            
                            gFoundClientGuid = objresp.Item1;
                            if (gFoundClientGuid.HasValue)
                            {
                                userprofile.ClientGuid = gFoundClientGuid.Value;

                                UserProfileService.UpdateUserProfile(userprofile);

                                // Gaining a company leads to TermsAndConditions, the same next
                                // step a new user gets.
                                return Navigation.TermsAndConditions;
                            }
                            return Navigation.CompanyPin;
                        }
                    }
                    // Reached only when the questionnaire lookup returned null for a user who has
                    // a company and has accepted both consents.
                    return Navigation.Error;
                }
                // The contact call succeeded but returned no Item1.
                return Navigation.Error;
            }
            // The contact details call itself returned null.
            return Navigation.Error;
        }



        /// <summary>
        /// Looks for the user's client company in two steps. It first checks active lifetime
        /// products, if any lifetime IDs exist. If that finds nothing, it reads the company
        /// extension of each boss patient record. Returns the GUID or null, since Guid.Empty is
        /// turned into null, together with token values. The tokens are both null unless some call
        /// here replaced one. Refreshed tokens are also written to App as they arrive, so a caller
        /// that receives null keeps its own pair.
        /// </summary>
        private static Tuple<Guid?, string, string> CheckForCompanyPinInBoss(string strvUserAccessToken, string strvUserRefreshToken, string strvLifetimeIDs, string strvBossIDs, BossClient enumvBossClient = BossClient.Default)
        {
            #region declare variables
            bool blnIsLifetimeMaximiser = false;

            string strAccessToken = strvUserAccessToken;
            string strRefreshToken = strvUserRefreshToken;

            bool blnTokenChanged = false;

            Guid? gFoundClientGuid = null;
            #endregion

            if (strvLifetimeIDs != null && strvLifetimeIDs != "")
            {
                blnIsLifetimeMaximiser = true;
            }
            // Product summaries are scanned in order. A policy counts when its status is "active"
            // in any letter case and the current local time lies within its start and end dates,
            // inclusive. The first policy whose group ID maps to a non-empty client GUID stops the
            // scan. A lookup returning null or Empty lets the scan continue, and a later matching
            // policy overwrites that result.
            if (blnIsLifetimeMaximiser)
            {
                //Lifetime Maximiser
                //Call Get Product Summaries
                var objProductSummary = getProductSummaries(strAccessToken, strRefreshToken, false);
                if (objProductSummary != null)
                {
                    if (objProductSummary.Item2 != null)
                    {
                        App.Set_UserAccessToken(objProductSummary.Item2);
                        strAccessToken = objProductSummary.Item2;
                        blnTokenChanged = true;
                    }
                    if (objProductSummary.Item3 != null)
                    {
                        App.Set_UserRefreshToken(objProductSummary.Item3);
                        strRefreshToken = objProductSummary.Item3;
                        blnTokenChanged = true;
                    }

                    if (objProductSummary.Item1 != null)
                    {
                        foreach (var objProductSummaryItem in objProductSummary.Item1)
                        {
                            if (objProductSummaryItem.policyStatus.ToLower() == "active" && objProductSummaryItem.startDate <= System.DateTime.Now && objProductSummaryItem.endDate >= System.DateTime.Now)
                            {
                                gFoundClientGuid = UserProfileService.GetUserClientGuidFromBRAVAVELGroupID(objProductSummaryItem.groupId);
                                if (gFoundClientGuid.HasValue)
                                    if (!(gFoundClientGuid == Guid.Empty))
                                    {
                                        break;
                                    }
                            }
                        }
                    }

                }
            }
            // Boss IDs are tried only when the lifetime step gave nothing usable, one at a time in
            // the order of the comma-separated list.
            if (gFoundClientGuid == null || gFoundClientGuid == Guid.Empty)
            {
                if (strvBossIDs != null && strvBossIDs != "")
                {
                    String[] strBossIDs = strvBossIDs.Split(',');
                    //Look for Patient Details aka Boss Profile with enhancements
                    //Loop through Item1.extension items and look for system "http://fhir.lumeon.com/dstu2/patient/company
                    foreach (var strBossID in strBossIDs)
                    {
                        // A null patient lookup simply moves on to the next boss ID.
                        var objPatientDetails = BelveDex.Services.BravavelAPIService.getPatientDetails(strAccessToken, strRefreshToken, strBossID, false);
                        if (objPatientDetails != null)
                        {
                            if (objPatientDetails.Item2 != null)
                            {
                                App.Set_UserAccessToken(objPatientDetails.Item2);
                                strAccessToken = objPatientDetails.Item2;
                                blnTokenChanged = true;
                            }

                            if (objPatientDetails.Item3 != null)
                            {
                                App.Set_UserRefreshToken(objPatientDetails.Item3);
                                strRefreshToken = objPatientDetails.Item3;
                                blnTokenChanged = true;
                            }
                            if (objPatientDetails.Item1 != null)
                            {
                                //Get Client Group Number
                                if (objPatientDetails.Item1.extension != null)
                                {
                                    foreach (var objextension in objPatientDetails.Item1.extension)
                                    {
                                        if (objextension.url == "http://fhir.lumeon.com/dstu2/patient/company")
                                        {
                                            if (objextension.valueReference != null)
                                            {
                                                string strCompanyID = objextension.valueReference.reference;
                                                // The reference is cut after "Organization/", which
                                                // is 13 characters, e.g. "Organization/4711" gives
                                                // "4711". Without that marker, the whole reference
                                                // is used as the company ID.
                                                int intIndexof = strCompanyID.IndexOf("Organization/");
                                                if (intIndexof != -1)
                                                {
                                                    strCompanyID = strCompanyID.Substring(intIndexof + 13);
                                                }
                                                gFoundClientGuid = UserProfileService.GetUserClientGuidFromBRAVAVELCompanyID(strCompanyID);
                                                if (gFoundClientGuid.HasValue)
                                                    if (!(gFoundClientGuid == Guid.Empty))
                                                    {
                                                        // This break leaves only the extension loop; the
                                                        // check below ends the boss-ID loop.
                                                        break;
                                                    }
                                            }
                                        }
                                    }
                                    // This break stops the boss-ID loop once a company is found. A
                                    // lookup that returned Guid.Empty goes on to the next boss ID.
                                    if (gFoundClientGuid != null && gFoundClientGuid != Guid.Empty)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Turning Guid.Empty into null lets both callers in ContinueLogin test for null alone.
            if (gFoundClientGuid != null)
                if (gFoundClientGuid == Guid.Empty)
                {
                    gFoundClientGuid = null;
                }
            // When either token was replaced, both current values are returned; the unchanged one
            // is simply the caller's own.
            if (blnTokenChanged)
            {
                return new Tuple<Guid?, string, string>(gFoundClientGuid, strAccessToken, strRefreshToken);
            }
            return new Tuple<Guid?, string, string>(gFoundClientGuid, null, null); //No Data Found in Boss or Lifetime
        }

        #region User Functions
        /// <summary>
        /// Handles a PIN typed on the CompanyPin screen and needs both tokens already on App,
        /// otherwise it returns Error. The PIN is resolved to a client GUID, and null or Guid.Empty
        /// sends the user back to CompanyPin. A known user, meaning a non-empty App.CurrentUserId,
        /// has the GUID saved on their profile and cached on App. Otherwise a new profile is
        /// created from fresh contact details. Both successful paths lead to TermsAndConditions.
        /// </summary>
        public static Navigation SubmitCompanyPin(string strEnteredPin)
        {
            try
            {
                if ((App.Get_UserAccessToken() != null) && (App.Get_UserRefreshToken() != null))
                {
                    Guid? gFoundClientGuid = UserProfileService.GetUserClientGuidViaCode(strEnteredPin);
                    if (gFoundClientGuid != null)
                    {
                        if (gFoundClientGuid != Guid.Empty)
                        {
                            if (App.CurrentUserId.Length > 0)
                            {
                                //Update with new ClientGUID
                                UserProfileLite userprofile = UserProfileService.GetProfileFromUserGuid();
                                userprofile.ClientGuid = gFoundClientGuid;

                                App._SetClientGUID = true;
                                App._ClientGUID = gFoundClientGuid;
                                UserProfileService.UpdateUserProfile(userprofile);
                            }
                            else
                            {
                                string strvUserAccessToken = App.Get_UserAccessToken();
                                string strvUserRefreshToken = App.Get_UserRefreshToken();

                                // Tokens refreshed from here on stay in locals and are passed to
                                // CreateNewUser. They are not written back to App.
                                var contactDetails = getContactDetailsCRMAPI(strvUserAccessToken, strvUserRefreshToken, false);
                                if (contactDetails != null)
                                {
                                    if (contactDetails.Item2 != null)
                                    {
                                        {
                                            strvUserAccessToken = contactDetails.Item2;
                                        }
                                    }

                                    if (contactDetails.Item3 != null)
                                    { strvUserRefreshToken = contactDetails.Item3; }

                                    string strBossIDs = null;
                                    // Boss IDs cached during ContinueLogin are reused, null for an
                                    // empty list. They are fetched again only when none were cached.
                                    if (App._SetBossID)
                                    {
                                        strBossIDs = App._BossID;
                                    }
                                    else
                                    {
                                        // getBossIDs returns the IDs already combined into one
                                        // string in Item1.
                                        var externalReferenceIDs = getBossIDs(strvUserAccessToken, strvUserRefreshToken, null);
                                        if (externalReferenceIDs != null)
                                        {
                                            if (externalReferenceIDs.Item2 != null)
                                            {
                                                strvUserAccessToken = externalReferenceIDs.Item2;

                                            }

                                            if (externalReferenceIDs.Item3 != null)
                                            {
                                                strvUserRefreshToken = externalReferenceIDs.Item3;
                                            }

                                            if (externalReferenceIDs.Item1 != null)
                                            {
                                                strBossIDs = externalReferenceIDs.Item1;
                                            }
                                        }
                                    }

                                    //Create User Data
                                    bool boolCreateUser = UserProfileService.CreateNewUser(contactDetails.Item1, gFoundClientGuid, strBossIDs, strvUserAccessToken, strvUserRefreshToken);

                                    if (boolCreateUser == false)
                                    {
                                        return Navigation.Error;
                                    }
                                }
                                else
                                {
                                    return Navigation.Error;//Error Occurred Making Contact Details API call
                                }
                            }
                            // Reached by both the update path and the create path.
                            return Navigation.TermsAndConditions;
                        }
                    }
                    // The PIN matched no company, or matched Guid.Empty.
                    return Navigation.CompanyPin;
                }
                else
                {
                    return Navigation.Error;
                }
            }
            catch (Exception ex)
            {
                // Any exception returns CompanyPin, unlike the Error returned when tokens are
                // missing.
                return Navigation.CompanyPin;
            }
        }

       
        #endregion

        /// <summary>
        /// Increments the stored dashboard view count, reads it back, and asks the store review
        /// plugin for a prompt on every fifth view. Counts 5, 10 and 15 prompt, while 1 to 4 and 6
        /// to 9 do not. The &gt;= 5 test stops a count of 0 from matching. Because the method is
        /// async void, callers cannot await it.
        /// </summary>
        public static async void CheckForStoreReview()
        {
            FileAccess.SetDashboardViewCount();

            int intDashboardCount = FileAccess.GetDashboardViewCount();

            if (intDashboardCount >= 5 && intDashboardCount % 5 == 0)
            {
                await Plugin.StoreReview.CrossStoreReview.Current.RequestReview(false);
            }
        }

        public enum eTime
        {
            All,
            six,
            three,
            one
        }

        #region Blob
        

        /// <summary>
        /// Turns profile image paths into read-only shared-access URLs for the "appimages" blob
        /// container.
        /// </summary>
        public static class BlobHelpers
        {
            /// <summary>
            /// Returns the input unchanged when it is null or empty, when it is one of the two
            /// fixed image paths, when no SAS URL comes back, or on any exception. Otherwise only
            /// the last path segment is used as the blob name, so any folder in the path is
            /// ignored. For example, "/uploads/u1.png" signs blob "u1.png" for 120 minutes by
            /// default.
            /// </summary>
            public static string GetUserProfileSasUrl(string strvFilename, int intvExpiryTimeInMins = 120, string strvPolicyName = null)
            {
                try
                {
                    if (strvFilename != null && strvFilename != "")
                    {
                        if (strvFilename == "/Content/Images/profileV2.png" || strvFilename == "/Content/Images/BRAVAVEL/profile/blank-profile-image.png")
                        {
                            return strvFilename;
                        }
                        string SasURL = GetBlobSasUri(GetFileAndFolderNameFromFullUri(strvFilename).Item2, intvExpiryTimeInMins, null);

                        if (SasURL == null)
                        {
                            return strvFilename;
                        }
                        return SasURL;
                    }
                    return strvFilename;
                }
                catch
                {
                    return strvFilename;
                }
            }
            /// <summary>
            /// Splits on '/' and returns the second-to-last and last segments, e.g. "/a/u1.png"
            /// gives ("a", "u1.png"). A path with no '/' gives ("", path), and a path ending in '/'
            /// gives an empty file name.
            /// </summary>
            private static Tuple<string, string> GetFileAndFolderNameFromFullUri(string strvFullUri)
            {
                try
                {
                    string[] arrPathSegments = strvFullUri.Split('/');
                    string strFilename = "";
                    if (arrPathSegments.Length > 1)
                    {
                        strFilename = arrPathSegments[arrPathSegments.Length - 1];

                        return new Tuple<string, string>(arrPathSegments[arrPathSegments.Length - 2], strFilename);
                    }
                    return new Tuple<string, string>("", strvFullUri);
                }
                catch
                {
                    return new Tuple<string, string>("", strvFullUri);
                }
            }
            /// <summary>
            /// Without a policy name, signs an ad hoc read-only token that expires
            /// intvExpiryInMinutes after the current UTC time. With a policy name, permissions and
            /// expiry come from that stored access policy instead. The token is appended straight
            /// to the blob URI, and a null Uri leaves just the token.
            /// </summary>
            private static string GetBlobSasUri(string blobName, int intvExpiryInMinutes = 120, string policyName = null)
            {
                string sasBlobToken;
                CloudBlockBlob blob = GetImagesContainer().GetBlockBlobReference(blobName);

                if (policyName == null)
                {
                    SharedAccessBlobPolicy adHocSAS = new SharedAccessBlobPolicy()
                    {
                        SharedAccessExpiryTime = DateTime.UtcNow.AddMinutes(intvExpiryInMinutes),
                        Permissions = SharedAccessBlobPermissions.Read
                    };
                    sasBlobToken = blob.GetSharedAccessSignature(adHocSAS);
                }
                else
                {
                    sasBlobToken = blob.GetSharedAccessSignature(null, policyName);
                }
                return blob.Uri?.ToString() + sasBlobToken;
            }
            public static CloudBlobContainer GetImagesContainer()
            {
                // Uses App.StorageConnectionString, or a fixed connection string when that is
                // null. Parse throws on a malformed string, and when called through
                // GetUserProfileSasUrl that makes it return the original path.
                CloudStorageAccount storageAccount = CloudStorageAccount.Parse(App.StorageConnectionString ?? "DefaultEndpointsProtocol=https;AccountName=<storage-account-name>;AccountKey=<storage-account-key>;EndpointSuffix=core.windows.net");

                // Create the CloudBlobClient that represents the Blob storage endpoint for the storage account.
                CloudBlobClient cloudBlobClient = storageAccount.CreateCloudBlobClient();

                // Get a reference to the container, and create it if it does not already exist.
                CloudBlobContainer container = cloudBlobClient.GetContainerReference("appimages");
                container.CreateIfNotExistsAsync();
                return container;
            }
        }
        #endregion
    }
}
