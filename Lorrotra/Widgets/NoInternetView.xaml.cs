/*
 * Shows a no-connection view whose RetryFrame, when tapped, raises RetryTapped to listeners with
 * the view as sender.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Lorrotra.Widgets
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NoInternetView : ContentView
    {
        public event EventHandler<EventArgs> RetryTapped;

        public NoInternetView()
        {
            // Must run first, because it builds the XAML and assigns RetryFrame.
            InitializeComponent();

            TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.Tapped += (s, e) =>
            {
                // The null check means a tap with no subscribers does nothing.
                RetryTapped?.Invoke(this, EventArgs.Empty);
            };
            RetryFrame.GestureRecognizers.Add(tapGestureRecognizer);
        }
    }
}
