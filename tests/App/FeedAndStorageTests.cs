using System;
using System.IO;
using System.Linq;
using Lorrotra;
using Lorrotra.ViewModels;
using Plugin.Settings;
using Xunit;

namespace Lorrotra.Tests.App
{
	[Collection("Android")]
	public class FeedAndStorageTests
	{
		public FeedAndStorageTests()
		{
			TestSetup.InitForms();
		}

		const string Feed = @"<feed xmlns=""http://www.w3.org/2005/Atom"">
  <entry>
    <title>Πρώτο</title>
    <id>101</id>
    <published>2026-12-13T08:30:00Z</published>
    <author><name>Συντάκτης</name></author>
    <link rel=""alternate"" href=""https://www.lorrotra.example/politiki/101.html"" />
    <link rel=""enclosure"" type=""image/jpeg"" href=""https://img.lorrotra.example/BINARY/w300/200/101.jpg"" />
    <link rel=""@supertitle"" title=""Αποκλειστικό"" />
    <link rel=""@mobileteasertitle"" title=""Κινητό"" />
    <link comment=""authorImage"" href=""https://img.lorrotra.example/a.jpg"" />
    <category term=""@main3"" label=""main"" />
  </entry>
  <entry>
    <title>Διαφήμιση</title>
    <id>102</id>
    <link rel=""alternate"" href=""https://shop.example/offer"" />
  </entry>
</feed>";

		[Fact]
		public void AtomFeedParsesIntoEntries()
		{
			var entries = new CommonFeedParser().Parse(Feed);

			Assert.Equal(2, entries.Count);
			var first = entries[0];
			Assert.Equal("101", first.Id);
			Assert.Equal("Συντάκτης", first.Author);
			Assert.Equal("Αποκλειστικό", first.SuperTitle);
			Assert.Equal("Κινητό", first.MobileOrNormalTitle);
			Assert.Equal("https://img.lorrotra.example/a.jpg", first.AuthorImageUrl);
			Assert.Equal("https://www.lorrotra.example/politiki/101.html?lorrotraapp=true", first.ArticleUrl);
			Assert.Equal(Group.Main3, first.Group);
			Assert.Equal("10:30", first.PublishedTime);
			Assert.False(first.IsAdvertorial());
			Assert.True(entries[1].IsAdvertorial());
		}

		[Fact]
		public void MalformedFeedGivesNoEntries()
		{
			Assert.Empty(new CommonFeedParser().Parse("<feed"));
			Assert.Empty(new CommonFeedParser().Parse(""));
		}

		[Fact]
		public async System.Threading.Tasks.Task MyArticlesAreKeptNewestFirstAndRemoved()
		{
			var entries = new CommonFeedParser().Parse(Feed);
			var storage = StorageManager.Shared;
			storage.ResetMyArticles();

			storage.AddToMyArticles(entries[0]);
			storage.AddToMyArticles(entries[1]);
			storage.AddToMyArticles(entries[0]);

			var model = new MyArticlesViewModel();
			await model.LoadArticleListAsync();
			Assert.Equal(new[] { "102", "101" }, model.ArticleList.Select(e => e.Id));

			model.RemoveArticle(model.ArticleList[1]);
			var saved = CrossSettings.Current.GetValueOrDefault<string>("my_artilce_ids", null);
			Assert.Contains("\"102\"", saved);
			Assert.DoesNotContain("\"101\"", saved);
			Assert.False(storage.MyArticlesContains(entries[0]));
		}
	}
}
