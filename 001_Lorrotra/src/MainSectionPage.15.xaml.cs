using System.Net.Http;
using System.Net.Http.Headers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Lorrotra.Widgets;
using Lorrotra.Helpers;
using Lorrotra.Pages;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Lorrotra.Pages.ArticleView;
using Lorrotra.Models;
using LormeTix;
using Plugin.Share;
using FFImageLoading.Forms;
using Plugin.Connectivity;
using FFImageLoading;
using FFImageLoading.Transformations;
using Lorrotra.Pages.LogIn;
using Lorrotra.Pages.Subscription;
using Lorrotra.Pages.Menu;
using Lorrotra.Utility;
using FFImageLoading.Work;
using Plugin.Settings;

namespace Lorrotra
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MainSectionPage : SectionContentPage
	{
		public MainSectionPage()
		{
			// Builds the row template, which shows a kicker only when HasSuperTitle is true.
			InitializeComponent();

			// Handlers are attached only after InitializeComponent, because listView is assigned
			// from the XAML there. Attaching them earlier would dereference a null field.
			listView.OnRefreshingCommandClick += ListView_OnRefreshingCommandClickAsync;
			listView.OnLoadingMoreCommandClick += ListView_OnLoadingMoreCommandClickAsync;
			listView.OnArticleClick += ListView_OnArticleClickAsync;
			listView.OnPlaceholderClick += ListView_OnPlaceholderClickAsync;
		}
	}
}
