/*
 * Chooses a list item's Xamarin.Forms template: ads get AdTemplate, articles get a layout by image
 * type, and anything else gets EmptyTemplate.
 */
using Lorrotra.Models;
using Xamarin.Forms;

namespace Lorrotra
{
	public class EditorSectionItemTemplateSelector : DataTemplateSelector
	{
		public DataTemplate BigArticleItem { get; set; }
		public DataTemplate NormalArticleItem { get; set; }
		public DataTemplate EmptyTemplate { get; set; }
		public DataTemplate AdTemplate { get; set; }

		protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
		{
			var article = item as CommonArticleListItem;
			// Ads are matched first, so the article checks below never decide their template.
			if(item is AdListItem)
			{
				return AdTemplate;
			}
			// The as cast gives null both for a null item and for any non-article type.
			if(article==null)
			{
				return EmptyTemplate;
			}
			if(article.Type == CommonArticleListItem.ArticleType.LargeImage)
			{
				return BigArticleItem;
			}
			else if(article.Type==CommonArticleListItem.ArticleType.SmallImage)
			{
				return NormalArticleItem;
			}
			// Article types other than LargeImage and SmallImage also get EmptyTemplate.
			return EmptyTemplate;
		}
	}
}
