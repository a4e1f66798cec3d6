using System;
using FFImageLoading.Forms;
using FFImageLoading.Transformations;
using Lorrotra.Service;
using Lorrotra.Utility;
using Lorrotra.Widgets;
using IxdaRia;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace Lorrotra
{
	[XamlFilePath("Pages\\Article List\\Sections\\MainSectionPage.xaml")]
	public partial class MainSectionPage : SectionContentPage
	{
		private void InitializeComponent()
		{
			var breakingNews = new BreakingNewsWidget();
			var articleListView = new AdEnabledListView();
			var noInternetView = new Lorrotra.Widgets.NoInternetView();

			var nameScope = new NameScope();
			NameScope.SetNameScope(this, nameScope);
			RegisterElementName(nameScope, "BreakingNews", breakingNews);
			RegisterElementName(nameScope, "ArticleListView", articleListView);
			RegisterElementName(nameScope, "NoInternetView", noInternetView);
			BreakingNews = breakingNews;
			ArticleListView = articleListView;
			NoInternetView = noInternetView;

			var resources = new ResourceDictionary();
			Resources = resources;
			resources.Add("CapitalizeStringConverter", new CapitalizeStringConverter());
			resources.Add("QuoteStringConverter", new QuoteStringConverter());

			DataTemplate dateTemplate = AddTemplate(resources, "DateTemplate",
				parents => new DateTemplateLoader { parentValues = parents, root = this }.LoadDataTemplate);
			DataTemplate articleHeaderTemplate = AddTemplate(resources, "ArticleHeaderTemplate",
				parents => new ArticleHeaderTemplateLoader { parentValues = parents, root = this }.LoadDataTemplate);
			DataTemplate opinionHeaderTemplate = AddTemplate(resources, "OpinionHeaderTemplate",
				parents => new OpinionHeaderTemplateLoader { parentValues = parents, root = this }.LoadDataTemplate);
			DataTemplate alternativeArticleHeaderTemplate = AddTemplate(resources, "AlternativeArticleHeaderTemplate",
				parents => new AlternativeArticleHeaderTemplateLoader { parentValues = parents, root = this }.LoadDataTemplate);
			DataTemplate blackArticleTemplate = AddTemplate(resources, "BlackArticleTemplate",
				parents => new BlackArticleTemplateLoader { parentValues = parents, root = this }.LoadDataTemplate);
			DataTemplate biggerStoryArticleTemplate = AddTemplate(resources, "BiggerStoryArticleTemplate",
				parents => new BiggerStoryArticleTemplateLoader { parentValues = parents, root = this }.LoadDataTemplate);
			DataTemplate centralArticleTemplate = AddTemplate(resources, "CentralArticleTemplate",
				parents => new CentralArticleTemplateLoader { parentValues = parents, root = this }.LoadDataTemplate);
			DataTemplate mainArticleTemplate = AddTemplate(resources, "MainArticleTemplate",
				parents => new MainArticleTemplateLoader { parentValues = parents, root = this }.LoadDataTemplate);
			DataTemplate politicalBackstageArticleTemplate = AddTemplate(resources, "PoliticalBackstageArticleTemplate",
				parents => new PoliticalBackstageArticleTemplateLoader { parentValues = parents, root = this }.LoadDataTemplate);
			DataTemplate articleWidgetLargeImageTemplate = AddTemplate(resources, "ArticleWidgetLargeImageTemplate",
				parents => new ArticleWidgetLargeImageTemplateLoader { parentValues = parents, root = this }.LoadDataTemplate);
			DataTemplate articleWidgetSmallImageTemplate = AddTemplate(resources, "ArticleWidgetSmallImageTemplate",
				parents => new ArticleWidgetSmallImageTemplateLoader { parentValues = parents, root = this }.LoadDataTemplate);
			DataTemplate articleWidgetNoImageTemplate = AddTemplate(resources, "ArticleWidgetNoImageTemplate",
				parents => new ArticleWidgetNoImageTemplateLoader { parentValues = parents, root = this }.LoadDataTemplate);
			DataTemplate advertorialImageTemplate = AddTemplate(resources, "AdvertorialImageTemplate",
				parents => new AdvertorialImageTemplateLoader { parentValues = parents, root = this }.LoadDataTemplate);
			DataTemplate opinionArticleTemplate = AddTemplate(resources, "OpinionArticleTemplate",
				parents => new OpinionArticleTemplateLoader { parentValues = parents, root = this }.LoadDataTemplate);
			DataTemplate opinionsFooterTemplate = AddTemplate(resources, "OpinionsFooterTemplate",
				parents => new OpinionsFooterTemplateLoader { parentValues = parents, root = this }.LoadDataTemplate);
			DataTemplate advertorialArticleTemplate = AddTemplate(resources, "AdvertorialArticleTemplate",
				parents => new AdvertorialArticleTemplateLoader { parentValues = parents, root = this }.LoadDataTemplate);
			DataTemplate adTemplate = AddTemplate(resources, "AdTemplate",
				parents => new AdTemplateLoader { parentValues = parents, root = this }.LoadDataTemplate);
			DataTemplate emptyTemplate = AddTemplate(resources, "EmptyTemplate",
				parents => new EmptyTemplateLoader { parentValues = parents, root = this }.LoadDataTemplate);

			var templateSelector = new MainSectionItemTemplateSelector
			{
				DateTemplate = dateTemplate,
				ArticleHeaderTemplate = articleHeaderTemplate,
				AlternativeArticleHeaderTemplate = alternativeArticleHeaderTemplate,
				BlackArticleTemplate = blackArticleTemplate,
				BiggerStoryArticleTemplate = biggerStoryArticleTemplate,
				CentralArticleTemplate = centralArticleTemplate,
				MainArticleTemplate = mainArticleTemplate,
				PoliticalBackstageArticleTemplate = politicalBackstageArticleTemplate,
				ArticleWidgetLargeImageTemplate = articleWidgetLargeImageTemplate,
				ArticleWidgetSmallImageTemplate = articleWidgetSmallImageTemplate,
				ArticleWidgetNoImageTemplate = articleWidgetNoImageTemplate,
				AdvertorialImageTemplate = advertorialImageTemplate,
				AdvertorialArticleTemplate = advertorialArticleTemplate,
				OpinionHeaderTemplate = opinionHeaderTemplate,
				OpinionArticleTemplate = opinionArticleTemplate,
				OpinionsFooterTemplate = opinionsFooterTemplate,
				AdTemplate = adTemplate,
				EmptyTemplate = emptyTemplate
			};
			resources.Add("MainSectionItemTemplateSelector", templateSelector);

			var layout = new StackLayout
			{
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Spacing = 0d,
				BackgroundColor = (Color)Application.Current.Resources["primaryBackgroundColor"]
			};
			layout.Children.Add(breakingNews);

			articleListView.SetBinding(ListView.ItemsSourceProperty, "ArticleList");
			articleListView.ItemTemplate = templateSelector;
			articleListView.SeparatorVisibility = SeparatorVisibility.None;
			articleListView.HasUnevenRows = true;
			layout.Children.Add(articleListView);

			noInternetView.IsVisible = false;
			noInternetView.HorizontalOptions = LayoutOptions.FillAndExpand;
			noInternetView.VerticalOptions = LayoutOptions.FillAndExpand;
			layout.Children.Add(noInternetView);

			Content = layout;
		}

		private static void RegisterElementName(INameScope nameScope, string name, Element element)
		{
			nameScope.RegisterName(name, element);
			// An existing StyleId is kept; only unnamed elements take the registered name.
			if (element.StyleId == null)
			{
				element.StyleId = name;
			}
		}

		/// <summary>
		/// Each template's LoadTemplate runs its loader lazily, per list item; the parents array
		/// passes the template, the resource dictionary and this page so bindings can resolve
		/// upward.
		/// </summary>
		private DataTemplate AddTemplate(ResourceDictionary resources, string key, Func<object[], Func<object>> createLoader)
		{
			var template = new DataTemplate();
			((IDataTemplate)template).LoadTemplate = createLoader(new object[] { template, resources, this });
			resources.Add(key, template);
			return template;
		}
	}
}
