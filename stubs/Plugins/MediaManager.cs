// Stand-in for Plugin.MediaManager: the device's media player. Keeps its status and volume and
// raises its events as a player would; no sound is made.
using System;
using System.Threading.Tasks;
using Plugin.Connectivity;
using Plugin.MediaManager.Abstractions.Enums;
using Plugin.MediaManager.Abstractions.EventArguments;

namespace Plugin.MediaManager
{
	public static class CrossMediaManager
	{
		public static MediaManagerImplementation Current { get; } = new MediaManagerImplementation();
	}

	public class MediaManagerImplementation
	{
		public MediaPlayerStatus Status { get; private set; } = MediaPlayerStatus.Stopped;

		/// <summary>Address of the stream last given to Play.</summary>
		public string MediaUrl { get; private set; }

		public VolumeManager VolumeManager { get; } = new VolumeManager();

		public event EventHandler<StatusChangedEventArgs> StatusChanged;
		public event EventHandler PlayingChanged;
		public event EventHandler BufferingChanged;
		public event EventHandler MediaFileChanged;

		/// <summary>Buffers, then plays the stream; without a network the player fails.</summary>
		public Task Play(string url)
		{
			if (string.IsNullOrEmpty(url))
				throw new ArgumentException("No media to play.", nameof(url));
			if (url != MediaUrl)
			{
				MediaUrl = url;
				MediaFileChanged?.Invoke(this, EventArgs.Empty);
			}
			if (!CrossConnectivity.Current.IsConnected)
			{
				SetStatus(MediaPlayerStatus.Failed);
				return Task.CompletedTask;
			}
			SetStatus(MediaPlayerStatus.Buffering);
			BufferingChanged?.Invoke(this, EventArgs.Empty);
			SetStatus(MediaPlayerStatus.Playing);
			PlayingChanged?.Invoke(this, EventArgs.Empty);
			return Task.CompletedTask;
		}

		public Task Stop()
		{
			SetStatus(MediaPlayerStatus.Stopped);
			return Task.CompletedTask;
		}

		void SetStatus(MediaPlayerStatus status)
		{
			if (Status == status)
				return;
			Status = status;
			StatusChanged?.Invoke(this, new StatusChangedEventArgs(status));
		}
	}

	public class VolumeManager
	{
		float currentVolume = 1;

		public event EventHandler VolumeChanged;

		/// <summary>From 0 (silent) to 1 (full); other values are clamped.</summary>
		public float CurrentVolume
		{
			get { return currentVolume; }
			set
			{
				value = Math.Clamp(value, 0f, 1f);
				if (value == currentVolume)
					return;
				currentVolume = value;
				VolumeChanged?.Invoke(this, EventArgs.Empty);
			}
		}
	}
}

namespace Plugin.MediaManager.Abstractions.Enums
{
	public enum MediaPlayerStatus
	{
		Stopped,
		Buffering,
		Playing,
		Failed
	}
}

namespace Plugin.MediaManager.Abstractions.EventArguments
{
	public class StatusChangedEventArgs : EventArgs
	{
		public StatusChangedEventArgs(MediaPlayerStatus status)
		{
			Status = status;
		}

		public MediaPlayerStatus Status { get; }
	}
}
