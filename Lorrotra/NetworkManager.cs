/*
 * Fetches feed text over HTTP and builds an article's Atom feed address from its page URL. Shared
 * creates one instance on first access, and the constructor is private. GetArticleIdFromUri pulls
 * a numeric id from the URL path, or from the fragment when the path has none.
 * ConvertToAtomFeedUri puts that id into the article query of a fixed feed address with a fixed
 * profile parameter.
 */
using Lorrotra.Models;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Net.Http;
using Xamarin.Forms;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;
using Plugin.Connectivity;

namespace Lorrotra
{
    public class NetworkManager
    {
        static NetworkManager shared = null;
        public static NetworkManager Shared
        {
            get
            {
                if (shared == null)
                {
                    shared = new NetworkManager();
                }
                return shared;
            }
        }

        private NetworkManager() { }

        /// <summary>
        /// Throws when no id can be found in the URI, passing on the exception from
        /// GetArticleIdFromUri.
        /// </summary>
        public Uri ConvertToAtomFeedUri(Uri originalUri)
        {
            try
            {
                string id = GetArticleIdFromUri(originalUri);
                return ConvertToAtomFeedUri(id);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public Uri ConvertToAtomFeedUri(string articleId)
        {
            var feedUrl = "https://www.lorrotra.example/article.xml?article=";
            var relayProfileMstat = "&profile=mstat";
            return new Uri(feedUrl + articleId + relayProfileMstat);
        }

        public string GetArticleIdFromUri(Uri uri)
        {
            // Searching right to left finds the last digit followed by word characters and one
            // more character. Example: for the path "/news/12345.html" the match is "12345.",
            // which is cut at the dot to "12345". When the path gives no match, matchString keeps
            // "r1" and the fragment is searched the same way.
            var match = new Regex(@"([0-9])\w+.", RegexOptions.RightToLeft).Match(uri.LocalPath);

            var matchString = "r1";
            if (match.Success)
            {
                matchString = match.Value;
            }

            if (matchString == "" || matchString == "r1")
            {
                var match2 = new Regex(@"([0-9])\w+.", RegexOptions.RightToLeft).Match(uri.Fragment);

                var matchString2 = "r2";
                if (match2.Success)
                {
                    matchString2 = match2.Value;
                }

                if (matchString2 == "" || matchString2 == "r2")
                {
                    throw new Exception("Could not parse substrings");
                }
                else
                {
                    // An id taken from the fragment is cut at the first dot too.
                    return matchString2.Split(new char[] {'.'}).FirstOrDefault();
                }
            }

            return matchString
                    .Split(new char[] {'.'})
                    .ToList()
                    .FirstOrDefault();
        }

        /// <summary>
        /// A new HttpClient is made on every call, and disposed when it returns.
        /// </summary>
        public async Task<string> GetFeed(string feedUrl)
        {
            using var client = new HttpClient();
            client.DefaultRequestHeaders.UserAgent.ParseAdd("lorrotraapp");
            client.DefaultRequestHeaders.Add("app", "lorrotraapp");

            var feedUri = new Uri(feedUrl);
            if (feedUri == null)
            {
                throw new Exception("Error constructing url");
            }

            // The busy flag is cleared after the request, also when it fails, and set again for
            // the body read.
            if (Application.Current.MainPage != null)
            {
                Application.Current.MainPage.IsBusy = true;
            }

            HttpResponseMessage responseMessage;
            try
            {
                responseMessage = await client.GetAsync(feedUri);
            }
            catch (Exception e)
            {
                if (Application.Current.MainPage != null)
                {
                    Application.Current.MainPage.IsBusy = false;
                }
                // Any failure while sending is rethrown as a WebException, with the original
                // exception kept as its inner exception.
                throw new System.Net.WebException("GetFeed request failed", e);
            }

            if (Application.Current.MainPage != null)
            {
                Application.Current.MainPage.IsBusy = false;
            }

            // A non-success status throws before the body is read, and the busy flag has already
            // been cleared by then.
            if (!responseMessage.IsSuccessStatusCode)
            {
                throw new System.Net.WebException("GetFeed request failed");
            }

            if (Application.Current.MainPage != null)
            {
                Application.Current.MainPage.IsBusy = true;
            }

            string requestResponse = await responseMessage.Content.ReadAsStringAsync();

            if (Application.Current.MainPage != null)
            {
                Application.Current.MainPage.IsBusy = false;
            }

            return requestResponse;
        }
    }
}
