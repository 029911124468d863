/*
 * Builds a screen for inviting people to a challenge by email, creating its input rows in code
 * inside one relative layout. OnCreate reads the challenge id from the intent and builds the first
 * three label and box pairs. Each Add more press appends three more pairs and rebuilds the Add
 * more and Send bar beneath them. Send gathers the non-empty box texts and passes them with the
 * challenge id to UserProfileService.InviteToChallenge, then shows a dialog with the outcome. A
 * successful send, or a back press when a challenge id is set, finishes the activity and returns
 * the id to the caller under "challengeid". Rows are chained by numeric view ids kept in counter
 * fields, so they must be added in order.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Net;
using Android.Webkit;
using Java.Interop;
using Android.Graphics;

using Android.Graphics.Drawables;
using static Android.Widget.AdapterView;
using OxyPlot.Xamarin.Android;
using System.Net.Http;
using BelveDex.Services;
using BelveDex.Droid.AndroidServices;
using Newtonsoft.Json;
using Xamarin.Essentials;

namespace BelveDex.Droid.Activities.Challenges
{
    [Activity(Label = "InviteChallengersActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class InviteChallengersActivity : ProfileMenuActivityBase
    {
        /// <summary>
        /// Holds every email box added across all Add more presses, and boxes are never removed, so
        /// SendInvites reads every box ever shown.
        /// </summary>
        List<EditText> lstEmailEdits = new List<EditText>();
        RelativeLayout.LayoutParams param_rr;
        LinearLayout.LayoutParams param_ll;
        RelativeLayout mainRelativeLayout;
        LinearLayout llAddMoreSend;
        List<Button> lstButtons;
        Typeface tf;
        TextView txtNewTitle;
        EditText txtNewEditBox;
        TextView txtIntro;
        /// <summary>
        /// Stays Guid.Empty when the intent carries no challenge id; then Send does nothing and
        /// back uses the default behaviour.
        /// </summary>
        Guid gChallengeGuid = Guid.Empty;
        /// <summary>
        /// Title ids start above 1000 so they stay apart from box ids, which count up from 1 in
        /// nLastAddedId; the first batch gives titles 1001 to 1003 and boxes 1 to 3.
        /// </summary>
        int nLastAddedTitleId = 1000;
        int nLastAddedId;
        /// <summary>
        /// True only until the first title is placed, since that title anchors below txtIntro
        /// rather than below an earlier box.
        /// </summary>
        bool bFirst = true;


        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            lstButtons = new List<Button>();

            // Create your application here
            SetContentView(Resource.Layout.invite_challengers);
            
            SetUpToolbarInvite(this);

            txtIntro = FindViewById<TextView>(Resource.Id.txtIntro);

            mainRelativeLayout = FindViewById<RelativeLayout>(Resource.Id.mainRelativeLayout);

            // A non-empty extra must be a Guid string, because new Guid throws FormatException on
            // any other text.
            string cid = Intent.GetStringExtra("ChallengeId");

            if (!string.IsNullOrEmpty(cid))
            {
                gChallengeGuid = new Guid(cid);
            }

            AddThreeEmailBoxes();
        }


        public override void OnBackPressed()
        {
            BackPressed();
        }

        public void BackPressed()
        {
            // With a challenge id, back returns that id to the caller the same way a successful
            // send does, instead of the default back handling.
            if(gChallengeGuid != Guid.Empty)
            {
                Intent intentMessage = new Intent();
                intentMessage.PutExtra("challengeid", gChallengeGuid.ToString());
                SetResult(Result.Ok, intentMessage);
                Finish();
            }
            else
                base.OnBackPressed();
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Turns buttons back on after their click handlers disabled them, for example Send
            // after a failed invite.
            foreach (Button b in lstButtons)
            {
                b.Enabled = true;
            }
        }

        private void AddThreeEmailBoxes()
        {
            // The old button bar is removed here and a new one is built after the new rows, so the
            // bar always sits below the last box.
            if (llAddMoreSend != null)
                mainRelativeLayout.RemoveView(llAddMoreSend);

            for (int i = 0; i < 3; i++)
            {
                nLastAddedTitleId++;

                txtNewTitle = new TextView(this);
                // The label number is one past the box count so far, so it matches the id given to
                // the box below it; a second call gives title 1004 reading "Email address 4" over
                // box 4.
                txtNewTitle.Text = "Email address " + (nLastAddedId + 1);
                txtNewTitle.Id = nLastAddedTitleId;
                param_rr = new RelativeLayout.LayoutParams(RelativeLayout.LayoutParams.MatchParent, RelativeLayout.LayoutParams.WrapContent);
                param_rr.SetMargins(AndroidHelpers.nMargin5mm, AndroidHelpers.nMargin5mm, AndroidHelpers.nMargin5mm, 0);
                // Each later title anchors below the previous box, whose id is still in
                // nLastAddedId at this point.
                if (bFirst == true)
                {
                    param_rr.AddRule(LayoutRules.Below, txtIntro.Id);
                    bFirst = false;
                }
                else
                    param_rr.AddRule(LayoutRules.Below, nLastAddedId);
                txtNewTitle.LayoutParameters = param_rr;
                txtNewTitle.Gravity = Android.Views.GravityFlags.Left;
                tf = Typeface.CreateFromAsset(Assets, "fonts/Montserrat-Bold.ttf");
                txtNewTitle.SetTypeface(tf, TypefaceStyle.Bold);
                txtNewTitle.SetMaxLines(1);
                txtNewTitle.SetTextColor(Color.ParseColor("#333333"));
                txtNewTitle.TextAlignment = Android.Views.TextAlignment.ViewStart;
                txtNewTitle.SetTextSize(Android.Util.ComplexUnitType.Sp, 17);
                mainRelativeLayout.AddView(txtNewTitle);

                nLastAddedId++;

                txtNewEditBox = new EditText(this);
                txtNewEditBox.Text = "";
                txtNewEditBox.Id = nLastAddedId;
                param_rr = new RelativeLayout.LayoutParams(RelativeLayout.LayoutParams.MatchParent, AndroidHelpers.nMargin8mm);
                param_rr.SetMargins(AndroidHelpers.nMargin5mm, AndroidHelpers.nMargin1p5mm, AndroidHelpers.nMargin5mm, 0);
                // The box anchors below the title just added, so each row stacks as title, then
                // box, then the next title.
                param_rr.AddRule(LayoutRules.Below, nLastAddedTitleId);
                txtNewEditBox.LayoutParameters = param_rr;
                txtNewEditBox.Gravity = Android.Views.GravityFlags.Left;
                tf = Typeface.CreateFromAsset(Assets, "fonts/Montserrat-Regular.ttf");
                txtNewEditBox.SetTypeface(tf, TypefaceStyle.Normal);
                txtNewEditBox.SetMaxLines(1);
                txtNewEditBox.SetTextColor(Color.ParseColor("#333333"));
                txtNewEditBox.TextAlignment = Android.Views.TextAlignment.ViewStart;
                txtNewEditBox.SetTextSize(Android.Util.ComplexUnitType.Sp, 17);
                txtNewEditBox.SetBackgroundResource(Resource.Drawable.edittext_line);
                lstEmailEdits.Add(txtNewEditBox);
                mainRelativeLayout.AddView(txtNewEditBox);
            }

            llAddMoreSend = new LinearLayout(this);
            param_rr = new RelativeLayout.LayoutParams(RelativeLayout.LayoutParams.MatchParent, AndroidHelpers.nMargin8mm);
            // The widths are zero and the weights 45, 10 and 45 fill WeightSum 100, so Add more
            // and Send each take 45 percent of the row and the spacer takes 10 percent.
            llAddMoreSend.WeightSum = 100;
            // The bar anchors below the last box of the batch just built.
            param_rr.AddRule(LayoutRules.Below, nLastAddedId);
            param_rr.SetMargins(AndroidHelpers.nMargin5mm, AndroidHelpers.nMargin12mm, AndroidHelpers.nMargin5mm, AndroidHelpers.nMargin5mm);
            llAddMoreSend.LayoutParameters = param_rr;
            llAddMoreSend.Orientation = Orientation.Horizontal;


            GradientDrawable shape = new GradientDrawable();


            Button btnAddMore = new Button(this);

            lstButtons.Add(btnAddMore);

            param_ll = new LinearLayout.LayoutParams(0, LinearLayout.LayoutParams.MatchParent);
            param_ll.SetMargins(0, 0, 0, 0);
            param_ll.Weight = 45;
            btnAddMore.LayoutParameters = param_ll;
            btnAddMore.Gravity = Android.Views.GravityFlags.Center;
            btnAddMore.Text = "Add more";
            shape.SetCornerRadius(5);
            shape.SetColor(Color.ParseColor("#0079C8"));
            btnAddMore.SetBackgroundDrawable(shape);
            // tf still holds the regular font loaded for the last edit box, so both buttons use
            // that font.
            btnAddMore.SetTypeface(tf, TypefaceStyle.Normal);
            btnAddMore.SetMaxLines(1);
            btnAddMore.SetTextColor(Color.White);
            btnAddMore.SetTextSize(Android.Util.ComplexUnitType.Sp, 16);
            btnAddMore.TextAlignment = Android.Views.TextAlignment.Center;
            btnAddMore.SetAllCaps(false);
            btnAddMore.Enabled = true;
            btnAddMore.Click += (sender, e) =>
            {
                // Disabling blocks a second press before the rebuild, and the rebuild then removes
                // this whole bar and replaces it.
                btnAddMore.Enabled = false;
                AddThreeEmailBoxes();
            };
            llAddMoreSend.AddView(btnAddMore);


            Button btnSpacer = new Button(this);

            param_ll = new LinearLayout.LayoutParams(0, LinearLayout.LayoutParams.MatchParent);
            param_ll.SetMargins(0, 0, 0, 0);
            param_ll.Weight = 10;
            btnSpacer.LayoutParameters = param_ll;
            btnSpacer.Gravity = Android.Views.GravityFlags.Center;          
            // Invisible rather than Gone, so the spacer still holds its 10 percent gap between the
            // two buttons.
            btnSpacer.Visibility = Android.Views.ViewStates.Invisible;
            btnSpacer.Enabled = false;
            llAddMoreSend.AddView(btnSpacer);


            Button btnSend = new Button(this);

            lstButtons.Add(btnSend);

            param_ll = new LinearLayout.LayoutParams(0, LinearLayout.LayoutParams.MatchParent);
            param_ll.SetMargins(0, 0, 0, 0);
            param_ll.Weight = 45;
            btnSend.LayoutParameters = param_ll;
            btnSend.Gravity = Android.Views.GravityFlags.Center;
            btnSend.Text = "Send";
            shape = new GradientDrawable();
            shape.SetCornerRadius(5);
            shape.SetColor(Color.ParseColor("#0079C8"));
            btnSend.SetBackgroundDrawable(shape);
            btnSend.SetTypeface(tf, TypefaceStyle.Normal);
            btnSend.SetMaxLines(1);
            btnSend.SetTextColor(Color.White);
            btnSend.SetTextSize(Android.Util.ComplexUnitType.Sp, 16);
            btnSend.TextAlignment = Android.Views.TextAlignment.Center;
            btnSend.SetAllCaps(false);
            btnSend.Enabled = true;
            // Send disables itself to prevent a double submit; it is enabled again when a new row is
            // built or the screen resumes.
            btnSend.Click += (sender, e) =>
            {
                btnSend.Enabled = false;
                SendInvites();
            };
            llAddMoreSend.AddView(btnSend);


            mainRelativeLayout.AddView(llAddMoreSend);
        }

        private void SendInvites()
        {
            List<string> lstEmails = new List<string>();

            foreach (EditText et in lstEmailEdits)
            {
                if (et != null)
                {
                    string strEmail = et.Text;

                    // Only boxes with zero-length text are skipped; the text is not trimmed, so a
                    // box holding only spaces is still sent.
                    if(strEmail.Length > 0)
                    {
                        lstEmails.Add(strEmail);
                    }
                }
            }

            // Without a challenge id nothing is sent and no dialog appears, so Send stays disabled
            // until the screen resumes or Add more is pressed.
            if(gChallengeGuid != Guid.Empty)
            {
                // Only the returned bool decides which dialog appears; the list can be empty when
                // every box is blank.
                if (BelveDex.Services.UserProfileService.InviteToChallenge(lstEmails, gChallengeGuid))
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    // The dialog cannot be cancelled, so the user has to press OK, which returns
                    // the challenge id and closes the screen.
                    alert.SetCancelable(false);
                    alert.SetMessage("A challenge invite has been sent to all users that have access to the Be.Me app/portal.");
                    alert.SetTitle("Invite Users");

                    alert.SetPositiveButton("OK", (senderAlert, args) =>
                    {
                        Intent intentMessage = new Intent();
                        intentMessage.PutExtra("challengeid", gChallengeGuid.ToString());
                        SetResult(Result.Ok, intentMessage);
                        Finish();
                    });

                    RunOnUiThread(() => {
                        alert.Show();
                    });
                }
                else
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetCancelable(false);
                    alert.SetMessage("There was a problem inviting these user(s), please try again.");
                    alert.SetTitle("Invite Users");

                    // On failure the screen stays open with the entered emails kept, but Send
                    // stays disabled until Add more builds a new row or the screen resumes.
                    alert.SetPositiveButton("OK", (senderAlert, args) =>
                    {
                        // Do nothing
                    });

                    RunOnUiThread(() => {
                        alert.Show();
                    });
                }
            }
        }

        /// <summary>
        /// Export exposes this method to Java under the name AddMore, for example for a layout
        /// onClick, and it builds rows the same way the Add more button does.
        /// </summary>
        [Export("AddMore")]
        public void AddMore(View v)
        {
            AddThreeEmailBoxes();
        }
    }
}
