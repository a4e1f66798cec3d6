/*
 * Keeps a process-wide store of saved feed entries, read article ids, one dismissed breaking-news
 * record and two boolean flags, persisted in the Plugin.Settings key-value store. The two lists
 * and the dismissed record are read lazily from JSON on first access and then cached in memory.
 * Each mutating method changes the cached value and then assigns it back through a private setter,
 * which serializes it to settings and refreshes the cache. The two flags are not cached and go
 * straight to settings on every read and write. The nested container classes are what gets
 * serialized, and they compare by Id.
 */
using System;
using System.Collections.Generic;
using Lorrotra.Utility;
using Plugin.Settings;
using Plugin.Settings.Abstractions;

namespace Lorrotra
{
    // Singleton.
    public class StorageManager
    {
        // FIELDS

        // Keys to the local storage.
        private const string MyArticlesIdListKey = "my_artilce_ids";
        /// <summary>
        /// These strings, with the key above, name the entries in persisted settings; renaming one
        /// leaves values already saved under the old name unread, because nothing here moves them.
        /// </summary>
        private const string ReadArticlesIdListKey = "read_artilce_ids";
        private const string DismissedBreakingNewsKey = "dismissed_breaking_news";
        private const string IsInformativePushUserChangedKey = "is_informative_push_user_changed";
        private const string IsBreakingNewsUserChangedKey = "is_breaking_news_user_changed";

        // The actual instance of this singleton.
        private static StorageManager shared;

        // In-memory copy of the data.
        private List<FeedEntryContainer> myArticles;
        private List<string> readArticles;

        /// <summary>
        /// Holds at most one dismissed item, and a new dismissal overwrites the previous one.
        /// </summary>
        private BreakingNewsContainer dismissedBreakingNews;

		// PROPERTIES

		// Singleton access.
		public static StorageManager Shared
		{
			get
			{
				// The instance is created on the first access to Shared and reused afterwards.
				if (shared == null)
				{
					shared = new StorageManager();
				}
				return shared;
			}
		}

        // Local storage.
        private static ISettings AppSettings
        {
            get
            { 
                // Every read and write in this class goes through this settings store.
                return CrossSettings.Current;
            }
        }

        private string MyArticlesIdListSetting
        {
            set
            { 
                AppSettings.AddOrUpdateValue(MyArticlesIdListKey, value);
            }
            get
            { 
                // A missing key yields null, which the MyArticles getter turns into an empty list.
                return AppSettings.GetValueOrDefault<string>(MyArticlesIdListKey, null);
            }
        }

        private string ReadArticlesIdListSetting
        {
            set
            { 
                AppSettings.AddOrUpdateValue(ReadArticlesIdListKey, value);
            }
            get
            { 
                return AppSettings.GetValueOrDefault<string>(ReadArticlesIdListKey, null);
            }
        }

        private string DismissedBreakingNewsSetting
        {
            set
            {
                AppSettings.AddOrUpdateValue(DismissedBreakingNewsKey, value);
            }
            get 
            {
                return AppSettings.GetValueOrDefault<string>(DismissedBreakingNewsKey, null);
            }
        }

        private bool IsInformativePushUserChangedSetting
        {
            set
            { 
                AppSettings.AddOrUpdateValue(IsInformativePushUserChangedKey, value);
            }
            get
            { 
                // Defaults to false, so the flag stays false until the matching Mark method has
                // run.
                return AppSettings.GetValueOrDefault<bool>(IsInformativePushUserChangedKey, false);
            }
        }

        private bool IsBreakingNewsUserChangedSetting
        {
            set
            { 
                AppSettings.AddOrUpdateValue(IsBreakingNewsUserChangedKey, value);
            }
            get
            { 
                return AppSettings.GetValueOrDefault<bool>(IsBreakingNewsUserChangedKey, false);
            }
        }

        // various values
        public List<FeedEntryContainer> MyArticles
        {
            get
            {
                // Settings are read only while the cache is null, and the setter never leaves it
                // null, so storage is normally read once per process.
                if (myArticles == null)
                {
                    myArticles = JsonToEntries(MyArticlesIdListSetting);
                }
                return myArticles;
            }
            private set
            {
                // Persists first and then updates the cache; a null or empty list is both stored
                // as null, e.g. ResetMyArticles stores null and leaves an empty in-memory list.
                MyArticlesIdListSetting = EntriesToJson(value);
                if (value != null)
                {
                    myArticles = value;
                }
                else
                {
                    myArticles = new List<FeedEntryContainer>();                
                }
            }
        }

        public List<string> ReadArticles
        {
            get
            {
                if (readArticles == null)
                {
                    // A missing or empty stored string gives a fresh empty list.
                    string json = ReadArticlesIdListSetting;
                    if (!string.IsNullOrEmpty(json))
                    {
                        readArticles = ObjectSerializer.DeserializeFromJson<List<string>>(json);
                    }
                    else
                    {
                        readArticles = new List<string>();
                    }
                }
                return readArticles;
            }
            private set
            {
                // Unlike MyArticles, an empty list is written as JSON rather than as null.
                ReadArticlesIdListSetting = (value != null) ? ObjectSerializer.SerializeToJson(value) : null;
                if (value != null)
                {
                    readArticles = value;
                }
                else
                {
                    readArticles = new List<string>();
                }
            }
        }

        public BreakingNewsContainer DismissedBreakingNews
        {
            get
            {
                if (dismissedBreakingNews == null)
                {
                    string json = DismissedBreakingNewsSetting;
                    if (!string.IsNullOrEmpty(json))
                    {
                        // If nothing is stored the field stays null, so every later read checks
                        // settings again until a value exists.
                        dismissedBreakingNews = ObjectSerializer.DeserializeFromJson<BreakingNewsContainer>(json);
                    }
                }
                return dismissedBreakingNews;
            }
            private set
            { 
                // Null clears the stored string, and the cache becomes null too.
                DismissedBreakingNewsSetting = (value != null) ? ObjectSerializer.SerializeToJson(value) : null;
                dismissedBreakingNews = value;
            }
        }

        public bool IsInformativePushUserChanged
        {
            get 
            {
                // Read from settings on every call, with no cache in between.
                return IsInformativePushUserChangedSetting;
            }
            private set
            {
                IsInformativePushUserChangedSetting = value;
            }
        }

        public bool IsBreakingNewsUserChanged
        {
            get 
            {
                return IsBreakingNewsUserChangedSetting;
            }
            private set
            {
                IsBreakingNewsUserChangedSetting = value;
            }
        }


		// METHODS

        // My Articles

        public void AddToMyArticles(FeedEntry article)
		{
            // This is the cached list itself, so Add changes memory directly; the assignment back
            // to MyArticles below is what writes the change to settings.
            List<FeedEntryContainer> entries = MyArticles;
            foreach (FeedEntryContainer aContainer in entries)
            {
                // An entry with the same Id is already present, so it returns without writing
                // anything.
                if (aContainer.Id == article.Id)
                {
                    return;
                }
            }

            // NOT FOUND:
            entries.Add(new FeedEntryContainer(article));
            MyArticles = entries;
		}

        public bool MyArticlesContains(FeedEntry article)
        {
            foreach (FeedEntryContainer aContainer in MyArticles)
            {
                if (aContainer.Id == article.Id)
                {
                    return true;
                }
            }
            return false;
        }

        public void RemoveFromMyArticles(FeedEntry article)
        { 
            List<FeedEntryContainer> entries = MyArticles;
            for (int i = 0; i < entries.Count; i++)
            {
                // MyArticles returns the same cached list as entries, so the index refers to the
                // same item.
                if (MyArticles[i].Id == article.Id)
                {
                    // Only the first match is removed, and settings are written only when a match
                    // is found.
                    entries.RemoveAt(i);
                    MyArticles = entries;
                    return;
                }
            }
        }

        public void ResetMyArticles()
        { 
            // Goes through the setter, which stores null and leaves an empty cached list.
            MyArticles = null;
        }

        public FeedEntry GetMyArticlesItem(string articleId)
        {
            foreach (FeedEntryContainer aContainer in MyArticles)
            {
                if (aContainer.Id == articleId)
                { 
                    return aContainer.Entry;
                }
            }
            // Throws if the id is absent, so callers need MyArticlesContains first when presence
            // is uncertain.
            throw new Exception("MyArticles does not contain article ID " + articleId);
        }

        // Read Articles

        public void AddToReadArticles(string articleId)
        {
            // Same pattern as AddToMyArticles: change the cached list, then assign it back to
            // persist.
            List<string> articleIds = ReadArticles;
            foreach (string anId in articleIds)
            {
                if (anId == articleId)
                {
                    return;
                }
            }

            // NOT FOUND:
            articleIds.Add(articleId);
            ReadArticles = articleIds;
        }

        public bool ReadArticlesContains(string articleId)
        {
            // A linear scan, so the cost grows with the number of ids marked read.
            foreach (string anId in ReadArticles)
            {
                if (anId == articleId)
                {
                    return true;
                }
            }
            return false;
        }

        public void RemoveFromReadArticles(string articleId)
        {
            List<string> articleIds = ReadArticles;
            for (int i = 0; i < articleIds.Count; i++)
            {
                // Only the first equal id is removed, and settings are untouched when none
                // matches.
                if (articleIds[i] == articleId)
                {
                    articleIds.RemoveAt(i);
                    ReadArticles = articleIds;
                    return;
                }
            }
        }

        // Dismissed Breaking News

        public void AddToDismissedBreakingNews(string articleId)
        { 
            // Replaces any earlier dismissal and records the UTC time of the call.
            DismissedBreakingNews = new BreakingNewsContainer(articleId, DateTime.UtcNow);
        }

        // Determines whether the Breaking News item has been dismissed.
        public bool DismissedBreakingNewsContains(string articleId)
        { 
            // True only when the single stored record has this exact id.
            return DismissedBreakingNews != null && DismissedBreakingNews.Id == articleId;
        }

        public void RemoveFromDismissedBreakingNews(string articleId)
        { 
            // Clears the stored record whatever id is passed.
            DismissedBreakingNews = null;
        }

        public DateTime GetBreakingNewsElementDismissalTime(string articleId)
        {
            BreakingNewsContainer bnc = DismissedBreakingNews;
            // The date is returned only for the id currently stored; any other id throws below.
            if (bnc != null && bnc.Id == articleId)
            {
                return bnc.Date;
            }
            throw new Exception("DismissedBreakingNews does not contain article ID " + articleId);
        }

        // Informative Push and Breaking News Changes

        public void MarkInformativePushAsUserChanged()
        {
            // Only ever set to true; nothing in this class sets it back to false.
            IsInformativePushUserChanged = true;
        }

        public void MarkBreakingNewsAsUserChanged()
        {
            IsBreakingNewsUserChanged = true;
        }

        // Private Helper Methods

        private string EntriesToJson(List<FeedEntryContainer> entries)
        { 
            // Both null and empty lists are stored as null, and reading that back through
            // JsonToEntries yields an empty list.
            if (entries != null && entries.Count > 0)
            {
                return ObjectSerializer.SerializeToJson(entries);
            }
            return null;
        }

        private List<FeedEntryContainer> JsonToEntries(string entriesJson)
        {
            if (!string.IsNullOrEmpty(entriesJson))
            {
                // The stored JSON is the serialized list of containers, each holding an Id and its
                // FeedEntry.
                return ObjectSerializer.DeserializeFromJson<List<FeedEntryContainer>>(entriesJson);
            }
            else
            { 
                return new List<FeedEntryContainer>();
            }
        }


        // INTERNAL CLASS

        public class FeedEntryContainer : IEquatable<FeedEntryContainer> 
        {
            public string Id;
            public FeedEntry Entry;

            public FeedEntryContainer(FeedEntry entry)
            {
                // The Id is copied from the entry when the container is built, so a null entry
                // throws a NullReferenceException here.
                Id = entry.Id;
                Entry = entry;
            }

            public bool Equals(FeedEntryContainer other)
            {
                // Containers with a null Id are never equal, not even to themselves.
                if (this.Id != null && other.Id != null)
                {
                    return Id == other.Id;
                }
                return false;
            }

            public override int GetHashCode()
            {
                // Hashes only the Id, consistent with Equals, and needs a non-null Id.
                return Id.GetHashCode();
            }
        }

        public class BreakingNewsContainer : IEquatable<BreakingNewsContainer>
        {
            public string Id;
            public DateTime Date;

            public BreakingNewsContainer(string id, DateTime date)
            {
                Id = id;
                // Date is set by the caller; AddToDismissedBreakingNews passes UTC time.
                Date = date;
            }

            public bool Equals(BreakingNewsContainer other)
            {
                // Equality uses only Id, so two dismissals of the same article at different times
                // compare equal.
                if (this.Id != null && other.Id != null)
                {
                    return Id == other.Id;
                }
                return false;
            }

            public override int GetHashCode()
            {
                return Id.GetHashCode();
            }
        }

    }
}
