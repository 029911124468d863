/*
 * Shows a page of service buttons, with the layout chosen by the App._ClientEAP flag. Each button
 * opens a web page through a view intent, and in the EAP layout one more button dials
 * App._ClientEAPNumber. OnCreateView finds the buttons and attaches their handlers. It must run
 * before OnResume, which reads the same fields. Each handler disables its own button before
 * leaving the app, and OnResume enables it again on return.
 */
using Android.App;
using Android.OS;
using Android.Views;
using AndroidX.Fragment.App;
using Android.Content;
using Android.Net;
using Android.Widget;
using Android.Content.PM;
using Android.Provider;
using BelveDex.Droid.Fragments;
using Android;
using BelveDex.UtilityClasses;
using Xamarin.Essentials;

namespace BelveDex.Droid.Fragments
{	
	public class YourServicesFragment : AndroidX.Fragment.App.Fragment
	{
		/// <summary>
		/// The first four are set in every OnCreateView call. The two EAP buttons stay null unless
		/// the EAP layout was inflated.
		/// </summary>
		Button btnSilverCloud, btnAnytimeHelpline, btnBravavelTouch, btnGP, btnEAP, btnEAPCallUs;

		public override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
		}

		/// <summary>
		/// Supplies an empty arguments bundle; nothing in this fragment reads it.
		/// </summary>
		public static YourServicesFragment NewInstance ()
		{
			return new YourServicesFragment {
				Arguments = new Bundle ()
			};
		}

		/// <summary>
		/// Re-enables the link buttons disabled on click, so they work again after returning from
		/// the browser or the dialler.
		/// </summary>
		public override void OnResume ()
		{
			base.OnResume ();

			btnSilverCloud.Enabled = true;
			btnAnytimeHelpline.Enabled = true;
			btnBravavelTouch.Enabled = true;
			btnGP.Enabled = true;
			// Testing btnEAP alone covers both EAP buttons, because OnCreateView assigns them
			// together.
			if (btnEAP != null)
			{
				btnEAP.Enabled = true;
				btnEAPCallUs.Enabled = true;
			}
			
		}

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			base.OnCreateView (inflater, container, savedInstanceState);
			View view = null;

			// The flag is read here and again below. Both reads must agree, so the EAP buttons are
			// looked up only in the layout that contains them.
			if (!App._ClientEAP)
			{
				// With a null root, the view is neither attached to the container nor given layout
				// parameters by it; the fragment manager adds it.
				view = inflater.Inflate(Resource.Layout.fragment_yourservices, null);
			}
			else
			{
				view = inflater.Inflate(Resource.Layout.fragment_yourservices_eap, null);
			}


			// Both layouts must contain these four ids, or FindViewById returns null and the Click
			// subscription throws.
			btnSilverCloud = view.FindViewById<Button>(Resource.Id.btn_yourservices_silvercloud);
			btnSilverCloud.Click += BtnSilverCloud_Click;

			btnAnytimeHelpline = view.FindViewById<Button>(Resource.Id.btn_yourservices_anytimehelpline);
			btnAnytimeHelpline.Click += BtnAnytimeHelpline_Click;

			btnBravavelTouch = view.FindViewById<Button>(Resource.Id.btn_yourservices_bupatouch);
			btnBravavelTouch.Click += BtnBravavelTouch_Click;

			btnGP = view.FindViewById<Button>(Resource.Id.btn_yourservices_GPAdvice);
			btnGP.Click += BtnGP_Click;

			if (App._ClientEAP)
			{
				btnEAP = view.FindViewById<Button>(Resource.Id.btn_yourservices_EAP);
				btnEAP.Click += BtnEAP_Click;

				btnEAPCallUs = view.FindViewById<Button>(Resource.Id.btn_yourservices_EAPCallUs);
				btnEAPCallUs.Click += BtnEAPCallUs_Click;
			}


			return view;
		}

		private void BtnSilverCloud_Click(object sender, System.EventArgs e)
		{
			// Disabling before StartActivity stops a double tap from opening the page twice;
			// OnResume turns it back on.
			btnSilverCloud.Enabled = false;
			var url = "https://www.healthprovider.example/bememind";
			// StartActivity throws ActivityNotFoundException if no installed app can handle a view
			// intent for this URI.
			var intent = new Intent(Intent.ActionView, Uri.Parse(url));
			StartActivity(intent);
		}

		private void BtnAnytimeHelpline_Click(object sender, System.EventArgs e)
		{
			btnAnytimeHelpline.Enabled = false;
			var url = "https://www.healthprovider.example/help-and-support/individuals/health-insurance/anytime-healthline";
			var intent = new Intent(Intent.ActionView, Uri.Parse(url));
			StartActivity(intent);
		}

		private void BtnBravavelTouch_Click(object sender, System.EventArgs e)
		{
			btnBravavelTouch.Enabled = false;
			var url = "https://www.healthprovider.example/myaccount";
			var intent = new Intent(Intent.ActionView, Uri.Parse(url));
			StartActivity(intent);
		}

		private void BtnGP_Click(object sender, System.EventArgs e)
		{
			btnGP.Enabled = false;
			var url = "https://www.healthprovider.example/health/payg";
			var intent = new Intent(Intent.ActionView, Uri.Parse(url));
			StartActivity(intent);
		}

		private void BtnEAP_Click(object sender, System.EventArgs e)
		{
			btnEAP.Enabled = false;
			var url = "https://www.healthprovider.example/eaponline";
			var intent = new Intent(Intent.ActionView, Uri.Parse(url));
			StartActivity(intent);
		}

		private void BtnEAPCallUs_Click(object sender, System.EventArgs e)
		{
			// The button stays disabled, whether or not a number exists or dialling fails, until
			// OnResume re-enables it.
			btnEAPCallUs.Enabled = false;
			// A number made only of spaces passes this check and reaches PhoneDialer.Open. The
			// exception is then caught and discarded, so the user sees nothing happen.
			if ((App._ClientEAPNumber != null) && (App._ClientEAPNumber.Length > 0))
			{
				try
				{
					PhoneDialer.Open(App._ClientEAPNumber);
				}
				catch (System.ArgumentNullException)
				{
					// Number was null or white space
				}
				catch (FeatureNotSupportedException)
				{
					// Phone Dialer is not supported on this device.
				}
				catch (System.Exception)
				{
					// Other error has occurred.
				}
			}
		}

	}
	
}
