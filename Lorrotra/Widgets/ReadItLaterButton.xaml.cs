/*
 * Lets the user add the bound article to MyArticles or take it out, with an icon that shows which
 * state it is in. Each time the binding context changes, the button's command and image are
 * reassigned according to StorageManager membership. Each command updates storage, moves the
 * article between the MyArticles and read collections, refreshes the button, and sends an
 * analytics event.
 */
using Lorrotra.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Lorrotra.Widgets
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReadItLaterButtonView : ContentView
    {
        /// <summary>
        /// Accepts either a FeedEntry directly or an ArticleListItem wrapping one; any other
        /// context, including null, yields null.
        /// </summary>
        FeedEntry Context
        {
            get
            {
                if (BindingContext is FeedEntry)
                    return BindingContext as FeedEntry;
                else if (BindingContext is ArticleListItem)
                    return ((ArticleListItem)BindingContext).Entry;
                else
                    return null;
            }
        }
        public ReadItLaterButtonView()
        {
            InitializeComponent();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            ToggleReadItLaterIconState();
        }

        void ToggleReadItLaterIconState()
        {
            // With no resolvable entry the button keeps whatever command and image it had before.
            if (Context == null)
                return;
            
            if (StorageManager.Shared.MyArticlesContains(Context))
            {
                // The command is swapped rather than checked inside one handler, so a tap performs
                // the opposite of the state last shown.
                this.ReadItLaterButton.Command = new Command(RemoveCurrentArticleFromMyArticles);
                this.ReadItLaterButton.Image = new FileImageSource { File = "bookmark_added.png" };
            }
            else
            {
                this.ReadItLaterButton.Command = new Command(SaveCurrentArticleToMyArticles);

                this.ReadItLaterButton.Image = new FileImageSource { File = "save_article.png" };
            }
        }

        void SaveCurrentArticleToMyArticles()
        {
            StorageManager.Shared.AddToMyArticles(Context);
            // Saving also drops the id from the read list; removing does the reverse.
            StorageManager.Shared.RemoveFromReadArticles(this.Context.Id);
            this.ToggleReadItLaterIconState();

            long id = 0;
            // A non-numeric Id fails to parse and leaves id at 0, so the event is still sent.
            long.TryParse(this.Context.Id, out id);

            GoogleAnalyticsManager.Shared.Track_App_Event(AnalyticsTrackingCategories.Article.Title(), "MyArticles", "SaveArticleWithId", id);
        }

        void RemoveCurrentArticleFromMyArticles()
        {
            StorageManager.Shared.RemoveFromMyArticles(Context);
            StorageManager.Shared.AddToReadArticles(this.Context.Id);
            this.ToggleReadItLaterIconState();

            long id = 0;
            long.TryParse(this.Context.Id, out id);

            GoogleAnalyticsManager.Shared.Track_App_Event(AnalyticsTrackingCategories.Article.Title(), "MyArticles", "RemoveArticleWithId", id);

        }
    }
}
