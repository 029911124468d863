/*
 * Receives https links for the two hosts declared below and routes them into the app. Article
 * links are rewritten into an in-app article path stored on App. Links to the account host are
 * passed to App.AppendMediumAndStore. Any other link only makes sure MainActivity is running. The
 * activity always finishes itself at the end of OnCreate, so it never stays on screen.
 */
using System;
using Android.App;
using BelveDex.Droid.AndroidServices;
using Android.Content;

namespace BelveDex.Droid.Activities
{

    /// <summary>
    /// AutoVerify asks Android to verify the app as the handler for these https hosts; the first
    /// filter also sets a path prefix of "/".
    /// </summary>
    [Activity(MainLauncher = false, LaunchMode = Android.Content.PM.LaunchMode.SingleTask, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, Exported = true, ResizeableActivity = false)]

    [IntentFilter(new[] { Android.Content.Intent.ActionView },
        AutoVerify = true,
        Categories = new[]
        {
            Android.Content.Intent.CategoryDefault,
            Android.Content.Intent.CategoryBrowsable
        },
        DataScheme = "https",
        DataPathPrefix = "/",
        DataHost = "be-me.wellbeing.example"
        )]


        [IntentFilter(new[] { Android.Content.Intent.ActionView },
        AutoVerify = true,
        Categories = new[]
        {
            Android.Content.Intent.CategoryDefault,
            Android.Content.Intent.CategoryBrowsable
        },
        DataScheme = "https",
        DataHost = "account.wellbeing.example"
        )]
    public class IntentFilterManagerActivity : AndroidX.AppCompat.App.AppCompatActivity
    {

        public IntentFilterManagerActivity() : base()
        {
        }

        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            
            base.OnCreate(bundle);

            // Lower-casing makes the match case-insensitive; the article check runs first, so an
            // account-host URL containing "/bravavel?article" is treated as an article link.
            if (Intent?.Data?.ToString().ToLower().Contains("/bravavel?article") == true)
            {
                DealWithAppLinks(Intent?.Data.ToString());
            }
            else if (Intent?.Data?.ToString().ToLower().Contains("https://account.wellbeing.example") == true)
            {
                DealWithTalmeZoAppLink(Intent?.Data.ToString());
            }
            else
            {
                if(AndroidHelpers._mainActivity == null)
                {
                    StartActivity(typeof(MainActivity));
                }
            }
            this.Finish();
        }

        // Keeps the URL from "/bravavel?article" onwards and inserts "/AppArticle" after its first
        // nine characters, the "/bravavel" part.
        void DealWithAppLinks(string strUrl)
        {
            int iPos = strUrl.ToLower().IndexOf("/bravavel?article");
            // A match at index 0 is treated like no match, since a full https URL always has its
            // scheme before the path.
            if(iPos > 0)
            {
                string strNewUrl = strUrl.Substring(iPos);

                // Example: "/Bravavel?article=7" becomes "/Bravavel/AppArticle?article=7".
                strNewUrl = strNewUrl.Substring(0, 9) + "/AppArticle" + strNewUrl.Substring(9);

                App.RequiredHealthArticleURL = strNewUrl;

                // With a live main activity the article is opened at once; otherwise MainActivity
                // is started, and App.RequiredHealthArticleURL stays set.
                if (AndroidHelpers._mainActivity != null)
                {
                    AndroidHelpers._mainActivity.LaunchArticle();
                }
                else
                {
                    StartActivity(typeof(MainActivity));
                }

            }
            else
            {
                if(AndroidHelpers._mainActivity == null)
                {
                    StartActivity(typeof(MainActivity));
                }
            }
           
        }

        void DealWithTalmeZoAppLink(string url)
        {
            if (url.Contains("https://account.wellbeing.example"))
            {
                App.AppendMediumAndStore(url);

                // Both branches start MainActivity in a new task with ClearTop; when a main
                // activity already exists, ClearTask also clears its task first so MainActivity
                // starts afresh.
                if (AndroidHelpers._mainActivity == null)
                {
                    var mainIntent = new Intent(this, typeof(MainActivity));
                    mainIntent.SetFlags(ActivityFlags.NewTask | ActivityFlags.ClearTop);
                    StartActivity(mainIntent);
                }
                else
                {
                    var mainIntent = new Intent(this, typeof(MainActivity));
                    mainIntent.SetFlags(ActivityFlags.NewTask | ActivityFlags.ClearTop | ActivityFlags.ClearTask);
                    StartActivity(mainIntent);
                }

            }
            else
            {
                if (AndroidHelpers._mainActivity == null)
                {
                    StartActivity(typeof(MainActivity));
                }
            }
        }
    }
}
