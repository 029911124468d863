
/*
 * Declares BravavelLogin as a plain class with no members, base type or activity attribute, so it
 * carries no behavior.
 */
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



using BelveDex.Services;
using BelveDex.Droid.AndroidServices;

namespace BelveDex.Droid.Activities.LoginRegister
{
    public class BravavelLogin
    {
    }
}
