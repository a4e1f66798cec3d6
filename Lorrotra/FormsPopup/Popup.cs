/*
 * Builds an overlay whose content is an AbsoluteLayout with a translucent backdrop filling it. The
 * body is placed on the first Show at the proportional position and size in the four Request
 * properties. Each part raises Tapped with its section. PopupPageInitializer puts a page's
 * existing content and the popup into one Grid cell, so the popup covers the page.
 */
using System;
using Xamarin.Forms;

namespace FormsPopup
{
    /// <summary>
    /// Overlay with a backdrop and a body placed by proportional position and size; hidden until
    /// Show. It reports taps on each part through Tapped.
    /// </summary>
    public class Popup : ContentView
    {
        public event EventHandler<PopupTappedEventArgs> Tapped;

        /// <summary>
        /// These four values are proportions of the popup's size, because the body gets
        /// AbsoluteLayoutFlags.All. For example, with a 400-wide popup, width 0.8 gives 320, and X
        /// 0.5 places the body at (400 − 320) × 0.5 = 40, centred.
        /// </summary>
        public double XPositionRequest { get; set; }
        public double YPositionRequest { get; set; }
        public double ContentWidthRequest { get; set; }
        public double ContentHeightRequest { get; set; }

        View body;
        readonly AbsoluteLayout layout = new AbsoluteLayout();

        public View Body
        {
            get { return body; }
            // A null body gets no recogniser, because AddTapped uses ?. on the view.
            set
            {
                body = value;
                AddTapped(body, PopupSectionType.Body);
            }
        }

        public Popup()
        {
            IsVisible = false;
            // The alpha of 0.4 makes the backdrop 40% black.
            var backdrop = new BoxView { BackgroundColor = Color.FromRgba(0, 0, 0, 0.4) };
            AddTapped(backdrop, PopupSectionType.Backdrop);
            AbsoluteLayout.SetLayoutBounds(backdrop, new Rectangle(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(backdrop, AbsoluteLayoutFlags.All);
            layout.Children.Add(backdrop);
            Content = layout;
        }

        public void Show()
        {
            // The Parent check stops a repeated Show from adding the body twice. It also means the
            // bounds are read only on the first Show, so later changes to the Request values do
            // not move the body.
            if (body != null && body.Parent == null)
            {
                AbsoluteLayout.SetLayoutBounds(body, new Rectangle(XPositionRequest, YPositionRequest, ContentWidthRequest, ContentHeightRequest));
                AbsoluteLayout.SetLayoutFlags(body, AbsoluteLayoutFlags.All);
                layout.Children.Add(body);
            }
            IsVisible = true;
        }

        public void Hide()
        {
            IsVisible = false;
        }

        public void SendTapped(PopupSectionType section)
        {
            Tapped?.Invoke(this, new PopupTappedEventArgs(this, section));
        }

        void AddTapped(View view, PopupSectionType section)
        {
            var tap = new TapGestureRecognizer();
            // The lambda captures the section, so each part reports its own section value.
            tap.Tapped += (s, e) => SendTapped(section);
            view?.GestureRecognizers.Add(tap);
        }
    }

    public class PopupTappedEventArgs : EventArgs
    {
        public Popup Popup { get; private set; }
        public PopupSectionType Section { get; private set; }

        public PopupTappedEventArgs(Popup popup, PopupSectionType section)
        {
            Popup = popup;
            Section = section;
        }
    }

    /// <summary>
    /// Lays a popup over a page's content in a new grid, which makes it the page's descendant.
    /// </summary>
    public class PopupPageInitializer
    {
        readonly ContentPage page;

        public PopupPageInitializer(ContentPage page)
        {
            this.page = page;
        }

        /// <summary>
        /// Grid children default to row 0, column 0, so the popup, added last, lies over the old
        /// content. Each call wraps the current content in another grid.
        /// </summary>
        public void Add(Popup popup)
        {
            var grid = new Grid();
            if (page.Content != null)
                grid.Children.Add(page.Content);
            grid.Children.Add(popup);
            page.Content = grid;
        }
    }
}
