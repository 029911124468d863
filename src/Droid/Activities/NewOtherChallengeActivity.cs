/*
 * Lets the user create or edit a private challenge of type "Other". The form has a name, a
 * description, a numeric target, an optional end date and a manual-measurements flag. OnCreate
 * wires text-change handlers that set four flags, and CheckButtonStatus turns those flags into the
 * enabled state and tint of the create and invite buttons. When a "ChallengeId" extra names a
 * challenge that UserProfileService can fetch, the form is prefilled and saving goes through
 * UpdateChallenge instead of StoreChallenge. CreateNewChallenge saves for both buttons. The create
 * button hands the id back to the caller, while the invite button opens the invitation screen with
 * request code 3, after which OnActivityResult opens a newly created challenge.
 */
using System;
using Android.OS;
using Android.Util;
using Android.Widget;
using Android.Views;
using Android.Graphics.Drawables;
using Java.Lang;
using Android.App;
using Android.Content.PM;
using BelveDex.Models.JalreLinModels;
using BelveDex.Services;
using BelveDex.Droid.AndroidServices;
using Android.Content;
using Android.Media;
using Android;
using Java.Interop;
using Android.Runtime;

namespace BelveDex.Droid.Activities
{
    /// <summary>
    /// Activity that sets attributes for a custom goal
    /// </summary>
    [Activity(Label = "NewOtherChallengeActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class NewOtherChallengeActivity : ProfileMenuActivityBase
    {
        /// <summary>
        /// Set once a save or an invitation launch has begun, so further taps on either button are
        /// ignored; OnResume clears it again.
        /// </summary>
        private bool m_bCreated;

        /// <summary>
        /// Guid.Empty unless set from the "ChallengeId" extra. CreateNewChallenge updates instead
        /// of storing only when that challenge was fetched into m_ExistingChallenge.
        /// </summary>
        Guid gChallengeGuid = Guid.Empty;
        TextView txtName;
        TextView txtDescription;
        TextView txtTarget;
        EditText m_editText;
        CheckBox cbAllowMM;

        /// <summary>
        /// Holds the last date chosen in the picker; it is read only when m_bDateAlreadySelected is
        /// true, so the picker reopens on that date and otherwise opens on today.
        /// </summary>
        DateTime m_LastSelectedDate;
        bool m_bDateAlreadySelected = false;

        TextView txtTitle;
        Button btnCreate;
        Button btnInvite;

        /// <summary>
        /// Non-null only when the "ChallengeId" extra led to a fetched challenge; every later
        /// choice between update and create mode tests this field rather than gChallengeGuid.
        /// </summary>
        ChallengeLite m_ExistingChallenge;

        /// <summary>
        /// Each flag records whether its field holds any text; CheckButtonStatus needs name and
        /// description plus at least one of target or end date.
        /// </summary>
        bool m_bChallengeName = false;
        bool m_bChallengeDescription = false;
        bool m_bTargetMinsPerDay = false;
        bool m_bTargetDate = false;

        /// <summary>
        /// Data setup for target selection
        /// </summary>
        /// <param name="savedInstanceState"></param>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            this.gChallengeGuid = Guid.Empty;
            SetContentView(Resource.Layout.new_other_challenge);
            SetUpToolbar();

            m_editText = FindViewById<EditText>(Resource.Id.newOtherChallenge_Target_EditText);

            txtName = (TextView)FindViewById(Resource.Id.newOtherChallenge_ChallengeName_TextView);
            txtDescription = (TextView)FindViewById(Resource.Id.newOtherChallenge_ChallengeDescription_TextView);
            txtTarget = (TextView)FindViewById(Resource.Id.newOtherChallenge_Target_TextView);
            cbAllowMM = (CheckBox)FindViewById(Resource.Id.newOtherChallenge_AllowManualMeasurements_CheckBox);

            txtTitle = (TextView)FindViewById(Resource.Id.newOtherChallenge_Title_TextView);
            btnCreate = (Button)FindViewById(Resource.Id.newOtherChallenge_Create_Button);
            btnInvite = (Button)FindViewById(Resource.Id.newOtherChallenge_Invite_Button);

            // Tapping the end-date field opens a picker; the chosen date comes back through
            // OnDateSet.
            m_editText.Click += delegate
            {
                DateTime dtSelected = DateTime.Today;

                if (m_bDateAlreadySelected == true)
                {
                    dtSelected = m_LastSelectedDate;
                }
                // DatePickerDialog takes a zero-based month, hence Month - 1: a date in March
                // (Month 3) is passed as 2.
                DatePickerDialog dlg = new DatePickerDialog(this, OnDateSet, dtSelected.Year, dtSelected.Month - 1, dtSelected.Day);
                // MinDate is the current time in milliseconds, so days before today cannot be
                // chosen.
                dlg.DatePicker.MinDate = JavaSystem.CurrentTimeMillis();
                dlg.Show();
            };

            txtTarget.TextChanged += delegate (object sender, Android.Text.TextChangedEventArgs e)
            {
                // Typing 123456 exceeds 99999, so the text is replaced with "99999"; that
                // assignment fires this handler again, which now reads 99999, changes nothing and
                // stops. Text that TryParse cannot read leaves the value at 0 and is not altered.
                if (txtTarget.Text.Length >= 1)
                {
                    double dEnteredValue = 0;
                    double.TryParse(txtTarget.Text, out dEnteredValue);

                    if (dEnteredValue > 99999)
                    {
                        txtTarget.Text = "99999";
                    }
                    else if (dEnteredValue < 0)
                    {
                        txtTarget.Text = "0";
                    }

                    // Any non-empty text counts as a target. The field's number keyboard types
                    // only digits, so Convert.ToInt32 at save time takes it.
                    m_bTargetMinsPerDay = true;
                }
                else
                {
                    m_bTargetMinsPerDay = false;
                }
                CheckButtonStatus();
            };

            txtName.TextChanged += delegate (object sender, Android.Text.TextChangedEventArgs e)
            {
                if (txtName.Text.Length >= 1)
                {
                    m_bChallengeName = true;
                }
                else
                {
                    m_bChallengeName = false;
                }
                CheckButtonStatus();

            };

            txtDescription.TextChanged += delegate (object sender, Android.Text.TextChangedEventArgs e)
            {
                if (txtDescription.Text.Length >= 1)
                {
                    m_bChallengeDescription = true;
                }
                else
                {
                    m_bChallengeDescription = false;
                }
                CheckButtonStatus();

            };

            // m_editText is the end-date field; filling it by the picker or by the prefill sets
            // m_bTargetDate.
            m_editText.TextChanged += delegate (object sender, Android.Text.TextChangedEventArgs e)
            {
                if (m_editText.Text.Length >= 1)
                {
                    m_bTargetDate = true;
                }
                else
                {
                    m_bTargetDate = false;
                }
                CheckButtonStatus();
            };

            // new Guid throws FormatException for a non-empty extra that is not in GUID form.
            string strChallengeId = Intent.GetStringExtra("ChallengeId");
            if (strChallengeId != null && strChallengeId.Length > 0)
            {
                gChallengeGuid = new Guid(strChallengeId);

                // If FetchChallenge returns null, the form stays blank with create-mode labels and
                // m_ExistingChallenge stays null.
                m_ExistingChallenge = UserProfileService.FetchChallenge(gChallengeGuid);

                if (m_ExistingChallenge != null)
                {
                    txtTitle.Text = "Update challenge";
                    txtName.Text = m_ExistingChallenge.ShortDescription;
                    txtDescription.Text = m_ExistingChallenge.LongDescription;
                    // TargetNumber1 is nullable, and a null value prints as an empty string, which
                    // leaves the target flag false. Each of these assignments fires the handlers
                    // above, so the flags are set before CheckButtonStatus runs below.
                    txtTarget.Text = m_ExistingChallenge.TargetNumber1.ToString();

                    // An existing end date is shown in the short date format, for example
                    // 05/03/2025 in en-GB. A date picked in the picker is shown as a long date
                    // string instead, and both are parsed back with Convert.ToDateTime.
                    m_editText.Text = m_ExistingChallenge.EndDateTime != null
                                      ? ((DateTime)m_ExistingChallenge.EndDateTime)
                                      .ToShortDateString()
                                      : "";

                    cbAllowMM.Checked = m_ExistingChallenge.AllowManualMeasurements;

                    btnCreate.Text = "Update challenge";
                }
            }

            // Matches the buttons to the starting field state; OnResume, which Android calls after
            // OnCreate, then enables both buttons regardless.
            CheckButtonStatus();
        }

        /// <summary>
        /// Both buttons follow one rule: enabled with the GetBRAVAVELTextBlue tint when name and
        /// description are filled and target or end date is, otherwise disabled with the
        /// GetBRAVAVELLightBlueBackground tint; the text stays white in both cases.
        /// </summary>
        private void CheckButtonStatus()
        {
            if (m_bChallengeDescription == true && m_bChallengeName == true && 
               (m_bTargetMinsPerDay == true || m_bTargetDate == true))
            {
                btnCreate.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(AndroidHelpers.GetBRAVAVELTextBlue());
                btnCreate.SetTextColor(Android.Graphics.Color.White);
                btnCreate.Enabled = true;

                btnInvite.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(AndroidHelpers.GetBRAVAVELTextBlue());
                btnInvite.SetTextColor(Android.Graphics.Color.White);
                btnInvite.Enabled = true;
            }
            else
            {
                btnCreate.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(AndroidHelpers.GetBRAVAVELLightBlueBackground());
                btnCreate.SetTextColor(Android.Graphics.Color.White);
                btnCreate.Enabled = false;

                btnInvite.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(AndroidHelpers.GetBRAVAVELLightBlueBackground());
                btnInvite.SetTextColor(Android.Graphics.Color.White);
                btnInvite.Enabled = false;
            }
        }

        /// <summary>
        /// Remembers the chosen date for the next opening of the picker and writes it as a long
        /// date string, which fires the end-date handler and so updates the buttons.
        /// </summary>
        private void OnDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            m_LastSelectedDate = e.Date;
            m_bDateAlreadySelected = true;

            m_editText.Text = e.Date.ToLongDateString();
        }

        /// <summary>
        /// Method to open the InviteChallengersActivity when pressing the InviteChallengers button. Checks whether fields are filled in, and proceeds to invitation page
        /// </summary>
        /// <param name="v"></param>
        [Export("InviteChallengers")]
        public void InviteChallengers(View v)
        {
            if (m_bCreated == false)
            {
                // Disabled at once so a second tap cannot start another launch.
                btnInvite.Enabled = false;

                // In edit mode the invitation opens for the existing challenge straight away;
                // CreateNewChallenge is not called, so edits in the form are not stored by this
                // path.
                if (m_ExistingChallenge != null)
                {
                    m_bCreated = true;

                    Intent intent = new Intent(this, typeof(Challenges.InviteChallengersActivity));
                    intent.PutExtra("ChallengeId", m_ExistingChallenge.Guid.ToString());
                    StartActivityForResult(intent, 3);
                }
                else
                {
                    // This check requires the target field itself; an end date alone does not pass
                    // here, though it does in CreateNewChallenge.
                    if (txtName.Text == "" || txtDescription.Text == "" || txtTarget.Text == "")
                    {
                        var alert = new AlertDialog.Builder(this);
                        alert.SetCancelable(false);
                        alert.SetMessage("Inviting challengers will create a new challenge, so please ensure all fields are filled in, and then try again.");

                        alert.SetTitle("Create goal");

                        alert.SetPositiveButton("OK", (senderAlert, args) =>
                        {
                            btnCreate.Enabled = true;
                        });

                        // The alert is shown on the UI thread, and both buttons are re-enabled
                        // right away rather than after OK is pressed.
                        RunOnUiThread(() =>
                        {
                            alert.Show();
                        });

                        btnCreate.Enabled = true;
                        btnInvite.Enabled = true;

                        return;
                    }
                    else
                    {
                        // With true, CreateNewChallenge stores the challenge and returns its id
                        // without finishing; Guid.Empty means its own check failed and it has
                        // already shown an alert.
                        Guid guidNewChallenge = CreateNewChallenge(true);

                        if (guidNewChallenge != Guid.Empty)
                        {
                            m_bCreated = true;

                            Intent intent = new Intent(this, typeof(Challenges.InviteChallengersActivity));
                            intent.PutExtra("ChallengeId", guidNewChallenge.ToString());
                            StartActivityForResult(intent, 3);
                        }
                    }
                }   
            }
        }

        /// <summary>
        /// Ditton enabling code for when we return from the inviation screen
        /// </summary>
        protected override void OnResume()
        {
            // Android calls this after OnCreate and on return from the invitation screen; both
            // buttons become enabled and the guard is cleared whatever the flags say, until a text
            // change calls CheckButtonStatus again.
            base.OnResume();

            btnCreate.Enabled = true;
            btnInvite.Enabled = true;

            m_bCreated = false;
        }

        /// <summary>
        /// When returning from the invitation screen for a newly created challenge, opens that challenge
        /// </summary>
        /// <param name="requestCode"></param>
        /// <param name="resultCode"></param>
        /// <param name="data"></param>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // Request code 3 is the one both launches of InviteChallengersActivity use.
            if (requestCode == 3)
            {
                if (resultCode == Result.Ok)
                {
                    string strChallengeId = data.GetStringExtra("challengeid");

                    // Only a newly created challenge moves on: ShowChallengeActivity opens with
                    // the "challengeid" the invitation screen returned and this activity closes;
                    // in edit mode the form stays open.
                    if (m_ExistingChallenge == null)
                    {
                        if (strChallengeId != null && strChallengeId.Length > 0)
                        {
                            Intent intent = new Intent(this, typeof(Challenges.ShowChallengeActivity));
                            intent.PutExtra("ChallengeId", strChallengeId);
                            StartActivity(intent);

                            Finish();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Method to check all mandatory fields populted
        /// </summary>
        /// <param name="v"></param>
        [Export("CreateChallenge")]
        public void CreateChallenge(View v)
        {
            // The returned Guid is ignored; on success CreateNewChallenge finishes the activity
            // itself.
            if (m_bCreated == false)
            {
                btnCreate.Enabled = false;

                CreateNewChallenge(false);
            }
        }

        private Guid CreateNewChallenge(bool bInvite)
        {
            // && binds tighter than ||, so input is rejected when the name is empty, the
            // description is empty, or both target and end date are empty; an end date with no
            // target passes.
            if (txtName.Text == "" || txtDescription.Text == "" || txtTarget.Text == "" && m_editText.Text == "")
            {
                var alert = new AlertDialog.Builder(this);
                alert.SetCancelable(false);
                alert.SetMessage("Please ensure all fields are filled in, and try again.");

                if (m_ExistingChallenge != null)
                {
                    alert.SetTitle("Update goal");
                }
                else
                {
                    alert.SetTitle("Create goal");
                }
                
                alert.SetPositiveButton("OK", (senderAlert, args) =>
                {
                    btnCreate.Enabled = true;
                });

                RunOnUiThread(() =>
                {
                    alert.Show();
                });

                // Returning Guid.Empty tells InviteChallengers not to open the invitation screen.
                btnCreate.Enabled = true;
                btnInvite.Enabled = true;

                return Guid.Empty;
            }
            else
            {
                // Keyed on m_ExistingChallenge, so a failed fetch leaves the blank form in create
                // mode, as its labels show.
                if (m_ExistingChallenge == null)
                {
                    ChallengeLite TempChallenge = new ChallengeLite();
                    // Id carries the current user's id, which the update path later sends as
                    // UserId; the challenge itself is identified by the Guid that StoreChallenge
                    // returns.
                    TempChallenge.Id = new Guid(App.CurrentUserId);
                    TempChallenge.Client_Id = App._ClientGUID;
                    TempChallenge.ShortDescription = txtName.Text;
                    TempChallenge.LongDescription = txtDescription.Text;
                    TempChallenge.StartDateTime = System.DateTime.Today;

                    if (m_editText.Text.Length > 0)
                    {
                        // Convert.ToDateTime uses the current culture. It must be able to read
                        // both the short-date and the long-date text written into this field.
                        TempChallenge.EndDateTime = Convert.ToDateTime(m_editText.Text);
                    }
                    else
                    {
                        TempChallenge.EndDateTime = null;
                    }

                    TempChallenge.IsChallengeGroups = false;
                    TempChallenge.Type = "Other";
                    TempChallenge.Scope = "Private";
                    // The target is parsed as an integer; the number keyboard types only digits,
                    // and an empty target is left unset.
                    TempChallenge.TargetNumber1 = txtTarget.Text.Length > 0 ? Convert.ToInt32(txtTarget.Text) : (double?)null;
                    TempChallenge.UserPartOfChallenge = true;
                    TempChallenge.AllowManualMeasurements = cbAllowMM.Checked;

                    Guid ChallengeId = BelveDex.Services.UserProfileService.StoreChallenge(TempChallenge);

                    // Set before the branch, so the guard is already held when the invite path
                    // returns to InviteChallengers.
                    m_bCreated = true;

                    // The buttons are re-enabled and the new id returned without finishing, so the
                    // caller can open the invitation screen for it.
                    if (bInvite == true)
                    {
                        btnCreate.Enabled = true;
                        btnInvite.Enabled = true;

                        return ChallengeId;
                    }

                    // The caller receives the new id under "challengeid" with Result.Ok; Finish
                    // does not stop this method, so execution carries on to the lines after the
                    // branch.
                    Intent returnIntent = new Intent();
                    returnIntent.PutExtra("challengeid", ChallengeId.ToString());
                    SetResult(Result.Ok, returnIntent);
                    Finish();
                }
                else
                {
                    // Form values are copied onto the fetched object first, then from it into a
                    // ChallengeUpdate.
                    m_ExistingChallenge.ShortDescription = txtName.Text;
                    m_ExistingChallenge.LongDescription = txtDescription.Text;

                    if (m_editText.Text.Length > 0)
                    {
                        m_ExistingChallenge.EndDateTime = Convert.ToDateTime(m_editText.Text);
                    }
                    else
                    {
                        m_ExistingChallenge.EndDateTime = null;
                    }

                    m_ExistingChallenge.TargetNumber1 = txtTarget.Text.Length > 0 ? Convert.ToInt32(txtTarget.Text) : (double?)null;
                    m_ExistingChallenge.AllowManualMeasurements = cbAllowMM.Checked;

                    // Id is the challenge's Guid and UserId the owner id held in ChallengeLite.Id;
                    // StartDateTime and Scope are sent unchanged from the fetched challenge, and
                    // TargetNumber2 is set to null on every update.
                    ChallengeUpdate challengeUpdate = new ChallengeUpdate() { Id = m_ExistingChallenge.Guid,
                            UserId = m_ExistingChallenge.Id,
                            ShortDescription = m_ExistingChallenge.ShortDescription,
                            LongDescription = m_ExistingChallenge.LongDescription,
                            StartDateTime = m_ExistingChallenge.StartDateTime,
                            Scope = m_ExistingChallenge.Scope,
                            TargetNumber2 = null,
                            EndDateTime = m_ExistingChallenge.EndDateTime
                    };

                    // The double? target is converted to decimal?; 30 becomes 30m, and null stays
                    // null.
                    challengeUpdate.TargetNumber1 = m_ExistingChallenge.TargetNumber1 != null ? (decimal?)m_ExistingChallenge.TargetNumber1 : null;
                    challengeUpdate.AllowManualMeasurements = cbAllowMM.Checked;

                    UserProfileService.UpdateChallenge(challengeUpdate);

                    if (bInvite == true)
                    {
                        btnCreate.Enabled = true;
                        btnInvite.Enabled = true;

                        return m_ExistingChallenge.Guid;
                    }

                    Intent returnIntent = new Intent();
                    // gChallengeGuid is the id from the extra that the edited challenge was
                    // fetched with.
                    returnIntent.PutExtra("challengeid", gChallengeGuid.ToString());
                    SetResult(Result.Ok, returnIntent);
                    Finish();
                }
            }
            // Reached only after Finish on the non-invite paths; CreateChallenge ignores the
            // Guid.Empty returned here.
            btnCreate.Enabled = true;
            btnInvite.Enabled = true;

            return Guid.Empty;
        }
    }
}
