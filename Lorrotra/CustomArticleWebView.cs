/*
 * Bridges commands to events: the constructor wraps two private raisers in commands, so whoever
 * executes UserNavigatingCommand with a URL raises UserNavigating, and executing
 * NavigationFinishedCommand raises NavigationFinished.
 */
using System;
using Xamarin.Forms;

namespace Lorrotra
{
	public class CustomArticleWebView : WebView
	{
		public event EventHandler<WebNavigatingEventArgs> UserNavigating;
		public event EventHandler<WebNavigationResult> NavigationFinished;

		public CustomArticleWebView()
		{
			UserNavigatingCommand = new Command<string>(RaiseUserNavigatingEvent);
			NavigationFinishedCommand = new Command(RaiseNavigationFinishedEvent);
		}
		
		private void RaiseUserNavigatingEvent(string url)
		{		
			// The same URL fills both the source and the url argument, and the event kind is fixed
			// at NewPage.
			var args = new WebNavigatingEventArgs(WebNavigationEvent.NewPage, new UrlWebViewSource { Url = url }, url);

			
			UserNavigating?.Invoke(this, args);
		}		

		private void RaiseNavigationFinishedEvent()
		{
			var args = WebNavigationResult.Success;

			NavigationFinished?.Invoke(this, args);
		}

		public Command UserNavigatingCommand { get; set; }
		public Command NavigationFinishedCommand { get; set; }
	}
}
