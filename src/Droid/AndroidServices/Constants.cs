using Android.Graphics;

namespace BelveDex.Droid
{
    /// <summary>
    /// App-wide values kept while the app runs.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// The cropped profile picture last shown, reused while the image URL is unchanged.
        /// </summary>
        public static Bitmap ProfileImage;

        public static bool IsNetworkAvailable()
        {
            return System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable();
        }
    }
}
