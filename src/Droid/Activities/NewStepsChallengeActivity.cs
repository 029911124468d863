/*
 * Shows a form for a steps challenge and saves it through UserProfileService, either as a new
 * private challenge or as an update to an existing one. The form holds a name, a description, a
 * daily step target, an optional end date and a manual-measurements checkbox. OnCreate binds the
 * views and wires text handlers that set four completeness flags, which CheckButtonStatus turns
 * into the enabled state and tint of the create and invite buttons. When the launching intent
 * carries a ChallengeId and the fetch succeeds, the fetched challenge is kept in
 * m_ExistingChallenge and fills the form, and every later create-or-update branch tests that
 * field. The create button saves and finishes with the id as its result; the invite button stores
 * a new challenge when needed, then opens InviteChallengersActivity with request code 3.
 * m_bCreated blocks repeat taps until OnResume clears it.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using BelveDex.Droid.AndroidServices;
using System;

namespace BelveDex.Droid.Activities
{
    /// <summary>
    /// Portrait-only activity that reads an optional ChallengeId string extra from its launching
    /// intent to choose between create and update mode.
    /// </summary>
    [Activity(Label = "NewStepsChallengeActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.SensorPortrait)]
    public class NewStepsChallengeActivity : ProfileMenuActivityBase
    {
        /// <summary>
        /// Set once a new challenge is stored or the invite screen is opened, so that further taps
        /// of either button are ignored; OnResume clears it.
        /// </summary>
        private bool m_bCreated;
        private TextView txtTitle;
        private TextView txtName;
        private TextView txtDescription;
        private TextView txtTarget;
        private EditText m_editText;
        private CheckBox cbAllowMM;
        /// <summary>
        /// Date last picked in the dialog, used to reopen the picker on it only once
        /// m_bDateAlreadySelected is set, since before that it holds default(DateTime).
        /// </summary>
        private DateTime m_LastSelectedDate;
        private bool m_bDateAlreadySelected;
        private Button btnCreate;
        private Button btnInvite;
        /// <summary>
        /// Id parsed from the ChallengeId extra; it stays Guid.Empty when no extra is passed, and
        /// it is the id returned as the result after an update.
        /// </summary>
        private Guid gChallengeGuid = Guid.Empty;
        /// <summary>
        /// Non-null only when the fetch in OnCreate found the challenge.
        /// </summary>
        private BelveDex.Models.JalreLinModels.ChallengeLite m_ExistingChallenge;
        /// <summary>
        /// Completeness flags kept by the text handlers; CheckButtonStatus needs the name and
        /// description flags plus either the target flag or the date flag.
        /// </summary>
        private bool m_bChallengeName;
        private bool m_bChallengeDescription;
        private bool m_bTargetStepsPerDay;
        private bool m_bTargetDate;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.NewStepsChallenge);
            SetUpToolbar();
            m_editText = FindViewById<EditText>(Resource.Id.ChallengeDate);
            txtName = (TextView)FindViewById(Resource.Id.ChallengeName);
            txtDescription = (TextView)FindViewById(Resource.Id.ChallengeDescription);
            txtTarget = (TextView)FindViewById(Resource.Id.ChallengeTargetSteps);
            cbAllowMM = (CheckBox)FindViewById(Resource.Id.AllowMM);
            txtTitle = (TextView)FindViewById(Resource.Id.full_data_heading_sub_title);
            btnCreate = (Button)FindViewById(Resource.Id.CreateChallenge);
            btnInvite = (Button)FindViewById(Resource.Id.btnInvite);
            // Opens the picker on today, or on the last picked date. DatePickerDialog takes a
            // zero-based month, hence Month - 1, and MinDate set to the current time stops earlier
            // days from being picked. An end date loaded from an existing challenge does not seed
            // the picker, because only OnDateSet sets m_bDateAlreadySelected.
            m_editText.Click += delegate
            {
                var currentDate = DateTime.Today;
                if (m_bDateAlreadySelected)
                {
                    currentDate = m_LastSelectedDate;
                }
                new DatePickerDialog(this, OnDateSet, currentDate.Year, currentDate.Month - 1, currentDate.Day) { DatePicker = { MinDate = Java.Lang.JavaSystem.CurrentTimeMillis() } }.Show();
            };
            // Clamps the target into 0..99999999 by rewriting the text: for example, 123456789
            // becomes 99999999. Setting Text raises TextChanged again, and that second pass finds
            // the value in range and stops. Text that double.TryParse rejects leaves dValue at 0,
            // so it is kept as typed and still counts as a target.
            txtTarget.TextChanged += (sender, e) =>
            {
                if (txtTarget.Text.Length >= 1)
                {
                    double dValue = 0;
                    double.TryParse(txtTarget.Text, out dValue);
                    if (dValue > 99999999)
                    {
                        txtTarget.Text = "99999999";
                    }
                    else if (dValue < 0)
                    {
                        txtTarget.Text = "0";
                    }
                    m_bTargetStepsPerDay = true;
                }
                else
                {
                    m_bTargetStepsPerDay = false;
                }
                CheckButtonStatus();
            };
            // The name, description and date handlers only test for non-empty text, so any
            // character at all marks the field as filled.
            txtName.TextChanged += (sender, e) =>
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
            txtDescription.TextChanged += (sender, e) =>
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
            // The date field counts as filled whether its text came from the picker or from a
            // loaded challenge.
            m_editText.TextChanged += (sender, e) =>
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
            // A non-empty extra has to be a valid Guid string, because new Guid throws
            // FormatException for anything else.
            string sChallengeId = this.Intent.GetStringExtra("ChallengeId");
            if (sChallengeId != null && sChallengeId.Length > 0)
            {
                gChallengeGuid = new Guid(sChallengeId);
                m_ExistingChallenge = BelveDex.Services.UserProfileService.FetchChallenge(gChallengeGuid);
                // If the fetch returns null, the form stays blank in create mode, and a save
                // stores a new challenge.
                if (m_ExistingChallenge != null)
                {
                    // Each assignment below raises the matching text handler, so the flags reflect
                    // the loaded values before the final CheckButtonStatus call.
                    txtTitle.Text = "Update challenge";
                    txtName.Text = m_ExistingChallenge.ShortDescription;
                    txtDescription.Text = m_ExistingChallenge.LongDescription;
                    // A challenge without TargetNumber1 leaves the target empty, because ToString
                    // on a null Nullable returns an empty string.
                    txtTarget.Text = m_ExistingChallenge.TargetNumber1.ToString();
                    // An existing end date is shown in the short date format, while a picked date
                    // is shown in the long date format. Both are in the current culture, which
                    // Convert.ToDateTime reads when saving.
                    m_editText.Text = m_ExistingChallenge.EndDateTime.HasValue ? m_ExistingChallenge.EndDateTime.Value.ToShortDateString() : "";
                    cbAllowMM.Checked = m_ExistingChallenge.AllowManualMeasurements;
                    btnCreate.Text = "Update challenge";
                }
            }
            // Sets the button state for either mode. OnResume, which runs after OnCreate, then
            // enables both buttons regardless of the flags; the flags decide again at the next
            // text change.
            CheckButtonStatus();
        }
        /// <summary>
        /// Enables both buttons with the text-blue tint when name and description are filled and at
        /// least one of target or end date is filled; otherwise it disables them with the
        /// light-blue tint. Example: name, description and a date but no target gives true
        /// &amp;&amp; true &amp;&amp; (false || true), so both buttons are enabled.
        /// </summary>
        private void CheckButtonStatus()
        {
            if (m_bChallengeDescription && m_bChallengeName && (m_bTargetStepsPerDay || m_bTargetDate))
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
        /// Keeps the picked date for the next dialog and shows it in the long date format; setting
        /// the text raises the date field's TextChanged handler.
        /// </summary>
        private void OnDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            m_LastSelectedDate = e.Date;
            m_bDateAlreadySelected = true;
            m_editText.Text = e.Date.ToLongDateString();
        }
        /// <summary>
        /// Exported to Java under this name, so that a click handler declared by name, such as
        /// android:onClick, can reach it.
        /// </summary>
        [Java.Interop.Export("InviteChallengers")]
        public void InviteChallengers(View v)
        {
            // In update mode, the invite screen opens on the fetched challenge's Guid and the form
            // is not saved first. In create mode, a new challenge is stored before inviting.
            if (m_bCreated == false)
            {
                btnInvite.Enabled = false;
                if (m_ExistingChallenge != null)
                {
                    m_bCreated = true;
                    Intent newIntent = new Intent(this, typeof(Activities.Challenges.InviteChallengersActivity));
                    newIntent.PutExtra("ChallengeId", m_ExistingChallenge.Guid.ToString());
                    StartActivityForResult(newIntent, 3);
                }
                else
                {
                    // Unlike CreateNewChallenge, this check also requires a target when an end
                    // date is set, so a form with only a date cannot invite.
                    if (txtName.Text == "" || txtDescription.Text == "" || txtTarget.Text == "")
                    {
                        AlertDialog.Builder alert = new AlertDialog.Builder(this);
                        alert.SetCancelable(false);
                        alert.SetMessage("Inviting challengers will create a new challenge, so please ensure all fields are filled in, and then try again.");
                        alert.SetTitle("Create goal");
                        alert.SetPositiveButton("OK", (senderAlert, args) => { btnCreate.Enabled = true; });
                        RunOnUiThread(() => { alert.Show(); });
                        btnCreate.Enabled = true;
                        btnInvite.Enabled = true;
                        return;
                    }
                    else
                    {
                        // CreateNewChallenge(true) stores the challenge and returns its id without
                        // finishing. Guid.Empty means its own check failed and its alert is
                        // already showing.
                        Guid guidNewChallenge = CreateNewChallenge(true);
                        if (guidNewChallenge != Guid.Empty)
                        {
                            m_bCreated = true;
                            Intent newIntent = new Intent(this, typeof(Activities.Challenges.InviteChallengersActivity));
                            newIntent.PutExtra("ChallengeId", guidNewChallenge.ToString());
                            StartActivityForResult(newIntent, 3);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs after OnCreate and again when InviteChallengersActivity returns, so a cancelled
        /// invite leaves both buttons usable and m_bCreated cleared.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            btnCreate.Enabled = true;
            btnInvite.Enabled = true;
            m_bCreated = false;
        }
        /// <summary>
        /// Request code 3 is the one that both invite launches use.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            if(requestCode == 3)
            {
                if(resultCode == Result.Ok)
                {
                    string sChallengeId = data.GetStringExtra("challengeid");
                    // Only in create mode does an OK result with a non-empty challengeid replace
                    // this screen with ShowChallengeActivity; in update mode the form stays open.
                    if(m_ExistingChallenge == null && sChallengeId != null && sChallengeId.Length > 0)
                    {
                        Intent intent = new Intent(this, typeof(Activities.Challenges.ShowChallengeActivity));
                        intent.PutExtra("ChallengeId", sChallengeId);
                        this.StartActivity(intent);
                        this.Finish();
                    }
                }
            }
        }
        /// <summary>
        /// The button is disabled before saving. The return value is ignored, because a successful
        /// save finishes the activity itself.
        /// </summary>
        [Java.Interop.Export("CreateChallenge")]
        public void CreateChallenge(View v)
        {
            if (m_bCreated == false)
            {
                btnCreate.Enabled = false;
                CreateNewChallenge(false);

            }
        }
        /// <summary>
        /// Checks the form, then stores a new challenge or updates the fetched one. With bInvite
        /// set, it returns the challenge id and leaves the activity open. Otherwise it sets an OK
        /// result carrying challengeid, finishes, and falls through to re-enable the buttons and
        /// return Guid.Empty. A failed check also returns Guid.Empty, after showing an alert titled
        /// for the current mode.
        /// </summary>
        private Guid CreateNewChallenge(bool bInvite)
        {
            // Saving accepts an empty target when an end date is set; the target is then left unset.
            if (txtName.Text == "" || txtDescription.Text == "" || (txtTarget.Text == "" && m_editText.Text == ""))
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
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
                alert.SetPositiveButton("OK", (senderAlert, args) => { btnCreate.Enabled = true; });
                RunOnUiThread(() => { alert.Show(); });
                // Both buttons are re-enabled so that the form can be corrected; the alert's OK
                // handler repeats this for the create button.
                btnCreate.Enabled = true;
                btnInvite.Enabled = true;
                return Guid.Empty;
            }
            else
            {
                // Without a fetched challenge this is create mode, even when an id was passed in.
                if(m_ExistingChallenge == null)
                {
                    // Id holds the current user's id, which the update branch later sends as
                    // UserId; the challenge's own id is the value that StoreChallenge returns. The
                    // start is today, the scope is private and groups are off. Convert.ToInt32
                    // parses the target as a whole number in the current culture, and the result
                    // is stored as a double?, or as null when the target is empty.
                    BelveDex.Models.JalreLinModels.ChallengeLite newChallenge = new BelveDex.Models.JalreLinModels.ChallengeLite
                    {
                        Id = new Guid(App.CurrentUserId),
                        Client_Id = App._ClientGUID,
                        ShortDescription = txtName.Text,
                        LongDescription = txtDescription.Text,
                        StartDateTime = DateTime.Today,
                        EndDateTime = m_editText.Text.Length > 0 ? Convert.ToDateTime(m_editText.Text) : new DateTime?(),
                        IsChallengeGroups = false,
                        Type = "Steps",
                        Scope = "Private",
                        TargetNumber1 = txtTarget.Text.Length > 0 ? Convert.ToInt32(txtTarget.Text) : (double?)null,
                        UserPartOfChallenge = true,
                        AllowManualMeasurements = cbAllowMM.Checked,
                    };
                    Guid gChallenge = BelveDex.Services.UserProfileService.StoreChallenge(newChallenge);
                    // Set before the invite return as well, so neither button acts again until
                    // OnResume clears the flag.
                    m_bCreated = true;
                    if (bInvite)
                    {
                        btnCreate.Enabled = true;
                        btnInvite.Enabled = true;
                        return gChallenge;
                    }
                    // The caller receives the new id under the lowercase key challengeid.
                    Android.Content.Intent resultIntent = new Android.Content.Intent();
                    resultIntent.PutExtra("challengeid", gChallenge.ToString());
                    SetResult(Result.Ok, resultIntent);
                    Finish();
                }
                else
                {
                    // The form values are written back onto the fetched object first and then
                    // copied into a ChallengeUpdate. The start date and scope keep their fetched
                    // values, TargetNumber2 is sent as null, and TargetNumber1 goes from double?
                    // to decimal?.
                    m_ExistingChallenge.ShortDescription = txtName.Text;
                    m_ExistingChallenge.LongDescription = txtDescription.Text;
                    m_ExistingChallenge.EndDateTime = m_editText.Text.Length > 0 ? Convert.ToDateTime(m_editText.Text) : new DateTime?();
                    m_ExistingChallenge.TargetNumber1 = txtTarget.Text.Length > 0 ? Convert.ToInt32(txtTarget.Text) : (double?)null;
                    m_ExistingChallenge.AllowManualMeasurements = cbAllowMM.Checked;
                    BelveDex.Models.JalreLinModels.ChallengeUpdate chalUp = new BelveDex.Models.JalreLinModels.ChallengeUpdate
                    {
                        Id = m_ExistingChallenge.Guid,
                        UserId = m_ExistingChallenge.Id,
                        ShortDescription = m_ExistingChallenge.ShortDescription,
                        LongDescription = m_ExistingChallenge.LongDescription,
                        StartDateTime = m_ExistingChallenge.StartDateTime,
                        Scope = m_ExistingChallenge.Scope,
                        TargetNumber2 = null,
                        EndDateTime = m_ExistingChallenge.EndDateTime,
                        TargetNumber1 = m_ExistingChallenge.TargetNumber1 != null ? (decimal?)m_ExistingChallenge.TargetNumber1 : null,
                        AllowManualMeasurements = cbAllowMM.Checked
                    };
                    BelveDex.Services.UserProfileService.UpdateChallenge(chalUp);
                    if(bInvite)
                    {
                        btnCreate.Enabled = true;
                        btnInvite.Enabled = true;
                        return m_ExistingChallenge.Guid;
                    }
                    Android.Content.Intent resultIntent = new Android.Content.Intent();
                    // The result carries the id taken from the launching intent, under
                    // challengeid.
                    resultIntent.PutExtra("challengeid", gChallengeGuid.ToString());
                    SetResult(Result.Ok, resultIntent);
                    Finish();
                }
            }
            // Reached after Finish on both paths that save without inviting; the Guid.Empty
            // returned here is ignored by CreateChallenge.
            btnCreate.Enabled = true;
            btnInvite.Enabled = true;
            return Guid.Empty;
        }
    }
}
