// Stand-in for Android.Webkit: a WebView that fetches pages over HTTP (no redirects followed by the
// HTTP client) and asks its WebViewClient about every redirect, as Android's WebView does. The page
// is not rendered: Url and Title tell what is shown.
using System;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.Views;

namespace Android.Webkit
{
	public enum ClientError { Unknown = -1, HostLookup = -2, Connect = -6, Io = -7, Timeout = -8, BadUrl = -12, UnsupportedScheme = -10 }

	public interface IWebResourceRequest
	{
		Android.Net.Uri Url { get; }
	}

	public class WebResourceError : Java.Lang.Object { }

	public class SslErrorHandler : Java.Lang.Object { }

	public class WebSettings : Java.Lang.Object
	{
		public bool JavaScriptEnabled { get; set; }
		public bool DomStorageEnabled { get; set; }
		public bool LoadWithOverviewMode { get; set; }
		public bool UseWideViewPort { get; set; }
		public string UserAgentString { get; set; } = "Mozilla/5.0 (Linux; Android 13; Phone) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/120.0 Mobile Safari/537.36";
	}

	public class WebViewClient : Java.Lang.Object
	{
		/// <summary>True keeps the WebView from loading the URL itself.</summary>
		public virtual bool ShouldOverrideUrlLoading(WebView view, string url) => false;
		public virtual void OnPageStarted(WebView view, string url, Bitmap favicon) { }
		public virtual void OnPageFinished(WebView view, string url) { }
		public virtual void OnReceivedError(WebView view, [Android.Runtime.GeneratedEnum] ClientError errorCode, string description, string failingUrl) { }
		public virtual void OnReceivedError(WebView view, IWebResourceRequest request, WebResourceError error) { }
		public virtual void OnReceivedSslError(WebView view, SslErrorHandler handler, Android.Net.Http.SslError error) { }
	}

	public class WebChromeClient : Java.Lang.Object
	{
		public virtual void OnProgressChanged(WebView view, int newProgress) { }
		public virtual void OnReceivedTitle(WebView view, string title) { }
	}

	public class WebView : ViewGroup
	{
		WebViewClient m_client;
		WebChromeClient m_chrome;
		int m_loadSerial;

		public WebView(Context context) : base(context) { }

		public WebSettings Settings { get; } = new WebSettings();
		/// <summary>The page shown (after redirects), null before the first page.</summary>
		public string Url { get; private set; }
		public string Title { get; private set; }
		/// <summary>The page's HTML.</summary>
		public string Content { get; private set; }
		internal int InitialScale;

		public void SetWebViewClient(WebViewClient client) => m_client = client;
		public void SetWebChromeClient(WebChromeClient client) => m_chrome = client;
		public void SetInitialScale(int scaleInPercent) => InitialScale = scaleInPercent;

		/// <summary>Loads the page after the current work; the client is asked about each redirect, not about this URL.</summary>
		public void LoadUrl(string url) => Context.Host.Post(() => Navigate(url, false));

		/// <summary>A navigation the page itself starts (a link or a redirect): the client is asked first.</summary>
		internal void Navigate(string url, bool ask)
		{
			int serial = ++m_loadSerial;
			if (ask && (m_client?.ShouldOverrideUrlLoading(this, url) ?? false))
				return;
			if (!url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) && !url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
			{
				m_client?.OnReceivedError(this, ClientError.UnsupportedScheme, "net::ERR_UNKNOWN_URL_SCHEME", url);
				return;
			}
			m_client?.OnPageStarted(this, url, null);
			var host = Context.Host;
			string agent = Settings.UserAgentString;
			host.RunInBackground(async () =>
			{
				try
				{
					using var req = new HttpRequestMessage(HttpMethod.Get, url);
					req.Headers.TryAddWithoutValidation("User-Agent", agent);
					using var resp = await host.Web.SendAsync(req);
					string body = await resp.Content.ReadAsStringAsync();
					int code = (int)resp.StatusCode;
					host.Post(() => Loaded(serial, url, code, resp.Headers.Location, body));
				}
				catch (Exception ex)
				{
					host.Post(() =>
					{
						if (serial == m_loadSerial)
							m_client?.OnReceivedError(this, ClientError.Connect, ex.Message, url);
					});
				}
			});
		}

		void Loaded(int serial, string url, int code, System.Uri location, string body)
		{
			if (serial != m_loadSerial)
				return;
			if (code >= 300 && code < 400 && location != null)
			{
				Navigate(new System.Uri(new System.Uri(url), location).ToString(), true);
				return;
			}
			Url = url;
			Content = body;
			var m = Regex.Match(body, "<title>(.*?)</title>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
			Title = m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value.Trim()) : "";
			if (code >= 400)
				m_client?.OnReceivedError(this, ClientError.Unknown, "HTTP " + code, url);
			m_chrome?.OnReceivedTitle(this, Title);
			m_chrome?.OnProgressChanged(this, 100);
			m_client?.OnPageFinished(this, url);
		}
	}
}
