/*
 * Shows a portrait form for a Meditation challenge with a name, description, target minutes per
 * day, optional end date and manual-measurement option. It either stores a new challenge or
 * updates the one whose id arrives in the "ChallengeId" extra. Field listeners in OnCreate keep
 * four flags that CheckButtonStatus turns into enabled, tinted buttons. The create and invite
 * handlers, exported for the layout, share CreateNewChallenge, which validates, calls
 * UserProfileService, and then finishes with a result or hands back the id for inviting.
 * m_bCreated stops duplicate submits, and OnResume clears it.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Util;
using Android.Webkit;
using AndroidX.AppCompat.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.Text;

using BelveDex.Models.JalreLinModels;
using BelveDex.Services;
using BelveDex.Droid.Helpers;
using BelveDex.Models;
using BelveDex.Droid.AndroidServices;
using Android.Provider;
using Xamarin.Essentials;

namespace BelveDex.Droid.Activities
{
	[Activity(Label = "NewMeditationChallengeActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
	public class NewMeditationChallengeActivity : ProfileMenuActivityBase
	{
		/// <summary>
		/// The id taken from the "ChallengeId" extra, left as Guid.Empty when creating. After an
		/// update it is placed in the result intent.
		/// </summary>
		Guid gChallengeGuid = Guid.Empty;
		/// <summary>
		/// Once a store or invite launch has happened, this makes both click handlers no-ops until
		/// OnResume resets it.
		/// </summary>
		bool m_bCreated = false;
		TextView txtName;
		TextView txtDescription;
		TextView txtTarget;
		EditText m_editText;
		CheckBox cbAllowMM;

		/// <summary>
		/// Lets the picker reopen on the previously picked day; before any pick,
		/// m_bDateAlreadySelected is false and today is used.
		/// </summary>
		DateTime m_LastSelectedDate;
		bool m_bDateAlreadySelected = false;
		TextView txtTitle;
		Button btnCreate;
		Button btnInvite;
		/// <summary>
		/// A non-null value switches the form into update mode for the title, the save path and the
		/// invite path.
		/// </summary>
		ChallengeLite m_ExistingChallenge;

		/// <summary>
		/// These mirror whether each field holds text; the buttons enable when name and description
		/// are set along with target or date.
		/// </summary>
		bool m_bChallengeName;
		bool m_bChallengeDescription;
		bool m_bTargetMinsPerDay;
		bool m_bTargetDate;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			gChallengeGuid = Guid.Empty;
			SetContentView(Resource.Layout.newMeditationChallenge);
			SetUpToolbar();

			m_editText = FindViewById<EditText>(Resource.Id.challengeEndDate);
			txtName = (TextView)FindViewById(Resource.Id.challengeName);
			txtDescription = (TextView)FindViewById(Resource.Id.challengeDescription);
			txtTarget = (TextView)FindViewById(Resource.Id.challengeTargetMinsADay);
			cbAllowMM = (CheckBox)FindViewById(Resource.Id.cb_allowmm);
			txtTitle = (TextView)FindViewById(Resource.Id.challengePageTitle);
			btnCreate = (Button)FindViewById(Resource.Id.btnCreate);
			btnInvite = (Button)FindViewById(Resource.Id.btnInvite);
			
			// Opens a picker rather than accepting typing. Android's picker months start at 0, so
			// December is passed as 11. MinDate of now blocks earlier days.
			m_editText.Click += (sender, e) =>
			{
				DateTime dateSelected = DateTime.Today;
				if (m_bDateAlreadySelected)
					dateSelected = m_LastSelectedDate;
				
				var picker = new DatePickerDialog(this, OnDateSet, dateSelected.Year, dateSelected.Month - 1, dateSelected.Day);
				picker.DatePicker.MinDate = Java.Lang.JavaSystem.CurrentTimeMillis();
				picker.Show();
			};

			// Keeps the target within 0..99999; for example, "100000" is rewritten to "99999". The
			// rewrite re-enters this handler with an in-range value and ends there. Text that
			// fails to parse counts as 0 and is left unchanged.
			txtTarget.TextChanged += (sender, e) =>
			{
				if (txtTarget.Text.Length >= 1)
				{
					double number = 0;
					double.TryParse(txtTarget.Text, out number);

					if (number > 99999)
						txtTarget.Text = "99999";
					else if (number < 0)
						txtTarget.Text = "0";

					m_bTargetMinsPerDay = true;
				}
				else
					m_bTargetMinsPerDay = false;
				CheckButtonStatus();
			};

			txtName.TextChanged += (sender, e) =>
			{
				if (txtName.Text.Length >= 1)
				{
					m_bChallengeName = true;
				}
				else
					m_bChallengeName = false;
				CheckButtonStatus();
			};

			txtDescription.TextChanged += (sender, e) =>
			{
				if (txtDescription.Text.Length >= 1)
				{
					m_bChallengeDescription = true;
				}
				else
					m_bChallengeDescription = false;
				CheckButtonStatus();
			};

			// Raised when OnDateSet fills the field and when an existing end date is shown.
			m_editText.TextChanged += (sender, e) =>
			{
				if (m_editText.Text.Length >= 1)
				{
					m_bTargetDate = true;
				}
				else
					m_bTargetDate = false;
				CheckButtonStatus();
			};

			// A non-empty extra must parse as a Guid, because the constructor throws
			// FormatException on malformed text.
			string sExistingChallenge = Intent.GetStringExtra("ChallengeId");
			if (sExistingChallenge != null && sExistingChallenge.Length > 0)
			{
				gChallengeGuid = new Guid(sExistingChallenge);
				m_ExistingChallenge = UserProfileService.FetchChallenge(gChallengeGuid);
				// If the fetch returns null, the form stays blank and saving stores a new
				// challenge.
				if (m_ExistingChallenge != null)
				{
					txtTitle.Text = "Update challenge";
					txtName.Text = m_ExistingChallenge.ShortDescription;
					txtDescription.Text = m_ExistingChallenge.LongDescription;
					// If TargetNumber1 is null this yields "", and the target flag remains false.
					txtTarget.Text = m_ExistingChallenge.TargetNumber1.ToString();
					// Stored dates use the short format and picked dates the long one; both are
					// parsed back by Convert.ToDateTime under the current culture.
					m_editText.Text = m_ExistingChallenge.EndDateTime.HasValue ? m_ExistingChallenge.EndDateTime.Value.ToShortDateString() : "";
					cbAllowMM.Checked = m_ExistingChallenge.AllowManualMeasurements;
					btnCreate.Text = "Update challenge";
				}
			}

			// Needed for a blank form, where no TextChanged has fired to set the buttons.
			CheckButtonStatus();
		}

		/// <summary>
		/// Enables or disables both buttons as a pair. For example, a name, description and target
		/// with no date enables them.
		/// </summary>
		void CheckButtonStatus()
		{
			if (m_bChallengeDescription &&
				m_bChallengeName &&
				(m_bTargetMinsPerDay ||
				m_bTargetDate))
			{
				btnCreate.BackgroundTintList = ColorStateList.ValueOf(AndroidHelpers.GetBRAVAVELTextBlue());
				btnCreate.SetTextColor(Android.Graphics.Color.White);
				btnCreate.Enabled = true;

				btnInvite.BackgroundTintList = ColorStateList.ValueOf(AndroidHelpers.GetBRAVAVELTextBlue());
				btnInvite.SetTextColor(Android.Graphics.Color.White);
				btnInvite.Enabled = true;
			}
			else
			{
				btnCreate.BackgroundTintList = ColorStateList.ValueOf(AndroidHelpers.GetBRAVAVELLightBlueBackground());
				btnCreate.SetTextColor(Android.Graphics.Color.White);
				btnCreate.Enabled = false;

				btnInvite.BackgroundTintList = ColorStateList.ValueOf(AndroidHelpers.GetBRAVAVELLightBlueBackground());
				btnInvite.SetTextColor(Android.Graphics.Color.White);
				btnInvite.Enabled = false;
			}
		}

		void OnDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
		{
			m_LastSelectedDate = e.Date;
			m_bDateAlreadySelected = true;
			// Writing the long-format date raises the field's TextChanged, updating m_bTargetDate
			// and the buttons.
			m_editText.Text = e.Date.ToLongDateString();
		}

		/// <summary>
		/// An existing challenge goes straight to the invite screen, and edits on the form are not
		/// saved first. A new challenge must have name, description and target, which is stricter
		/// than CreateNewChallenge's rule allowing a date in place of the target. It is stored
		/// before the invite screen opens with its id.
		/// </summary>
		[Java.Interop.ExportAttribute("InviteChallengers")]
		public void InviteChallengers(View v)
		{
			if (m_bCreated == false)
			{
				btnInvite.Enabled = false;
				if (m_ExistingChallenge != null)
				{
					m_bCreated = true;
					Intent inviteChallengersIntent = new Intent(this, typeof(BelveDex.Droid.Activities.Challenges.InviteChallengersActivity));
					inviteChallengersIntent.PutExtra("ChallengeId", m_ExistingChallenge.Guid.ToString());
					StartActivityForResult(inviteChallengersIntent, (int)EActivityResultCode.REQUEST_CODE_NEW_CHALLENGE_ACTIVITY);
				}
				else
				{
					if (txtName.Text == "" ||
						txtDescription.Text == "" ||
						txtTarget.Text == "")
					{
						Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
						alert.SetCancelable(false);
						alert.SetMessage("Inviting challengers will create a new challenge, so please ensure all fields are filled in, and then try again.");

						alert.SetTitle("Create goal");
						alert.SetPositiveButton("OK", (senderAlert, args) =>
						{
							btnCreate.Enabled = true;
						});

						// The alert shows on the UI thread, and the buttons are re-enabled
						// immediately so the user can correct and retry.
						RunOnUiThread(() =>
						{
							alert.Show();
						});

						btnCreate.Enabled = true;
						btnInvite.Enabled = true;
						return;
					}
					// An empty Guid signals that CreateNewChallenge rejected the form and already
					// alerted.
					Guid guidNewChallenge = CreateNewChallenge(true);
					if (guidNewChallenge != Guid.Empty)
					{
						m_bCreated = true;
						Intent inviteChallengersIntent = new Intent(this, typeof(BelveDex.Droid.Activities.Challenges.InviteChallengersActivity));
						inviteChallengersIntent.PutExtra("ChallengeId", guidNewChallenge.ToString());
						StartActivityForResult(inviteChallengersIntent, (int)EActivityResultCode.REQUEST_CODE_NEW_CHALLENGE_ACTIVITY);
					}
				}
			}
			
		}

		/// <summary>
		/// After an Ok return from inviting for a new challenge, this swaps to
		/// ShowChallengeActivity and finishes; an edited challenge stays on this form.
		/// </summary>
		protected override void OnActivityResult(int requestCode, [GeneratedEnum] Android.App.Result resultCode, Intent data)
		{
			base.OnActivityResult(requestCode, resultCode, data);
			if (requestCode == (int)EActivityResultCode.REQUEST_CODE_NEW_CHALLENGE_ACTIVITY) //return from challengers
			{
				if (resultCode == Result.Ok)
				{
					string challengeid = data.GetStringExtra("challengeid");
					if (m_ExistingChallenge == null &&  challengeid != null && challengeid.Length > 0)
					{
						Intent showChallengeIntent = new Intent(this, typeof(BelveDex.Droid.Activities.Challenges.ShowChallengeActivity));
						showChallengeIntent.PutExtra("ChallengeId", challengeid);
						StartActivity(showChallengeIntent);
						Finish();
					}
				}
			}
		}
		
		/// <summary>
		/// Runs after OnCreate too, so the buttons begin enabled even with empty fields; validation
		/// on click covers that case. On return from the invite screen it re-allows submitting.
		/// </summary>
		protected override void OnResume()
		{
			base.OnResume();
			btnCreate.Enabled = true;
			btnInvite.Enabled = true;
			m_bCreated = false;
		}

		/// <summary>
		/// Disables the button before saving; a successful save finishes the activity, and a
		/// rejected form re-enables it.
		/// </summary>
		[Java.Interop.ExportAttribute("CreateChallenge")]
		public void CreateChallenge(View v)
		{
			if (m_bCreated == false)
			{
				btnCreate.Enabled = false;
				CreateNewChallenge(false);
			}
		}

		/// <summary>
		/// The form passes when name and description are filled and either target or date is set.
		/// With bInvite the challenge id is returned. Without it, an Ok result carrying
		/// "challengeid" is set, Finish is called, and Guid.Empty is returned below.
		/// </summary>
		Guid CreateNewChallenge(bool bInvite)
		{
			if (txtName.Text == "" ||
				txtDescription.Text == "" ||
				(txtTarget.Text == "" &&
				m_editText.Text == ""))
			{
				Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
				alert.SetCancelable(false);
				alert.SetMessage("Please ensure all fields are filled in, and try again.");
				if (m_ExistingChallenge != null)
					alert.SetTitle("Update goal");
				else
					alert.SetTitle("Create goal");

				alert.SetPositiveButton("OK", (senderAlert, args) =>
				{
					btnCreate.Enabled = true;
				});

				RunOnUiThread(() =>
				{
					alert.Show();
				});

				btnCreate.Enabled = true;
				btnInvite.Enabled = true;
				return Guid.Empty;
			}

			if (m_ExistingChallenge == null)
			{
				ChallengeLite newChallenge = new ChallengeLite();
				// App.CurrentUserId has to be a Guid string. Id holds the user, and the challenge
				// id is what StoreChallenge returns.
				newChallenge.Id = new Guid(App.CurrentUserId);
				newChallenge.Client_Id = App._ClientGUID;
				newChallenge.ShortDescription = txtName.Text;
				newChallenge.LongDescription = txtDescription.Text;
				newChallenge.StartDateTime = DateTime.Today;

				if (m_editText.Text.Length > 0)
					newChallenge.EndDateTime = Convert.ToDateTime(m_editText.Text);
				else
					newChallenge.EndDateTime = null;
				newChallenge.IsChallengeGroups = false;
				newChallenge.Type = "Meditation";
				newChallenge.Scope = "Private";
				// An empty target is left unset; the number keyboard types only digits.
				newChallenge.TargetNumber1 = txtTarget.Text.Length > 0 ? Convert.ToInt32(txtTarget.Text) : (double?)null;
				newChallenge.UserPartOfChallenge = true;
				newChallenge.AllowManualMeasurements = cbAllowMM.Checked;

				// This id is what the invite screen or the result intent receives.
				Guid guidChallenge = UserProfileService.StoreChallenge(newChallenge);

				// Set ahead of the branch so no later tap can store a second copy.
				m_bCreated = true;

				if (bInvite)
				{
					btnCreate.Enabled = true;
					btnInvite.Enabled = true;
					return guidChallenge;
				}
				else
				{

					Intent resultIntent = new Intent();
					// Lowercase "challengeid" matches the key OnActivityResult expects from the
					// invite screen.
					resultIntent.PutExtra("challengeid", guidChallenge.ToString());
					SetResult(Result.Ok, resultIntent);
					Finish();
				}
			}
			else
			{
				//update existing challenge.
				m_ExistingChallenge.ShortDescription = txtName.Text;
				m_ExistingChallenge.LongDescription = txtDescription.Text;
				if (m_editText.Text.Length > 0)
					m_ExistingChallenge.EndDateTime = Convert.ToDateTime(m_editText.Text);
				else
					m_ExistingChallenge.EndDateTime = null;
				m_ExistingChallenge.TargetNumber1 = txtTarget.Text.Length > 0 ? Convert.ToInt32(txtTarget.Text) : (double?)null;
				m_ExistingChallenge.AllowManualMeasurements = cbAllowMM.Checked;

				// Maps the challenge's Guid to Id and its Id to UserId. TargetNumber1 is cast from
				// double to decimal, so 45.0 becomes 45m and null stays null. TargetNumber2 is
				// always sent as null.
				ChallengeUpdate update = new ChallengeUpdate
				{
					Id = m_ExistingChallenge.Guid,
					UserId = m_ExistingChallenge.Id,
					ShortDescription = m_ExistingChallenge.ShortDescription,
					LongDescription = m_ExistingChallenge.LongDescription,
					StartDateTime = m_ExistingChallenge.StartDateTime,
					Scope = m_ExistingChallenge.Scope,
					TargetNumber2 = null,
					EndDateTime = m_ExistingChallenge.EndDateTime,
					TargetNumber1 = m_ExistingChallenge.TargetNumber1 == null ? null : (decimal?)m_ExistingChallenge.TargetNumber1,
					AllowManualMeasurements = cbAllowMM.Checked
				};

				UserProfileService.UpdateChallenge(update);

				if (bInvite)
				{
					btnCreate.Enabled = true;
					btnInvite.Enabled = true;
					return m_ExistingChallenge.Guid;
				}
				else
				{
					Intent resultIntent = new Intent();
					// Returns the id from the incoming extra that FetchChallenge was given.
					resultIntent.PutExtra("challengeid", gChallengeGuid.ToString());
					SetResult(Result.Ok, resultIntent);
					Finish();
				}
			}
			// Only reached after Finish on the non-invite paths, returning Guid.Empty.
			btnCreate.Enabled = true;
			btnInvite.Enabled = true;
			return Guid.Empty;
		}
		
	}
}
