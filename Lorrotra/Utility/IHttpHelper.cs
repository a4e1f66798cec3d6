/*
 * Contract that splits a URL's query into key-value pairs.
 */
using System.Collections.Generic;

namespace Lorrotra.Utility
{
	public interface IHttpHelper
	{
		Dictionary<string, string> ParseQueryItems(string url);
	}
}
