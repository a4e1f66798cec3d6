// Stand-in for Plugin.GoogleAnalytics: the analytics service. The tracker turns each page view
// and event into a hit, keeps the hits sent and logs them; a hit missing a required field is
// reported as malformed, and one made while offline as failed.
using System;
using System.Collections.Generic;
using Plugin.Connectivity;

namespace Plugin.GoogleAnalytics
{
	public class GoogleAnalytics
	{
		public static GoogleAnalytics Current { get; } = new GoogleAnalytics();

		public TrackerConfig Config { get; } = new TrackerConfig();

		/// <summary>Null until InitTracker.</summary>
		public Tracker Tracker { get; private set; }

		public void InitTracker()
		{
			Tracker = new Tracker(Config.TrackingId, Config.AppName);
		}
	}

	public class TrackerConfig
	{
		public string TrackingId { get; set; }
		public string AppName { get; set; }
	}

	public class Tracker
	{
		readonly string trackingId, appName;
		readonly List<Payload> sent = new List<Payload>();

		internal Tracker(string trackingId, string appName)
		{
			this.trackingId = trackingId;
			this.appName = appName;
		}

		public IReadOnlyList<Payload> Sent => sent;

		public void SendView(string screenName)
		{
			Send(!string.IsNullOrEmpty(screenName), "t=screenview&cd=" + Uri.EscapeDataString(screenName ?? ""));
		}

		public void SendEvent(string category, string action, string label, long value)
		{
			Send(!string.IsNullOrEmpty(category) && !string.IsNullOrEmpty(action),
				$"t=event&ec={Uri.EscapeDataString(category ?? "")}&ea={Uri.EscapeDataString(action ?? "")}&el={Uri.EscapeDataString(label ?? "")}&ev={value}");
		}

		void Send(bool complete, string hit)
		{
			var payload = new Payload($"v=1&tid={Uri.EscapeDataString(trackingId ?? "")}&an={Uri.EscapeDataString(appName ?? "")}&{hit}");
			if (GAServiceManager.Current.Send(payload, complete && !string.IsNullOrEmpty(trackingId)))
				sent.Add(payload);
		}
	}

	/// <summary>One hit, in the measurement protocol's query form.</summary>
	public class Payload : EventArgs
	{
		public Payload(string data)
		{
			Data = data;
		}

		public string Data { get; }

		public override string ToString() => Data;
	}

	public class GAServiceManager
	{
		public static GAServiceManager Current { get; } = new GAServiceManager();

		public event EventHandler<Payload> PayloadSent;
		public event EventHandler<Payload> PayloadFailed;
		public event EventHandler<Payload> PayloadMalformed;

		internal bool Send(Payload payload, bool wellFormed)
		{
			if (!wellFormed)
				PayloadMalformed?.Invoke(this, payload);
			else if (!CrossConnectivity.Current.IsConnected)
				PayloadFailed?.Invoke(this, payload);
			else
			{
				Console.WriteLine("Analytics: " + payload);
				PayloadSent?.Invoke(this, payload);
				return true;
			}
			return false;
		}
	}
}
