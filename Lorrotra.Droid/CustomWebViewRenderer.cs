/*
 * Registers this renderer for the Xamarin.Forms WebView type and, each time it is attached, gives
 * the native view a client of its own.
 */
using Android.Content;
using Android.Views;
using Android.Webkit;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(Xamarin.Forms.WebView), typeof(Lorrotra.Droid.CustomWebViewRenderer))]

namespace Lorrotra.Droid
{
    /// <summary>
    /// Installs a plain WebViewClient subclass with no overrides, so navigation keeps the default
    /// WebViewClient behaviour.
    /// </summary>
    public class CustomWebViewRenderer : WebViewRenderer
    {
        public CustomWebViewRenderer(Context context) : base(context)
        {
        }

        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            // Runs after the base attach so that Control exists, and replaces the client the base
            // renderer installed; each attach creates a new client.
            Control.SetWebViewClient(new CustomWebViewClient(this));
        }

        class CustomWebViewClient : WebViewClient
        {
            CustomWebViewRenderer parent;

            public CustomWebViewClient(CustomWebViewRenderer parent)
            {
                this.parent = parent;
            }

        }
    }
}
