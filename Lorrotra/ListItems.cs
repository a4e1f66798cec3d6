using System;
using System.Globalization;

namespace Lorrotra
{
	/// <summary>
	/// Base of every row shown in the article lists and carousels.
	/// </summary>
	public class BaseListItem
	{
	}

	/// <summary>
	/// Ad row; Id is the ad unit id that the ad views load.
	/// </summary>
	public class AdListItem : BaseListItem
	{
		public string Id { get; private set; }

		public AdListItem(string id)
		{
			Id = id;
		}
	}

	/// <summary>
	/// Date row at the top of the home page.
	/// </summary>
	public class DateListItem : BaseListItem
	{
		public DateTime Date { get; private set; }

		public string DateString => Date.ToString("dddd d MMMM yyyy", new CultureInfo("el"));

		public DateListItem(DateTime date)
		{
			Date = date;
		}
	}

	public class BaseGalleryListItem : BaseListItem
	{
	}

	public class NewsArticleListItem : BaseListItem
	{
	}

	public class VideoArticleListItem : BaseListItem
	{
	}
}
