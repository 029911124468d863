/*
 * Shows four buttons that open activities for viewing active goals, viewing active challenges,
 * creating a goal and creating a challenge. Each activity is launched through the host Activity
 * with the shared request code 9000. A click disables its own button before starting the activity,
 * and OnResume enables all four again, so further taps on that button do nothing until the
 * fragment is back in front. Every time the view is created, the host first finishes whatever it
 * still has open under that code.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using BelveDex.Droid.Activities;
using AndroidX.Fragment.App;
using Android.Views;
using Android.Widget;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace BelveDex.Droid.Fragments
{
    public class ChallengesFragment : Fragment
    {
        /// <summary>
        /// Kept as fields so OnResume and the click handlers can reach them. They are null until
        /// OnCreateView has run, which the fragment lifecycle does before OnResume.
        /// </summary>
        private Button btnGCViewActiveGoals;
        private Button btnGCViewActiveChallenges;

        private Button btnGCCreateNewGoal;
        private Button btnGCCreateNewChallenge;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        /// <summary>
        /// Returns a fragment with an empty arguments bundle; no member of this class reads it.
        /// </summary>
        public static ChallengesFragment NewInstance()
        {
            return new ChallengesFragment { Arguments = new Bundle() };
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            // Finishes any activity that this host Activity started with request code 9000. The
            // child activities below are started through the host Activity, so that the fragment
            // manager does not remap their request code and this matches them.
            Activity.FinishActivity(9000);

            // With a null root the layout is inflated unattached, and its root layout parameters
            // are not resolved against the container.
            var view = inflater.Inflate(Resource.Layout.challenges_goals_fragment, null);

            btnGCViewActiveGoals = view.FindViewById<Button>(Resource.Id.btnGCViewActiveGoals);
            btnGCViewActiveGoals.Click += new EventHandler(BtnGCViewActiveGoals_Click);

            btnGCViewActiveChallenges = view.FindViewById<Button>(Resource.Id.btnGCViewActiveChallenges);
            btnGCViewActiveChallenges.Click += new EventHandler(BtnGCViewActiveChallenges_Click);

            btnGCCreateNewGoal = view.FindViewById<Button>(Resource.Id.btnGCCreateNewGoal);
            btnGCCreateNewGoal.Click += new EventHandler(BtnGCCreateNewGoal_Click);

            btnGCCreateNewChallenge = view.FindViewById<Button>(Resource.Id.btnGCCreateNewChallenge);
            btnGCCreateNewChallenge.Click += new EventHandler(BtnGCCreateNewChallenge_Click);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            // Re-enables all four buttons, including ones that were never clicked, so returning
            // from any of the child activities unlocks the whole screen.
            btnGCViewActiveGoals.Enabled = true;
            btnGCViewActiveChallenges.Enabled = true;

            btnGCCreateNewGoal.Enabled = true;
            btnGCCreateNewChallenge.Enabled = true;
        }

        void BtnGCCreateNewChallenge_Click(object sender, EventArgs e)
        {
            // Disabled first so that a second tap before the new activity covers the fragment
            // cannot start it twice; OnResume undoes this.
            btnGCCreateNewChallenge.Enabled = false;

            var intent = new Intent(Activity, typeof(CreateNewChallengeActivity));
            // All four handlers share code 9000, so the single FinishActivity(9000) call in
            // OnCreateView covers whichever of them is open.
            Activity.StartActivityForResult(intent, 9000);
        }

        void BtnGCViewActiveGoals_Click(object sender, EventArgs e)
        {
            btnGCViewActiveGoals.Enabled = false;

            var intent = new Intent(Activity, typeof(GoalsViewActiveActivity));
            Activity.StartActivityForResult(intent, 9000);
        }

        void BtnGCViewActiveChallenges_Click(object sender, EventArgs e)
        {
            btnGCViewActiveChallenges.Enabled = false;

            var intent = new Intent(Activity, typeof(ChallengesViewActiveActivity));
            Activity.StartActivityForResult(intent, 9000);
        }

        void BtnGCCreateNewGoal_Click(object sender, EventArgs e)
        {
            btnGCCreateNewGoal.Enabled = false;

            var intent = new Intent(Activity, typeof(CreateNewGoalActivity));
            Activity.StartActivityForResult(intent, 9000);
        }
    }
}
