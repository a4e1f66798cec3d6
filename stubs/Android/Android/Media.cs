// Stand-in for the Android.Media types that the radio library binding (006) names: MediaPlayer
// with its listener interfaces, and AudioTrack. The device's audio output is not rebuilt.
using System;
using Android.Runtime;

namespace Android.Media
{
	[Register("android/media/MediaPlayer")]
	public class MediaPlayer : Java.Lang.Object
	{
		[Register("android/media/MediaPlayer$OnCompletionListener", "", "")]
		public interface IOnCompletionListener : IJavaObject
		{
			void OnCompletion(MediaPlayer mp);
		}

		[Register("android/media/MediaPlayer$OnPreparedListener", "", "")]
		public interface IOnPreparedListener : IJavaObject
		{
			void OnPrepared(MediaPlayer mp);
		}

		[Register("android/media/MediaPlayer$OnSeekCompleteListener", "", "")]
		public interface IOnSeekCompleteListener : IJavaObject
		{
			void OnSeekComplete(MediaPlayer mp);
		}
	}

	[Register("android/media/AudioTrack")]
	public class AudioTrack : Java.Lang.Object
	{
	}
}
