using System;

using Xamarin.Forms;

using Lorrotra.Models;


namespace Lorrotra
{
	public class TagSectionItemTemplateSelector : DataTemplateSelector
	{
		public DataTemplate BigArticleItem { get; set; }
		public DataTemplate NormalArticleItem { get; set; }
		public DataTemplate EmptyTemplate { get; set; }
		public DataTemplate AdTemplate { get; set; }

		protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
		{
			// Any item that is not a CommonArticleListItem, including null, shows the empty
			// placeholder.
			var article = item as CommonArticleListItem;
			if (article == null)
			{
				return this.EmptyTemplate;
			}

			if (article.Type == CommonArticleListItem.ArticleType.LargeImage)
			{
				return this.BigArticleItem;
			}
			if (article.Type == CommonArticleListItem.ArticleType.SmallImage)
			{
				return this.NormalArticleItem;
			}
			// Only reached when Type is neither image kind; an AdListItem whose Type is LargeImage
			// or SmallImage gets an article template instead.
			if (item is AdListItem)
			{
				return this.AdTemplate;
			}
		    return this.EmptyTemplate;
		}
	}
}
