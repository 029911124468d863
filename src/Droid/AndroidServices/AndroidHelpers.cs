using System.Net.Http;
using Android.Graphics;

namespace BelveDex.Droid.AndroidServices
{
    /// <summary>
    /// Shared Android helpers: the running main activity, the app's colours, margins and the
    /// profile picture.
    /// </summary>
    public static class AndroidHelpers
    {
        /// <summary>
        /// The running MainActivity, or null when it has not started.
        /// </summary>
        public static MainActivity _mainActivity;

        // Margins in pixels at the baseline density of 160 dots an inch.
        public static int nMargin1p5mm = MmToPixels(1.5f);
        public static int nMargin3mm = MmToPixels(3);
        public static int nMargin4mm = MmToPixels(4);
        public static int nMargin5mm = MmToPixels(5);
        public static int nMargin8mm = MmToPixels(8);
        public static int nMargin12mm = MmToPixels(12);

        static readonly HttpClient m_HttpClient = new HttpClient();

        static int MmToPixels(float mm)
        {
            return (int)(mm * 160 / 25.4f);
        }

        public static Color GetBRAVAVELTextBlue()
        {
            return Color.ParseColor("#0079C8");
        }

        public static Color GetBRAVAVELLightBlueBackground()
        {
            return Color.ParseColor("#B3C2CE");
        }

        /// <summary>
        /// Downloads the profile image through its signed link and crops it to the centre square.
        /// Returns null when there is no image or it cannot be read.
        /// </summary>
        public static Bitmap GetCroppedBitmap(string imageUrl)
        {
            try
            {
                string strSasUrl = Common.BlobHelpers.GetUserProfileSasUrl(imageUrl);
                if (strSasUrl == null || !strSasUrl.StartsWith("http"))
                {
                    return null;
                }
                byte[] arrBytes = m_HttpClient.GetByteArrayAsync(strSasUrl).Result;
                Bitmap bitmap = BitmapFactory.DecodeByteArray(arrBytes, 0, arrBytes.Length);
                int intSize = System.Math.Min(bitmap.Width, bitmap.Height);
                return Bitmap.CreateBitmap(bitmap, (bitmap.Width - intSize) / 2, (bitmap.Height - intSize) / 2, intSize, intSize, null, false);
            }
            catch
            {
                return null;
            }
        }
    }
}
