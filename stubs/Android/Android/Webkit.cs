// Stand-in for Android.Webkit: a web view keeps the URL or HTML it is given and its history, and
// tells its client when a page has finished; a link the user follows is offered to the client
// first (ShouldOverrideUrlLoading), as Android does. A script it is asked to run in its page (a
// javascript: URL) is kept, in order, and is no page. No page is fetched or drawn, no script run.
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.Webkit
{
	[Register("android/webkit/WebView")]
	public class WebView : ViewGroup
	{
		readonly List<string> history = new List<string>();
		readonly List<string> scripts = new List<string>();
		int current = -1;

		public WebView(Context context) : base(context) { }

		public WebViewClient WebViewClient { get; private set; } = new WebViewClient();

		public void SetWebViewClient(WebViewClient client) => WebViewClient = client ?? new WebViewClient();

		public string Url => current >= 0 ? history[current] : null;

		/// <summary>The HTML last loaded with LoadDataWithBaseURL.</summary>
		public string Data { get; private set; }

		/// <summary>The scripts it was asked to run in its page, in order.</summary>
		public IReadOnlyList<string> Scripts => scripts;

		public void LoadUrl(string url)
		{
			if (url.StartsWith("javascript:")) {
				scripts.Add(url.Substring("javascript:".Length));
				return;
			}
			history.RemoveRange(current + 1, history.Count - current - 1);
			history.Add(url);
			current++;
			Finished();
		}

		public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl)
		{
			Data = data;
			LoadUrl(baseUrl ?? "about:blank");
		}

		/// <summary>A link the user follows: the client may take it over; else the page loads.</summary>
		public void FollowLink(string url)
		{
			if (!WebViewClient.ShouldOverrideUrlLoading(this, new WebResourceRequest(Android.Net.Uri.Parse(url))))
				LoadUrl(url);
		}

		public bool CanGoBack() => current > 0;

		public bool CanGoForward() => current + 1 < history.Count;

		public void GoBack()
		{
			if (CanGoBack()) {
				current--;
				Finished();
			}
		}

		public void GoForward()
		{
			if (CanGoForward()) {
				current++;
				Finished();
			}
		}

		void Finished()
		{
			string url = Url;
			MainLoop.Post(() => WebViewClient.OnPageFinished(this, url));
		}

		sealed class WebResourceRequest : Java.Lang.Object, IWebResourceRequest
		{
			public WebResourceRequest(Android.Net.Uri url) { Url = url; }

			public Android.Net.Uri Url { get; }
		}
	}

	[Register("android/webkit/WebViewClient")]
	public class WebViewClient : Java.Lang.Object
	{
		public virtual bool ShouldOverrideUrlLoading(WebView view, string url) => false;

		public virtual bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request) => ShouldOverrideUrlLoading(view, request.Url.ToString());

		public virtual void OnPageFinished(WebView view, string url) { }
	}

	public interface IWebResourceRequest : IJavaObject
	{
		Android.Net.Uri Url { get; }
	}
}

namespace Android.Net
{
	[Register("android/net/Uri")]
	public sealed class Uri : Java.Lang.Object
	{
		readonly string text;

		Uri(string text) { this.text = text; }

		public static Uri Parse(string uriString) => new Uri(uriString);

		public override string ToString() => text;
	}
}
