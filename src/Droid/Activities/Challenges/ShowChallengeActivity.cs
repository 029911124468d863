using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using BelveDex.Models.JalreLinModels;
using BelveDex.Services;

namespace BelveDex.Droid.Activities.Challenges
{
    /// <summary>
    /// Shows one challenge, whose id arrives in the "ChallengeId" extra, as the server stores it,
    /// with the ways into its edit screen and its invite screen. The challenge is fetched again on
    /// every resume, so edits made on those screens show on return.
    /// </summary>
    [Activity(Label = "ShowChallengeActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ShowChallengeActivity : ProfileMenuActivityBase
    {
        private Guid gChallengeGuid = Guid.Empty;
        private ChallengeLite m_Challenge;
        private TextView txtName;
        private TextView txtDescription;
        private TextView txtTarget;
        private TextView txtEndDate;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ShowChallenge);
            SetUpToolbar();

            txtName = FindViewById<TextView>(Resource.Id.txtName);
            txtDescription = FindViewById<TextView>(Resource.Id.txtDescription);
            txtTarget = FindViewById<TextView>(Resource.Id.txtTarget);
            txtEndDate = FindViewById<TextView>(Resource.Id.txtTargetDate);

            // A malformed id makes the Guid constructor throw, as on the challenge screens.
            string strChallengeId = Intent.GetStringExtra("ChallengeId");
            if (!string.IsNullOrEmpty(strChallengeId))
            {
                gChallengeGuid = new Guid(strChallengeId);
            }

            FindViewById<Button>(Resource.Id.btnEditChallenge).Click += (sender, e) =>
            {
                // The edit screen is the one for the challenge's kind; it loads the challenge from
                // the id itself.
                if (m_Challenge != null)
                {
                    Intent intent = new Intent(this, GetChallengeScreen(m_Challenge.Type));
                    intent.PutExtra("ChallengeId", gChallengeGuid.ToString());
                    StartActivityForResult(intent, 1);
                }
            };

            FindViewById<Button>(Resource.Id.btnInvite).Click += (sender, e) =>
            {
                if (m_Challenge != null)
                {
                    Intent intent = new Intent(this, typeof(InviteChallengersActivity));
                    intent.PutExtra("ChallengeId", gChallengeGuid.ToString());
                    StartActivityForResult(intent, 3);
                }
            };
        }

        protected override void OnResume()
        {
            base.OnResume();

            m_Challenge = gChallengeGuid != Guid.Empty ? UserProfileService.FetchChallenge(gChallengeGuid) : null;

            if (m_Challenge != null)
            {
                txtName.Text = m_Challenge.ShortDescription;
                txtDescription.Text = m_Challenge.LongDescription;
                txtTarget.Text = m_Challenge.TargetNumber1.ToString();
                // Written as the challenge screens write a stored end date.
                txtEndDate.Text = m_Challenge.EndDateTime.HasValue ? m_Challenge.EndDateTime.Value.ToShortDateString() : "";
            }
        }

        /// <summary>
        /// Maps the challenge's Type, as the challenge screens store it, to that screen; "Other"
        /// and any kind without its own screen open the other challenge screen.
        /// </summary>
        private static Type GetChallengeScreen(string strType)
        {
            switch (strType)
            {
                case "Steps":
                    return typeof(NewStepsChallengeActivity);
                case "Swim":
                    return typeof(NewSwimChallengeActivity);
                case "Run":
                    return typeof(NewRunChallengeActivity);
                case "HIIT":
                    return typeof(NewHIITChallengeActivity);
                case "Meditation":
                    return typeof(NewMeditationChallengeActivity);
                default:
                    return typeof(NewOtherChallengeActivity);
            }
        }
    }
}
