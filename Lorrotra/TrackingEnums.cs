/*
 * Maps two enums to fixed title strings; any value without a case, including an unnamed value cast
 * to the enum, throws ArgumentOutOfRangeException.
 */
using System;

namespace Lorrotra
{
	internal static class AnalyticsItemsExtensions
	{
		public static string Title(this AnalyticsScreenNames item)
		{
			switch (item)
			{
				// Screen titles are Greek display strings, except Newsletter.
				case AnalyticsScreenNames.Settings:return"ΡΥΘΜΙΣΕΙΣ";
				case AnalyticsScreenNames.Newsletter:return "NEWSLETTER";
				case AnalyticsScreenNames.TermsAndConditions:return "ΟΡΟΙ ΧΡΗΣΗΣ";
				case AnalyticsScreenNames.About:return "ΣΧΕΤΙΚΑ";
				default:
					throw new ArgumentOutOfRangeException(nameof(item));
			}
		}
	}
	internal static class AnalyticsTrackingCategoriesExtensions
	{		
		public static string Title(this AnalyticsTrackingCategories item)
		{
			switch (item)
			{
				// Category strings match the enum member names exactly.
				case AnalyticsTrackingCategories.Section: return "Section";
				case AnalyticsTrackingCategories.Article:return "Article";
				case AnalyticsTrackingCategories.Carousel: return "Carousel";
				case AnalyticsTrackingCategories.Radio:return "Radio";
				default:
					throw new ArgumentOutOfRangeException(nameof(item));
			}
		}
	}
}
