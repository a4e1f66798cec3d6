/*
 * Hosts article pages in an Android WebView and decides, link by link, whether a tapped URL loads
 * in place or goes to the element's UserNavigatingCommand. OnAttachedToWindow stores the element
 * in customArticleWebView and then installs a nested WebViewClient that reads the element through
 * that field. Two URLs count as the same article when both contain a matching digit-led .html
 * name; otherwise the whole strings are compared. Finished page loads are reported through
 * NavigationFinishedCommand.
 */
using System;
using System.Text.RegularExpressions;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Webkit;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using WebView = Android.Webkit.WebView;

[assembly: ExportRenderer(typeof(Lorrotra.CustomArticleWebView), typeof(Lorrotra.Droid.CustomArticleWebViewRenderer))]

namespace Lorrotra.Droid
{
    public class CustomArticleWebViewRenderer : WebViewRenderer
    {
        CustomArticleWebView customArticleWebView;
        bool shouldIgnoreInitialUrlCheck;

        public CustomArticleWebViewRenderer(Context context) : base(context)
        {
            this.shouldIgnoreInitialUrlCheck = true;
        }

        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            this.customArticleWebView = Element as CustomArticleWebView;
            Control.SetWebViewClient(new CustomWebViewClient(this));

            // Only API level 19 exactly gets a software layer; every other version keeps the
            // default layer type.
            if (Android.OS.Build.VERSION.SdkInt == Android.OS.BuildVersionCodes.Kitkat)
            {
                Control.SetLayerType(LayerType.Software, null);
            }
        }

        class CustomWebViewClient : WebViewClient
        {
            CustomArticleWebViewRenderer parent;

            public CustomWebViewClient(CustomArticleWebViewRenderer parent)
            {
                this.parent = parent;
            }

            public override bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request)
            {
                return this.ShouldOverrideUrlLoading(view, request.Url.ToString());
            }

            /// <summary>
            /// Returning false lets the WebView load the URL itself, and returning true cancels the
            /// load because the command took over. A link to the article already in the element's
            /// source loads in place. So does any link while the command is null or refuses it.
            /// </summary>
            public override bool ShouldOverrideUrlLoading(WebView view, string url)
            {
                var source = parent.customArticleWebView.Source as UrlWebViewSource;

                if (this.HaveEqualArticleReferences(source.Url, url))
                {
                    return false;
                }

                var command = parent.customArticleWebView.UserNavigatingCommand;
                if (command != null && command.CanExecute(url))
                {
                    command.Execute(url);
                    return true;
                }
                return false;
            }

            private bool HaveEqualArticleReferences(String s1, String s2)
            {
                // RightToLeft returns the rightmost match, so news/12345.html?p=2 yields
                // 12345.html, and news/12345.html and amp/12345.html compare equal. The values r1
                // and r2 mark a failed match and make the method fall back to comparing the full
                // strings.
                var m1 = new Regex(@"([0-9])\w+.html", RegexOptions.RightToLeft).Match(s1);
                string identifier1 = "r1";
                if (m1.Success)
                    identifier1 = m1.Value;

                var m2 = new Regex(@"([0-9])\w+.html", RegexOptions.RightToLeft).Match(s2);
                string identifier2 = "r2";
                if (m2.Success)
                    identifier2 = m2.Value;

                if (identifier1 == "" || identifier1 == "r1" || identifier2 == "" || identifier2 == "r2")
                {
                    return s1 == s2;
                }
                else
                {
                    return identifier1.Equals(identifier2);
                }
            }

            public override void OnPageFinished(WebView view, string url)
            {
                var command = parent.customArticleWebView.NavigationFinishedCommand;
                if (command != null && command.CanExecute(url))
                {
                    command.Execute(url);
                }
            }
        }
    }
}
