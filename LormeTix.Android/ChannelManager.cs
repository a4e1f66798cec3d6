/*
 * Adapts the shared channel-subscription interface to the native static ChannelManager on Android,
 * registered with the Xamarin.Forms DependencyService by the assembly attribute below. Each method
 * turns Channel models into their Name strings on the way in, or native channels back into new
 * Channel objects on the way out, and forwards the call. The boolean results come straight from
 * the native side. The class keeps no state of its own, so subscriptions live only in the native
 * layer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LormeTix.Models;

[assembly: Xamarin.Forms.Dependency(typeof(LormeTix.Android.ChannelManager))]

namespace LormeTix.Android
{
	internal class ChannelManager : IChannelManager
	{
		#region Public Methods Implementations

		/// <summary>
		/// The list and params overloads behave alike and differ only in passing a List or an array
		/// of names to the matching native overload. A null element in the collection throws a
		/// NullReferenceException from x.Name while ToList runs. That happens before anything
		/// reaches the native call, so a bad collection is never partly applied.
		/// </summary>
		public bool AddSubscribedChannels(IList<Channel> channels)
		{
			if (channels == null)
			{
				throw new NullReferenceException("Argument [channels] cannot be NULL.");
			}

			IList<string> nativeChannels = channels
				.Select(x => x.Name)
				.ToList();

			return global::IxdaRia.Android.IxdaRia.ChannelManager.AddSubscribedChannels(nativeChannels);
		}

		public bool AddSubscribedChannels(params Channel[] channels)
		{
			if (channels == null)
			{
				throw new NullReferenceException("Argument [channels] cannot be NULL.");
			}

			string[] nativeChannels = channels
				.Select(x => x.Name)
				.ToArray();

			return global::IxdaRia.Android.IxdaRia.ChannelManager.AddSubscribedChannels(nativeChannels);
		}

		/// <summary>
		/// Builds fresh Channel objects from the native names on every call, so editing the
		/// returned list does not change native state.
		/// </summary>
		public IList<Channel> GetApplicationChannels()
		{
			return global::IxdaRia.Android.IxdaRia.ChannelManager.ApplicationChannels
				.Select(x => new Channel(x.Name))
				.ToList();
		}

		public IList<Channel> GetSubscribedChannels()
		{
			return global::IxdaRia.Android.IxdaRia.ChannelManager.SubscribedChannels
				.Select(x => new Channel(x.Name))
				.ToList();
		}

		public bool IsSubscribedToChannel(Channel channel)
		{
			if (channel == null)
			{
				throw new NullReferenceException("Argument [channel] cannot be NULL.");
			}

			return global::IxdaRia.Android.IxdaRia.ChannelManager.IsSubscribedToChannel(channel.Name);
		}

		public bool RemoveAllSubscribedChannels()
		{
			return global::IxdaRia.Android.IxdaRia.ChannelManager.RemoveAllSubscribedChannels();
		}

		public bool RemoveSubscribedChannels(IList<Channel> channels)
		{
			if (channels == null)
			{
				throw new NullReferenceException("Argument [channels] cannot be NULL.");
			}

			IList<string> nativeChannels = channels
				.Select(x => x.Name)
				.ToList();

			return global::IxdaRia.Android.IxdaRia.ChannelManager.RemoveSubscribedChannels(nativeChannels);
		}

		public bool RemoveSubscribedChannels(params Channel[] channels)
		{
			if (channels == null)
			{
				throw new NullReferenceException("Argument [channels] cannot be NULL.");
			}

			string[] nativeChannels = channels
				.Select(x => x.Name)
				.ToArray();

			return global::IxdaRia.Android.IxdaRia.ChannelManager.RemoveSubscribedChannels(nativeChannels);
		}

		/// <summary>
		/// An empty collection is forwarded as is rather than rejected; only a null reference is
		/// refused here.
		/// </summary>
		public bool SetSubscribedChannels(IList<Channel> channels)
		{
			if (channels == null)
			{
				throw new NullReferenceException("Argument [channels] cannot be NULL.");
			}

			IList<string> nativeChannels = channels
				.Select(x => x.Name)
				.ToList();

			return global::IxdaRia.Android.IxdaRia.ChannelManager.SetSubscribedChannels(nativeChannels);
		}

		public bool SetSubscribedChannels(params Channel[] channels)
		{
			if (channels == null)
			{
				throw new NullReferenceException("Argument [channels] cannot be NULL.");
			}

			string[] nativeChannels = channels
				.Select(x => x.Name)
				.ToArray();

			return global::IxdaRia.Android.IxdaRia.ChannelManager.SetSubscribedChannels(nativeChannels);
		}

		#endregion Public Methods Implementations
	}
}
