using System;
using System.Collections.Generic;
using System.Web;
using Lorrotra.Utility;

[assembly: Xamarin.Forms.Dependency(typeof(Lorrotra.Droid.HttpHelperAndroid))]

namespace Lorrotra.Droid
{
    /// <summary>
    /// The query items of a URL, decoded; for a repeated key the values are joined with commas.
    /// </summary>
    class HttpHelperAndroid : IHttpHelper
    {
        public Dictionary<string, string> ParseQueryItems(string url)
        {
            var items = new Dictionary<string, string>();
            var query = HttpUtility.ParseQueryString(new Uri(url).Query);
            foreach (string key in query.AllKeys)
            {
                if (key != null)
                    items[key] = query[key];
            }
            return items;
        }
    }
}
