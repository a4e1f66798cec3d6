/*
 * Forwards URL query-string parsing to the platform IHttpHelper, which this expression-bodied
 * property looks up again on every access.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace Lorrotra.Utility
{
    public class HttpHelper
    {
        static IHttpHelper httpHelper => DependencyService.Get<IHttpHelper>();

        public static Dictionary<string, string> ParseQueryItems(string url)
        {
            return httpHelper.ParseQueryItems(url);
        }
    }
}
