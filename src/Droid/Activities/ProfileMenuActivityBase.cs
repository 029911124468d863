/*
 * Base activity for profile menu screens. It installs the layout's toolbar as the action bar with
 * an Up button and a fixed title, and handles Up. When an invite activity has been registered
 * through SetUpToolbarInvite, Up calls that activity's BackPressed; otherwise it finishes the
 * screen.
 */
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using BelveDex.Droid.Activities.Challenges;

namespace BelveDex.Droid.Activities
{
	public class ProfileMenuActivityBase : AppCompatActivity
    {
        ShowQuestionnaireActivity parentQuestionnaireActivity;
        InviteChallengersActivity parentInviteActivity;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        /// <summary>
        /// The invite activity must be registered before Up is pressed for Up to be routed to it.
        /// </summary>
        protected void SetUpToolbarInvite(InviteChallengersActivity activity)
        {
            this.parentInviteActivity = activity;
            SetUpToolbar();
        }

        protected void SetUpToolbarQuestionnaire(ShowQuestionnaireActivity activity)
        {
            this.parentQuestionnaireActivity = activity;
            SetUpToolbar();
        }

        public void SetUpToolbar()
        {
            // When the current layout has no toolbar, nothing is set up, so this must be called
            // after SetContentView.
            var toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);

            if (toolbar != null)
            {
                SetSupportActionBar(toolbar);
                SupportActionBar.SetDisplayHomeAsUpEnabled(true);
                SupportActionBar.SetHomeButtonEnabled(true);
                SupportActionBar.Title = "Be.Me";
            }
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case  Android.Resource.Id.Home:
                    if(this.parentInviteActivity != null)
                    {
                        this.parentInviteActivity.BackPressed();
                    }
                    else
                    {
                        Finish();
                    }                    
                    break;
            }

            // Up is handled above and then still passed to the base handler, whose result is
            // returned for all items.
            return base.OnOptionsItemSelected(item);
        }
    }
}
