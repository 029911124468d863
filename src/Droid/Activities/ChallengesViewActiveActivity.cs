/*
 * OnCreate only inflates the layout and keeps llChallenges. OnResume clears it and refills it from
 * UserProfileService, and it records each button it adds in lstChallengeButtons.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using BelveDex.Models.JalreLinModels;
using BelveDex.Models.ResponseObjects;
using BelveDex.Services;

namespace BelveDex.Droid.Activities
{
    /// <summary>
    /// Lists the user's active challenges from the server, one button per challenge, each opening
    /// that challenge. The list is rebuilt on every resume, so changes made from it show on return.
    /// </summary>
    [Activity(Label = "ChallengesViewActiveActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ChallengesViewActiveActivity : ProfileMenuActivityBase
    {
        private LinearLayout llChallenges;
        private List<Button> lstChallengeButtons = new List<Button>();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.challengesviewactive);
            SetUpToolbar();

            llChallenges = FindViewById<LinearLayout>(Resource.Id.llActiveChallenges);
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Only the buttons this code added are removed, so other children of the layout stay.
            // Clearing the list afterwards stops the next resume from removing them twice or
            // leaving duplicates.
            foreach (Button btn in lstChallengeButtons)
            {
                llChallenges.RemoveView(btn);
            }
            lstChallengeButtons.Clear();

            // A failed fetch leaves the list empty.
            ChallengesOverviewResponse response = UserProfileService.GetActiveChallenges();
            if (response.ChallengesOverview == null)
            {
                return;
            }

            foreach (ChallengesOverview challenge in response.ChallengesOverview)
            {
                // Declared inside the loop, so each click handler captures its own challenge's id
                // rather than the last one.
                string strChallengeId = challenge.Guid.ToString();

                Button btnChallenge = new Button(this);
                btnChallenge.Text = challenge.ShortDescription;
                // Keeps the description's own casing instead of the button's default all-caps
                // text.
                btnChallenge.SetAllCaps(false);
                btnChallenge.Click += (sender, e) =>
                {
                    Intent intent = new Intent(this, typeof(Challenges.ShowChallengeActivity));
                    // The id travels as a string under the extra key "ChallengeId".
                    intent.PutExtra("ChallengeId", strChallengeId);
                    StartActivity(intent);
                };
                lstChallengeButtons.Add(btnChallenge);
                llChallenges.AddView(btnChallenge);
            }
        }
    }
}
