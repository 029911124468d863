using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using BelveDex.Droid.Activities.Goals;

namespace BelveDex.Droid.Activities
{
    /// <summary>
    /// Menu of the goal kinds that have a screen. Each button opens that kind's new goal screen
    /// for a result; a goal stored there comes back under "goalid", and that result is passed on
    /// to this menu's caller as this menu closes.
    /// </summary>
    [Activity(Label = "CreateNewGoalActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class CreateNewGoalActivity : ProfileMenuActivityBase
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.createnewgoal);
            SetUpToolbar();

            AddGoalButton(Resource.Id.NewHydrationGoalIcon, typeof(NewHydrationGoalActivity));
            AddGoalButton(Resource.Id.NewCalorieGoalIcon, typeof(NewCalorieGoalActivity));
            AddGoalButton(Resource.Id.NewCycleGoalIcon, typeof(NewCycleGoalActivity));
            AddGoalButton(Resource.Id.NewMeditationGoalIcon, typeof(NewMeditationGoalActivity));
            AddGoalButton(Resource.Id.NewHIITGoalIcon, typeof(NewHIITGoalActivity));
            AddGoalButton(Resource.Id.NewYogaGoalIcon, typeof(NewYogaGoalActivity));
            AddGoalButton(Resource.Id.NewOtherGoalIcon, typeof(NewOtherGoalActivity));
            AddGoalButton(Resource.Id.NewAlcoholGoalIcon, typeof(NewAlcoholGoalActivity));
            AddGoalButton(Resource.Id.NewWeightGoalIcon, typeof(NewWeightGoalActivity));
            AddGoalButton(Resource.Id.NewSmokingGoalIcon, typeof(NewSmokingGoalActivity));
        }

        private void AddGoalButton(int nButtonId, Type activityType)
        {
            Button btn = FindViewById<Button>(nButtonId);
            btn.Click += (sender, e) =>
            {
                StartActivityForResult(new Intent(this, activityType), 1);
            };
        }

        /// <summary>
        /// A goal screen that stored a goal returns Result.Ok with the new id under "goalid"; that
        /// result goes back to the caller and this menu closes. A screen left with Back keeps the
        /// menu open.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            if (requestCode == 1 && resultCode == Result.Ok)
            {
                SetResult(Result.Ok, data);
                Finish();
            }
        }
    }
}
