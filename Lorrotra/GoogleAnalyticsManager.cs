/*
 * Wraps the analytics plugin behind a lazily created shared instance. The first access to Shared
 * runs the constructor, which sets the tracker configuration and hooks debug logging onto the
 * payload sent, failed and malformed events. Only after that does it initialise the tracker. Page
 * views and events are then forwarded to the plugin's tracker.
 */
using Plugin.GoogleAnalytics;
using System;
using System.Diagnostics;

namespace Lorrotra
{
	public class GoogleAnalyticsManager
	{
		static GoogleAnalyticsManager shared;
		public static GoogleAnalyticsManager Shared
		{
			get
			{
				return shared ?? (shared = new GoogleAnalyticsManager());
			}
		}
		/// <summary>
		/// The constructor is public, so each extra instance reapplies the configuration and
		/// subscribes another set of logging handlers.
		/// </summary>
		public GoogleAnalyticsManager()
		{
			GoogleAnalytics.Current.Config.TrackingId = "UA-XXXXXXXXX-X";
			GoogleAnalytics.Current.Config.AppName = "Lorrotra";
			GAServiceManager.Current.PayloadSent += (s, ev) =>
			{
				Debug.WriteLine("G Analytics PayloadSent:" + ev);
			};
			GAServiceManager.Current.PayloadFailed += (s, ev) =>
			{
				Debug.WriteLine("G Analytics PayloadFailed:" + ev);
			};
			GAServiceManager.Current.PayloadMalformed += (s, ev) =>
			{
				Debug.WriteLine("G Analytics PayloadMalformed:" + ev);
			};
			GoogleAnalytics.Current.InitTracker();
		}

		/// <summary>
		/// Track the app page.
		/// </summary>
		/// <param name="ScreenName">Name of the Page</param>
		public void Track_App_Page(string ScreenName)
		{
			GoogleAnalytics.Current.Tracker.SendView(ScreenName);
		}
		/// <summary>
		/// Track an app event.
		/// </summary>
		/// <param name="Category">Category.</param>
		/// <param name="Action">Action.</param>
		/// <param name="Label">Label.</param>
		/// <param name="Value">Value.</param>
		public void Track_App_Event(string Category, string Action, string Label, long Value = 0)
		{
			GoogleAnalytics.Current.Tracker.SendEvent(Category, Action, Label, Value);
		}
	}
}
