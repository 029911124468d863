using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Widget;

namespace BelveDex.Droid.Activities
{
    /// <summary>
    /// Menu of the challenge kinds that have a screen. Each button opens that kind's new challenge
    /// screen; a challenge created there comes back under "challengeid" and is then shown.
    /// </summary>
    [Activity(Label = "CreateNewChallengeActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class CreateNewChallengeActivity : ProfileMenuActivityBase
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.createnewchallenge);
            SetUpToolbar();

            AddChallengeButton(Resource.Id.NewStepsChallengeIcon, typeof(NewStepsChallengeActivity));
            AddChallengeButton(Resource.Id.NewSwimChallengeIcon, typeof(NewSwimChallengeActivity));
            AddChallengeButton(Resource.Id.NewRunChallengeIcon, typeof(NewRunChallengeActivity));
            AddChallengeButton(Resource.Id.NewHIITChallengeIcon, typeof(NewHIITChallengeActivity));
            AddChallengeButton(Resource.Id.NewMeditationChallengeIcon, typeof(NewMeditationChallengeActivity));
            AddChallengeButton(Resource.Id.NewOtherChallengeIcon, typeof(NewOtherChallengeActivity));
        }

        /// <summary>
        /// Starts the given challenge screen for a result, so that a newly created challenge can be
        /// shown once that screen closes.
        /// </summary>
        private void AddChallengeButton(int nButtonId, Type activityType)
        {
            Button btn = FindViewById<Button>(nButtonId);
            btn.Click += (sender, e) =>
            {
                StartActivityForResult(new Intent(this, activityType), 1);
            };
        }

        /// <summary>
        /// The challenge screens return the stored challenge's id under "challengeid" after a
        /// save; that challenge is shown and this menu closes. A cancelled screen leaves the menu
        /// open.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            if (requestCode == 1 && resultCode == Result.Ok && data != null)
            {
                string strChallengeId = data.GetStringExtra("challengeid");

                if (!string.IsNullOrEmpty(strChallengeId))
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
