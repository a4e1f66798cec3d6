/*
 * Exposes push-notification settings for a Xamarin.Forms screen as two boolean toggles, each
 * backed by a named channel in PushManager, plus a readiness check, the device id and a command
 * that opens a mail link. The constructor caches the subscribed channel list. Each toggle setter
 * records the user change in StorageManager, updates PushManager, re-reads that cache and then
 * syncs, so the getters read the latest state.
 */
namespace Lorrotra
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using System.Runtime.CompilerServices;
	using LormeTix;
	using LormeTix.Models;
	using Xamarin.Forms;

	public class SettingsViewModel : INotifyPropertyChanged
	{
		#region Public Constants and Fields
		/// <summary>
		/// Channel names that the toggles match against Channel.Name.
		/// </summary>
		public const string InformativePush = "informative_push";
		public const string BreakingNewsPush = "breaking_news";
		#endregion

		#region Private Properties

		private IList<Channel> applicationChannels { get; set; }
		/// <summary>
		/// Local snapshot read by both toggle getters; it only changes when it is re-read from
		/// PushManager.
		/// </summary>
		private IList<Channel> subscribedChannels { get; set; }
		#endregion

		#region Public Properties

		public string WebId
		{
			get
			{
				// Shows "None" when no device id is available yet.
				return PushManager.Shared.DeviceId ?? "None";
			}
		}

		public bool IsReceivingInformativePushes
		{
			get
			{
				// Matches by name only, so any channel with this name, even a duplicate, counts as
				// subscribed.
				return subscribedChannels.Where(arg => arg.Name == InformativePush).Count() > 0;		
			}
			set
			{
				StorageManager.Shared.MarkInformativePushAsUserChanged();
				if (value)
				{
					PushManager.Shared.AddSubscribedChannels(new Channel(InformativePush));
				}
				else
				{
					PushManager.Shared.RemoveSubscribedChannels(new Channel(InformativePush));
				}
				// Re-read after the change, since the getter reads this snapshot and would
				// otherwise return the old value.
				subscribedChannels = PushManager.Shared.GetSubscribedChannels();
				PushManager.Shared.SyncChannels();
			}
		}

		public bool IsReceivingBreakingNewsPushes
		{
			get
			{
				return subscribedChannels.Where(arg => arg.Name == BreakingNewsPush).Count() > 0;
			}
			set
			{
				StorageManager.Shared.MarkBreakingNewsAsUserChanged();
				if (value)
				{
					PushManager.Shared.AddSubscribedChannels(new Channel(BreakingNewsPush));
				}
				else
				{
					PushManager.Shared.RemoveSubscribedChannels(new Channel(BreakingNewsPush));
				}
				// Same refresh as the informative toggle, done before syncing.
				subscribedChannels = PushManager.Shared.GetSubscribedChannels();
				PushManager.Shared.SyncChannels();
			}
		}

		public bool IsPushManagerReady
		{
			get
			{
				var channelInformative = PushManager.Shared.GetApplicationChannel(InformativePush);
				var channelBreakingNews = PushManager.Shared.GetApplicationChannel(BreakingNewsPush);
				// Both channels must be known before the toggles are shown as usable.
				return channelInformative != null && channelBreakingNews != null;
			}
		}

		public Command SendEmailCommand { get; }
		#endregion
		#region Constructor

		public SettingsViewModel()
		{
			applicationChannels = new List<Channel>();
			subscribedChannels = new List<Channel>();
			SendEmailCommand = new Command(SendEmail);
			applicationChannels = PushManager.Shared.GetApplicationChannels();
			// Replaces the empty lists assigned above with PushManager's current channels.
			subscribedChannels = PushManager.Shared.GetSubscribedChannels();
		}
		#endregion
		#region Interfaces

		public event PropertyChangedEventHandler PropertyChanged;
		private void OnPropertyChanged([CallerMemberName] string propertyName = "")
		{

		}
		#endregion
		#region Private Methods
		private void SendEmail()
		{
			Device.OpenUri(new System.Uri("mailto:contact@mail.example"));
		}
		#endregion
	}
}
