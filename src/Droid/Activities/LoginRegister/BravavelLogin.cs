using Android.Views.InputMethods;

using Android.App;
using Android.Content;
using Android.Text;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Webkit;
using Android.Net;

using Xamarin.Essentials;

using static Android.Views.View;
using Plugin.Settings;

using static Xamarin.Essentials.Platform;

using BelveDex.Utilities;

using BelveDex.Services;
using static BelveDex.Services.Customer;
using BelveDex.Entities;
using BelveDex.Google;
using Android.Gms.Extensions;
using BelveDex.Droid.AndroidServices;
using static BelveDex.Entities.UserProfile;
using static BelveDex.Services.GoogleServices;

namespace BelveDex.Droid.Activities.LoginRegister
{
    /// <summary>
    /// An empty class with no members in this file.
    /// </summary>
    public class BravavelLogin
    {
    }
}
