/*
 * Shows a form for a swim challenge and saves it through UserProfileService, either as a new
 * private challenge of type Swim or as an update to an existing one. The form holds a name, a
 * description, a target, an optional end date and a manual-measurements checkbox. OnCreate binds
 * the views and wires text handlers that set four completeness flags, which CheckButtonStatus
 * turns into the enabled state and tint of the create and invite buttons. A ChallengeId extra
 * whose fetch succeeds puts the form in update mode through m_ExistingChallenge, which the later
 * create-or-update branches test. The create button saves and finishes with the id as its result;
 * the invite button stores a new challenge when needed, then opens InviteChallengersActivity with
 * request code 3. m_bCreated blocks repeat taps until OnResume clears it.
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
    [Activity(Label = "NewSwimChallengeActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.SensorPortrait)]
    public class NewSwimChallengeActivity : ProfileMenuActivityBase
    {
        /// <summary>
        /// Set once a new challenge is stored or the invite screen is opened, so that further taps
        /// of either button are ignored until OnResume clears it.
        /// </summary>
        private bool m_bCreated;
        private TextView txtName;
        private TextView txtDescription;
        private TextView txtTarget;
        private EditText m_editText;
        private CheckBox cbAllowMM;
        /// <summary>
        /// Last date picked in the dialog; the picker reopens on it only after
        /// m_bDateAlreadySelected is set, since before that it holds default(DateTime).
        /// </summary>
        private DateTime m_LastSelectedDate;
        private bool m_bDateAlreadySelected;
        private TextView txtTitle;
        private Button btnCreate;
        private Button btnInvite;
        /// <summary>
        /// Id parsed from the ChallengeId extra, or Guid.Empty when there is none; an update
        /// returns this id as its result.
        /// </summary>
        private Guid gChallengeGuid = Guid.Empty;
        /// <summary>
        /// Non-null only when the fetch in OnCreate found the challenge.
        /// </summary>
        private BelveDex.Models.JalreLinModels.ChallengeLite m_ExistingChallenge;
        /// <summary>
        /// Completeness flags set by the text handlers; the buttons need name and description plus
        /// either a target or an end date.
        /// </summary>
        private bool m_bChallengeName;
        private bool m_bChallengeDescription;
        private bool m_bTargetMilesPerDay;
        private bool m_bTargetDate;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Starts from Guid.Empty, so that an intent without the extra leaves the activity in
            // create mode.
            gChallengeGuid = Guid.Empty;
            SetContentView(Resource.Layout.NewSwimChallenge);
            SetUpToolbar();
            m_editText = FindViewById<EditText>(Resource.Id.ChallengeDate);
            txtName = (TextView)FindViewById(Resource.Id.ChallengeName);
            txtDescription = (TextView)FindViewById(Resource.Id.ChallengeDescription);
            txtTarget = (TextView)FindViewById(Resource.Id.ChallengeTargetSteps);
            cbAllowMM = (CheckBox)FindViewById(Resource.Id.AllowMM);
            txtTitle = (TextView)FindViewById(Resource.Id.full_data_heading_sub_title);
            btnCreate = (Button)FindViewById(Resource.Id.CreateChallenge);
            btnInvite = (Button)FindViewById(Resource.Id.btnInvite);
            // Opens the picker on today, or on the last picked date. Month - 1 matches the
            // picker's zero-based months, and MinDate set to now blocks earlier days. A date
            // loaded from an existing challenge does not seed the picker, since only OnDateSet
            // sets m_bDateAlreadySelected.
            m_editText.Click += delegate
            {
                var currentDate = DateTime.Today;
                if (m_bDateAlreadySelected)
                {
                    currentDate = m_LastSelectedDate;
                }
                new DatePickerDialog(this, OnDateSet, currentDate.Year, currentDate.Month - 1, currentDate.Day) { DatePicker = { MinDate = Java.Lang.JavaSystem.CurrentTimeMillis() } }.Show();
            };
            // Clamps the target into 0..99999 by rewriting the text: for example, 123456 becomes
            // 99999 and -3 becomes 0. The rewrite raises TextChanged again, and that pass finds
            // the value in range. Text that double.TryParse rejects leaves dValue at 0, so it is
            // kept unchanged and still counts as a target.
            txtTarget.TextChanged += (sender, e) =>
            {
                if (txtTarget.Text.Length >= 1)
                {
                    double dValue = 0;
                    double.TryParse(txtTarget.Text, out dValue);
                    if (dValue > 99999)
                    {
                        txtTarget.Text = "99999";
                    }
                    else if (dValue < 0)
                    {
                        txtTarget.Text = "0";
                    }
                    m_bTargetMilesPerDay = true;
                }
                else
                {
                    m_bTargetMilesPerDay = false;
                }
                CheckButtonStatus();
            };
            // The name, description and date handlers only check for non-empty text.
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
            // Counts the date as filled whether the text came from the picker or from a loaded
            // challenge.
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
            // A non-empty extra has to be a valid Guid string, or new Guid throws FormatException.
            string sChallengeId = this.Intent.GetStringExtra("ChallengeId");
            if (sChallengeId != null && sChallengeId.Length > 0)
            {
                gChallengeGuid = new Guid(sChallengeId);
                m_ExistingChallenge = BelveDex.Services.UserProfileService.FetchChallenge(gChallengeGuid);
                // If the fetch returns null, the form stays blank in create mode, and a save
                // stores a new challenge.
                if (m_ExistingChallenge != null)
                {
                    // Each assignment here raises the matching text handler, so the flags match
                    // the loaded values before the final CheckButtonStatus call.
                    txtTitle.Text = "Update challenge";
                    txtName.Text = m_ExistingChallenge.ShortDescription;
                    txtDescription.Text = m_ExistingChallenge.LongDescription;
                    // A null TargetNumber1 leaves the field empty, because ToString on a null
                    // Nullable returns an empty string.
                    txtTarget.Text = m_ExistingChallenge.TargetNumber1.ToString();
                    // An existing end date is shown in the short date format, while a picked date
                    // is shown in the long date format. Both are in the current culture, which
                    // Convert.ToDateTime reads on save.
                    m_editText.Text = m_ExistingChallenge.EndDateTime.HasValue ? m_ExistingChallenge.EndDateTime.Value.ToShortDateString() : "";
                    cbAllowMM.Checked = m_ExistingChallenge.AllowManualMeasurements;
                    btnCreate.Text = "Update challenge";
                }
            }
            // Sets the button state for either mode. OnResume, which follows OnCreate, then
            // enables both buttons regardless, until the next text change applies the flags again.
            CheckButtonStatus();
        }
        /// <summary>
        /// Enables both buttons with the text-blue tint when name and description are filled and at
        /// least one of target or end date is filled; otherwise it disables them with the
        /// light-blue tint. Example: name and description with only a target gives true &amp;&amp;
        /// true &amp;&amp; (true || false), so both buttons are enabled.
        /// </summary>
        private void CheckButtonStatus()
        {
            if (m_bChallengeDescription && m_bChallengeName && (m_bTargetMilesPerDay || m_bTargetDate))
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
        /// Keeps the picked date for the next dialog and shows it in the long date format, which
        /// raises the date field's TextChanged handler.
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
            // In update mode, the invite screen opens on the fetched Guid and the form is not
            // saved first. In create mode, a new challenge is stored before inviting.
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
                    // This check requires a target even when an end date is set, which is stricter
                    // than the check in CreateNewChallenge.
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
                        // Returns the stored challenge's id without finishing, or Guid.Empty when
                        // CreateNewChallenge's own check failed and its alert is showing.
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
        /// Runs after OnCreate and again when the invite screen returns, so a cancelled invite
        /// leaves both buttons usable and m_bCreated cleared.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            btnCreate.Enabled = true;
            btnInvite.Enabled = true;
            m_bCreated = false;
        }
        /// <summary>
        /// Request code 3 matches both invite launches.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            if(requestCode == 3)
            {
                if(resultCode == Result.Ok)
                {
                    string sChallengeId = data.GetStringExtra("challengeid");
                    // An OK result replaces this screen with ShowChallengeActivity only in create
                    // mode and only when challengeid is non-empty; in update mode the form stays
                    // open.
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
        /// Disables the button before saving. The returned Guid is not needed, because a successful
        /// save finishes the activity.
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
        /// set, it returns the challenge id and keeps the activity open. Otherwise it sets an OK
        /// result holding challengeid, finishes, and then re-enables the buttons and returns
        /// Guid.Empty. A failed check shows an alert titled for the current mode and also returns
        /// Guid.Empty.
        /// </summary>
        private Guid CreateNewChallenge(bool bInvite)
        {
            // An end date alone passes this check; an empty target is then left unset below.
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
                // Re-enables both buttons so the form can be corrected; the alert's OK handler
                // repeats this for the create button.
                btnCreate.Enabled = true;
                btnInvite.Enabled = true;
                return Guid.Empty;
            }
            else
            {
                // Without a fetched challenge this is create mode, even when an id was passed in.
                if(m_ExistingChallenge == null)
                {
                    // Id carries the current user's id, which the update branch sends back as
                    // UserId; the challenge's own id is what StoreChallenge returns. The start is
                    // today and the scope is private. Convert.ToInt32 reads the target as a whole
                    // number in the current culture and stores it as a double?, or as null when
                    // the field is empty.
                    BelveDex.Models.JalreLinModels.ChallengeLite newChallenge = new BelveDex.Models.JalreLinModels.ChallengeLite
                    {
                        Id = new Guid(App.CurrentUserId),
                        Client_Id = App._ClientGUID,
                        ShortDescription = txtName.Text,
                        LongDescription = txtDescription.Text,
                        StartDateTime = DateTime.Today,
                        EndDateTime = m_editText.Text.Length > 0 ? Convert.ToDateTime(m_editText.Text) : new DateTime?(),
                        IsChallengeGroups = false,
                        Type = "Swim",
                        Scope = "Private",
                        TargetNumber1 = txtTarget.Text.Length > 0 ? Convert.ToInt32(txtTarget.Text) : (double?)null,
                        UserPartOfChallenge = true,
                        AllowManualMeasurements = cbAllowMM.Checked,
                    };
                    Guid gChallenge = BelveDex.Services.UserProfileService.StoreChallenge(newChallenge);
                    // Set before the invite return too, so neither button acts again until
                    // OnResume clears it.
                    m_bCreated = true;
                    if (bInvite)
                    {
                        btnCreate.Enabled = true;
                        btnInvite.Enabled = true;
                        return gChallenge;
                    }
                    // The new id goes back to the caller under the lowercase key challengeid.
                    Android.Content.Intent resultIntent = new Android.Content.Intent();
                    resultIntent.PutExtra("challengeid", gChallenge.ToString());
                    SetResult(Result.Ok, resultIntent);
                    Finish();
                }
                else
                {
                    // Form values overwrite the fetched object and are then copied into a
                    // ChallengeUpdate. The fetched start date and scope are kept, TargetNumber2 is
                    // null, and TargetNumber1 is converted from double? to decimal?.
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
                    // The result carries the id from the launching intent under challengeid.
                    resultIntent.PutExtra("challengeid", gChallengeGuid.ToString());
                    SetResult(Result.Ok, resultIntent);
                    Finish();
                }
            }
            // Reached after Finish on both paths that save without inviting; CreateChallenge
            // ignores the Guid.Empty returned here.
            btnCreate.Enabled = true;
            btnInvite.Enabled = true;
            return Guid.Empty;
        }
    }
}
