using Android.Webkit;

namespace BelveDex.Droid.AndroidServices
{
    /// <summary>
    /// The health articles' client: having a client keeps every link inside the WebView rather
    /// than the browser.
    /// </summary>
    public class HealthArticleWebViewClient : WebViewClient
    {
        public HealthArticleWebViewClient(bool bKeepLinksInApp)
        {
        }
    }

    /// <summary>
    /// The app settings page's client, keeping its links inside the WebView.
    /// </summary>
    public class BravavelTouchWebViewClient : WebViewClient
    {
        public BravavelTouchWebViewClient(MainActivity activity)
        {
        }
    }

    /// <summary>
    /// The app settings page's chrome client.
    /// </summary>
    public class BravavelTouchWebChromeClientClass : WebChromeClient
    {
        public BravavelTouchWebChromeClientClass(MainActivity activity)
        {
        }
    }
}
