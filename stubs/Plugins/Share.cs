// Stand-in for Plugin.Share: the OS share sheet. Keeps the last message shared and writes it to
// the console.
using System;
using System.Threading.Tasks;
using Plugin.Share.Abstractions;

namespace Plugin.Share
{
	public static class CrossShare
	{
		public static ShareImplementation Current { get; } = new ShareImplementation();
	}

	public class ShareImplementation
	{
		public ShareMessage LastMessage { get; private set; }

		public Task<bool> Share(ShareMessage message, ShareOptions options = null)
		{
			if (message == null)
				throw new ArgumentNullException(nameof(message));
			LastMessage = message;
			Console.WriteLine($"Share: title=\"{message.Title}\" text=\"{message.Text}\" url=\"{message.Url}\"");
			return Task.FromResult(true);
		}
	}
}

namespace Plugin.Share.Abstractions
{
	public class ShareMessage
	{
		public string Title { get; set; }
		public string Text { get; set; }
		public string Url { get; set; }
	}

	public class ShareOptions
	{
		/// <summary>Share targets to leave out of the sheet (001 leaves out none).</summary>
		public ShareUIActivityType[] ExcludedUIActivityTypes { get; set; }
	}

	/// <summary>Kinds of share target; 001 names none.</summary>
	public enum ShareUIActivityType
	{
	}
}
