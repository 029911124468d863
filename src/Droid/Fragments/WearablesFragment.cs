/*
 * Shows which wearable source is selected, reading the stored selection when the view is created.
 * The Google Health or Fitbit entry gets a visible indicator and a highlighted tap button. Any
 * other stored value leaves both indicators hidden and both buttons grey. UpdateImages is public;
 * without an argument it works on the fragment's current View.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Webkit;
using Android.Widget;
using Android.Views;
using Android.Net;
using AndroidX.Fragment.App;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace BelveDex.Droid.Fragments
{
    public class WearablesFragment : Fragment
    {
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public static WearablesFragment NewInstance()
        {
            return new WearablesFragment { Arguments = new Bundle() };
        }

        /// <summary>
        /// Without an argument it uses the fragment's View, which is null until OnCreateView has
        /// returned.
        /// </summary>
        public void UpdateImages(View view = null)
        {
            if (view == null)
            {
                view = View;
            }

            LinearLayout llGoogleIndicator = (LinearLayout)view.FindViewById(Resource.Id.llGoogleIndicator);
            LinearLayout llFitbitIndicator = (LinearLayout)view.FindViewById(Resource.Id.llFitbitIndicator);

            LinearLayout llGoogleTapBtn = (LinearLayout)view.FindViewById(Resource.Id.llGoogleTapBtn);
            LinearLayout llFitbitTapBtn = (LinearLayout)view.FindViewById(Resource.Id.llFitbitTapBtn);

            // Only the two indicators are checked. The tap buttons are then used without a check,
            // so a layout that has the indicators must also have both buttons.
            if ((llGoogleIndicator != null) && (llFitbitIndicator != null))
            {
                // The comparison is made on the lower-cased value, so "GoogleHealth" also matches.
                // The selected source gets #0079C8 and the other gets #B3C2CE.
                if (Services.FileAccess.GetAndroidSelectedWearable().ToLower() == "googlehealth")
                {
                    llGoogleIndicator.Visibility = ViewStates.Visible;
                    llFitbitIndicator.Visibility = ViewStates.Invisible;

                    llGoogleTapBtn.SetBackgroundColor(Android.Graphics.Color.ParseColor("#0079C8"));
                    llFitbitTapBtn.SetBackgroundColor(Android.Graphics.Color.ParseColor("#B3C2CE"));
                }
                else if (Services.FileAccess.GetAndroidSelectedWearable().ToLower() == "fitbit")
                {
                    llGoogleIndicator.Visibility = ViewStates.Invisible;
                    llFitbitIndicator.Visibility = ViewStates.Visible;

                    llGoogleTapBtn.SetBackgroundColor(Android.Graphics.Color.ParseColor("#B3C2CE"));
                    llFitbitTapBtn.SetBackgroundColor(Android.Graphics.Color.ParseColor("#0079C8"));
                }
                else
                {
                    llGoogleIndicator.Visibility = ViewStates.Invisible;
                    llFitbitIndicator.Visibility = ViewStates.Invisible;

                    llGoogleTapBtn.SetBackgroundColor(Android.Graphics.Color.ParseColor("#B3C2CE"));
                    llFitbitTapBtn.SetBackgroundColor(Android.Graphics.Color.ParseColor("#B3C2CE"));
                }
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            // With a null root the layout is inflated unattached, and its root layout parameters
            // are not resolved against the container.
            var view = inflater.Inflate(Resource.Layout.wearables_fragment, null);

            // The new view is passed in explicitly because the fragment's View property stays null
            // until this method returns.
            UpdateImages(view);

            return view;
        }
    }
}
