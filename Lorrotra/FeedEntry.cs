/*
 * Models one feed article. The constructor stores the given strings, derives sized image URLs by
 * rewriting path segments, and asks ArticleManager for the mobile article URL. The getters compute
 * everything else on each read. The four Published* getters parse Published, shift it two hours
 * and format it; each gives null when Published is missing or unparseable. Group reads the "@"
 * terms of Categories and keeps the result in the public group field, and equality and hashing
 * rest on Id alone.
 */
using System.Collections.Generic;
using System;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Linq;

namespace Lorrotra
{
	public class FeedEntry : IEquatable<FeedEntry>
	{
		/// <summary>
		/// Backing cache for Group. Once it holds a value, the Group getter returns it without
		/// looking at Categories, so setting it from outside overrides the category terms.
		/// </summary>
		public Group? group;

		public string Title { get; }
        public string SuperTitle { get; }
		public string MobileTitle { get; }
		/// <summary>
		/// Falls back to Title when MobileTitle is null or empty, so a blank mobile title is never
		/// shown.
		/// </summary>
		public string MobileOrNormalTitle
		{
			get 
			{
				if(string.IsNullOrEmpty(MobileTitle)) 
				{
					return Title;
				}

				return MobileTitle;
			}
		}

		public string Type { get; }
		public string Summary { get; }

		/// <summary>
		/// Mobile app version of article url
		/// </summary>
		/// <returns>The article URL.</returns>
		public string ArticleUrl { get; }

		/// <summary>
		/// Desktop version of article url
		/// </summary>
		/// <returns>The article URL desktop.</returns>
		public string ArticleDesktopUrl { get; }
		public string ImageUrlSD { get; }
		public string ImageUrlSdMobile { get; }
		public string ImageUrlHD { get; }
		public string NewspaperUrlSD { get; }
		public string NewspaperUrlHD { get; }
		public string Author { get; }
		public string AuthorImageUrl { get; }
		public string AuthorTerm { get; }
		public string Id { get; }
		public string Updated { get; }
		/// <summary>
		/// Not stored: each read asks the shared StorageManager whether Id is among the read
		/// articles, so the value follows storage as soon as it changes.
		/// </summary>
		public bool IsRead
		{
			get
			{
                return StorageManager.Shared.ReadArticlesContains(Id);
			}
		}
		public string Published { get; set; }

        /// <summary>
        /// Hours added to every parsed Published value before formatting; all four Published*
        /// getters use it.
        /// </summary>
        int timeCorrectionValue = 2;
		/// <summary>
		/// RoundtripKind keeps the kind that the string's own zone marker gives. Example: a value
		/// at 21:30 becomes "23:30", and one at 23:00 becomes "01:00". An unparseable string raises
		/// FormatException, which is caught, so the result is null.
		/// </summary>
		public string PublishedTime
		{
			get
			{
				string publishedTime = null;
				if (Published != null)
				{
					try
					{
						var dateTime = DateTime.Parse(Published, null, DateTimeStyles.RoundtripKind);
                        dateTime = dateTime.AddHours(timeCorrectionValue);
						publishedTime = dateTime.ToString("HH:mm");
					}
					catch (FormatException)
					{
					}
				}
				return publishedTime;
			}
		}

		/// <summary>
		/// Formats with the Greek culture, so the month is a Greek month name. Because the two
		/// hours are added first, a value after 22:00 shows the following day.
		/// </summary>
		public string PublishedDate
		{
			get
			{
				string publishedDate = null;
				if (Published != null)
				{
					try
					{
						var dateTime = DateTime.Parse(Published, null, DateTimeStyles.RoundtripKind);
                        dateTime = dateTime.AddHours(timeCorrectionValue);
                        publishedDate = dateTime.ToString("d MMMM yyyy", new CultureInfo("el"));
					}
					catch (FormatException)
					{
					}
				}
				return publishedDate;
			}
		}

		/// <summary>
		/// Same parse and shift as PublishedDate, with a two-digit day and the 24-hour time
		/// appended.
		/// </summary>
		public string PublishedDateTime
		{
			get
			{
				string publishedDateTime = null;
				if (Published != null)
				{
					try
					{
						var dateTime = DateTime.Parse(Published, null, DateTimeStyles.RoundtripKind);
                        dateTime = dateTime.AddHours(timeCorrectionValue);
                        publishedDateTime = dateTime.ToString("dd MMMM yyyy HH:mm", new CultureInfo("el"));
					}
					catch (FormatException)
					{
					}
				}
				return publishedDateTime;
			}
		}

		public string PublishedDateShort
		{
			get
			{
				string publishedDate = null;
				if (Published != null)
				{
					try
					{
						var dateTime = DateTime.Parse(Published, null, DateTimeStyles.RoundtripKind);
                        dateTime = dateTime.AddHours(timeCorrectionValue);
                        publishedDate = dateTime.ToString("dd/MM/yyyy", new CultureInfo("el"));
					}
					catch (FormatException)
					{
					}
				}
				return publishedDate;
			}
		}

		public bool HasSuperTitle
		{
			get
			{
				return !string.IsNullOrEmpty(SuperTitle);
			}
		}

		public List<Category> Categories { get; }

		/// <summary>
		/// Scans every category whose term starts with "@" and maps the known terms to a Group
		/// value; unknown "@" terms are ignored. The loop does not stop at a match, so when several
		/// known terms appear the last one wins. With no known term, group stays null, the scan
		/// runs again on the next read, and null is returned.
		/// </summary>
		public Group? Group
		{
			get
			{
				if (group.HasValue)
				{
					return group;
				}
				foreach (var category in Categories)
				{
					if (category.Term.StartsWith("@", StringComparison.Ordinal))
					{
						switch(category.Term)
						{
							case "@top1":
								group = Lorrotra.Group.Top1;
								break;

							case "@top2":
								group = Lorrotra.Group.Top2;
								break;

							case "@top3":
								group = Lorrotra.Group.Top3;
								break;

							case "@top5":
								group = Lorrotra.Group.Top5;
								break;

							case "@main1":
								group = Lorrotra.Group.Main1;
								break;

							case "@main2":
								group = Lorrotra.Group.Main2;
								break;

                            case "@main3":
                                group = Lorrotra.Group.Main3;
                                break;

							case "@main4":
								group = Lorrotra.Group.Main4;
								break;

							case "@main5":
								group = Lorrotra.Group.Main5;
								break;

							case "@main6":
								group = Lorrotra.Group.Main6;
								break;

							case "@main7":
								group = Lorrotra.Group.Main7;
								break;

							case "@main8":
								group = Lorrotra.Group.Main8;
								break;

							case "@main9":
								group = Lorrotra.Group.Main9;
								break;

							case "@main10":
								group = Lorrotra.Group.Main10;
								break;

							case "@main11":
								group = Lorrotra.Group.Main11;
								break;

                            case "@main12":
                                group = Lorrotra.Group.Main12;
                                break;

                            case "@main13":
                                group = Lorrotra.Group.Main13;
                                break;

                            case "@main14":
                                group = Lorrotra.Group.Main14;
                                break;

                            case "@main15":
                                group = Lorrotra.Group.Main15;
                                break;      
                            
                            case "@right1":
                                group = Lorrotra.Group.Right1;
                                break;
                            
                            case "@right2":
                                group = Lorrotra.Group.Right2;
                                break;
						}
					}
				}
				return group;
			}
		}
        
        public bool IsPolitialBackstage { get; set; }

		/// <summary>
		/// Explicit imageUrlSD and imageUrlHD take precedence over sizes derived from imageUrl,
		/// while ImageUrlSdMobile is always derived. NewspaperUrlSD is also derived from imageUrl,
		/// whereas NewspaperUrlHD takes newspaperImageUrl as given. Categories defaults to an empty
		/// list so Group can iterate it.
		/// </summary>
		public FeedEntry(
			string title, 
			string type, 
			string summary, 
			string author,
			string authorImageUrl,  
			string id, 
			string updated, 
			string published,
			string imageUrl,
			string newspaperImageUrl,
			string articleDesktopUrl,
			List<Category> categories = null, 
			string imageUrlSD = null, 
			string imageUrlHD = null,
			string superTitle = null,
			string mobileTitle = null)
		{
			Title = title;
            SuperTitle = superTitle;
			MobileTitle = mobileTitle;
			Type = type;
			Summary = summary;
			ImageUrlSD = imageUrlSD ?? ConvertToLowDifinitionImageUrl(imageUrl);
            //low resolution
			ImageUrlSdMobile = ConvertToLowDifinitionMobileImageUrl(imageUrl);
            //high resolution
			ImageUrlHD = imageUrlHD ?? ConvertToHighDifinitionImageUrl(imageUrl);
			NewspaperUrlSD = ConvertNewspaperToLowDifinitionImageUrl(imageUrl);
			NewspaperUrlHD = newspaperImageUrl;
			ArticleDesktopUrl = articleDesktopUrl;
			ArticleUrl = ArticleManager.Shared.ConvertDesktopUrlToMobileAppUrl(articleDesktopUrl);
			Author = author;
			AuthorImageUrl = authorImageUrl;
			Id = id;
			Updated = updated;
			Published = published;
			Categories = categories ?? new List<Category>();
		}

		/// <summary>
		/// Decides from the desktop URL alone. No URL, or one under the political backstage path,
		/// is not an advertorial. On the four listed site hosts an article counts as advertorial
		/// unless its last path segment ends in ".html"; the alternate host never counts, and any
		/// other host always does. Example: a last segment "12345.html" splits on '.' into "12345"
		/// and "html", so the result is false.
		/// </summary>
		public bool IsAdvertorial()
		{

			var articleUrl = this.ArticleDesktopUrl;
			if (string.IsNullOrEmpty(articleUrl))
			{
				return false;
			}

			if (articleUrl.Contains("/politiko-paraskinio/"))
			{
				return false;
			}

			var uri = new Uri(articleUrl);
			var lastDotSubstring = uri.Segments.LastOrDefault().Split(new char[] {'.'}).ToList().LastOrDefault();

			var authority = uri.Authority;
			bool isDefaultDomain = authority == "www.lorrotra.example" || authority == "lorrotra.example" || authority == "m.lorrotra.example" || authority == "beta2.lorrotra.example";
			var isAlternateDomain = authority == "frontpages.media.example";

			if (isDefaultDomain)
			{
				return lastDotSubstring != "html";
			}
			else if (isAlternateDomain)
			{
				return false;
			}
			else
			{
				return true;
			}
		}


        string ConvertToLowDifinitionImageUrl(string imageUrl)
        {
            return ConvertImageToResolution(imageUrl, 460);    
        }

        string ConvertToLowDifinitionMobileImageUrl(string imageUrl)
        {
            return ConvertImageToResolution(imageUrl, 460);
        }

        string ConvertToHighDifinitionImageUrl(string imageUrl)
        {
            return ConvertImageToResolution(imageUrl, 980);
        }

		/// <summary>
		/// Replaces "/BINARY/w" plus exactly three digits and a slash with the fixed
		/// "/BINARY/w460mobile/" part. For example, "/BINARY/w980/a.jpg" becomes
		/// "/BINARY/w460mobile/a.jpg". A null URL, or one without that part, is returned as is.
		/// </summary>
		string ConvertNewspaperToLowDifinitionImageUrl(string imageUrl)
		{
			if (imageUrl != null && Regex.IsMatch(imageUrl, @"\/BINARY\/w[0-9][0-9][0-9]\/"))
			{
				return Regex.Replace(imageUrl, @"\/BINARY\/w[0-9][0-9][0-9]\/", "/BINARY/w460mobile/");
			}
			return imageUrl;
		}

        /// <summary>
        /// Rewrites both size numbers in a "/w&lt;n&gt;/&lt;m&gt;/" path to size. Example:
        /// ".../w300/200/a.jpg" with size 460 yields prefix ".../w", then "300", "200" and
        /// "/a.jpg", and is rebuilt as ".../w460/460/a.jpg". Each number needs two or three digits,
        /// and the file part must contain a dot.
        /// </summary>
        string ConvertImageToResolution(string imageUrl, int size)
        {
            if(imageUrl != null)
            {
                // When the pattern matches, Split returns an empty string, the four captures and
                // a trailing empty string: the prefix up to "/w" is parts[1], the file part
                // parts[4]. Otherwise it returns imageUrl alone, which is returned unchanged.
                string[] parts = Regex.Split(imageUrl, @"^(.*\/w)([0-9]{2,3})\/([0-9]{2,3})(\/.*\..*)$");
                if(parts.Length == 6) {
                    return parts[1]+size+"/"+size+parts[4];
                }
            }

			return imageUrl;
		}

		/// <summary>
		/// Entries are equal only when both Ids are non-null and match as ordinal strings, so two
		/// entries without Ids are never equal.
		/// </summary>
		public bool Equals(FeedEntry other)
		{
			if (Id == null)
				return false;

			if (other.Id == null)
				return false;

			return Id == other.Id;
		}


		public override int GetHashCode()
		{
			return Id.GetHashCode ();
		}
	}

	/// <summary>
	/// Pairs a category term, which FeedEntry.Group reads for "@"-prefixed values, with its label.
	/// </summary>
	public class Category
	{
		public string Term { get; }
		public string Label { get; }

		public Category(string term, string label)
		{
			Term = term;
			Label = label;
		}
	}
}
