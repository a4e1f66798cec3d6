/*
 * Routes push notifications that PushNotifier sends through MessagingCenter into alerts and modal
 * pages, and passes channel subscription calls on to the IxdaRia SDK. Setting IsInForeground swaps
 * the whole set of subscriptions: foreground handlers ask the user before opening anything, while
 * background handlers open content directly. Both sets read the link from CustomData. On iOS
 * CustomData is taken as a plain absolute URL, and on Android as JSON with a link field. The link
 * is opened by OpenArticlePage or OpenInNewWebViewPage, each of which pushes a modal navigation
 * page with a close toolbar item. A push stored in PendingPush is replayed later by
 * HandlePendingPush.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using LormeTix;
using LormeTix.Models;
using Xamarin.Forms;

namespace Lorrotra
{
	public class PushManager
	{
		/// <summary>
		/// HandlePendingPush reads this and clears it before processing, so each stored push is
		/// handled at most once.
		/// </summary>
		public PushNotification PendingPush { get; set; }

		bool isInForeground;
		public bool IsInForeground
		{
			get
			{
				return isInForeground;
			}
			// Always unsubscribes everything first, so only one set of handlers, active or
			// passive, is registered at a time. This runs even when the value is unchanged, which
			// simply re-registers the same set.
			set
			{
				if (value)
				{
					RemoveMessagingCenterListeners();
					AddActiveMessagingCenterListeners();
				}
				else
				{
					RemoveMessagingCenterListeners();
					AddPassiveMessagingCenterListeners();
				}
				isInForeground = value;
			}
		}
		public string DeviceId {  get { return IxdaRia.DeviceKey; } }

		static PushManager shared;
		public static PushManager Shared
		{
			get
			{
				if (shared == null)
					shared = new PushManager();

				return shared;
			}
		}

		/// <summary>
		/// Starts in foreground mode, so the active listeners are registered as soon as the
		/// singleton is created.
		/// </summary>
		PushManager()
		{
			IsInForeground = true;
		}

		/// <summary>
		/// Foreground handlers: each shows an alert first and opens content only when the user
		/// confirms.
		/// </summary>
		void AddActiveMessagingCenterListeners()
		{
			MessagingCenter.Subscribe<PushNotifier, PushNotification>(this, "PushNotificationReceived", async (sender, push) =>
			{
				// With no custom data there is nothing to open, so a single-button alert is shown
				// and the handler stops there.
				if (string.IsNullOrEmpty(push.CustomData))
				{
					await Xamarin.Forms.Application.Current.MainPage.DisplayAlert(push.Title, push.Message, "ΟΚ");
					return;
				}
				// DisplayAlert with accept and cancel buttons returns true only when the accept
				// button is tapped.
				if (await Xamarin.Forms.Application.Current.MainPage.DisplayAlert(push.Title, push.Message, "Εμφάνιση", "Ακύρωση"))
				{
					// Runs the action for the current platform. iOS treats CustomData as the URL
					// itself, while Android treats it as a JSON object.
					Device.OnPlatform(
						iOS: () =>
						{
							switch (push.CustomData)
							{
								case "":
									break;

								default:
									// If the customData is not equal to one of our special cases, we assume it is a link.
									if (Uri.TryCreate(push.CustomData, UriKind.Absolute, out Uri uri))
										OpenArticlePage(uri);
									break;
							}
						},
						Android: () =>
						{
							switch (push.CustomData)
							{
								case "":
									break;

								default:
									// If the customData is not equal to one of our special cases, we assume it is a link.
									try
									{
										// A link that is not an absolute address opens nothing.
										JObject jsonObj = JObject.Parse(push.CustomData);
										string link = (string)jsonObj["link"];
										if (Uri.TryCreate(link, UriKind.Absolute, out Uri uri))
											OpenArticlePage(uri);
									}catch (JsonReaderException e)
									{
										// should not happen nothing to inform on this
									}
									break;
							}
						}
					);
				}
			});

			// Only the first tuple item is shown; the second item is not read here.
			MessagingCenter.Subscribe<PushNotifier, Tuple<string, string>>(this, "DeepLinkPushNotificationReceived", async (sender, tuple) =>
			{
				await Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Deep Link Push", tuple.Item1, "ΟΚ");
			});

			// Rich pushes carry a title, a text and a URL. When the URL is null, no alert is shown
			// at all.
			MessagingCenter.Subscribe<PushNotifier, Tuple<string, string, string>>(this, "RichPushNotificationReceived", async (sender, tuple) =>
			{
				string title = tuple.Item1;
				string text = tuple.Item2;
				string url = tuple.Item3;
				if (url != null)
				{
					bool res = await Xamarin.Forms.Application.Current.MainPage.DisplayAlert(title, text, "Εμφάνιση", "Ακύρωση");
					if (res)
					{
						// The Uri constructor throws on a malformed string, unlike the TryCreate
						// checks used for custom data.
						OpenInNewWebViewPage(new Uri(url), title);
					}
				}
			});
		}

		/// <summary>
		/// Background handlers open content straight away with no alert, and deep-link pushes get
		/// no subscription in this mode.
		/// </summary>
		void AddPassiveMessagingCenterListeners()
		{
			MessagingCenter.Subscribe<PushNotifier, PushNotification>(this, "PushNotificationReceived", async (sender, push) =>
			{
				if (!string.IsNullOrEmpty(push.CustomData))
				{
					Device.OnPlatform(
						iOS: () =>
						{
							switch (push.CustomData)
							{
								case "":
									break;

								default:
									// If the customData is not equal to one of our special cases, we assume it is an URL.
									if (Uri.TryCreate(push.CustomData, UriKind.Absolute, out Uri uri))
										OpenArticlePage(uri);
									break;
							}
						},
						Android: () =>
						{
							switch (push.CustomData)
							{
								case "":
									break;

								default:
									// If the customData is not equal to one of our special cases, we assume it is a link.
									try
									{
										JObject jsonObj = JObject.Parse(push.CustomData);
										string link = (string)jsonObj["link"];
										if (Uri.TryCreate(link, UriKind.Absolute, out Uri uri))
											OpenArticlePage(uri);
									}
									catch (JsonReaderException e)
									{
										// should not happen nothing to inform on this
									}
									break;
							}
						}
					);
				}
			});

			// Not async, since nothing here is awaited; the modal push inside OpenInNewWebViewPage
			// is not awaited either.
			MessagingCenter.Subscribe<PushNotifier, Tuple<string, string, string>>(this, "RichPushNotificationReceived", (sender, tuple) =>
			{
				string title = tuple.Item1;
				string text = tuple.Item2;
				string url = tuple.Item3;
				if (url != null)
				{
					OpenInNewWebViewPage(new Uri(url), title);
				}
			});
		}

		/// <summary>
		/// Unsubscribing with no matching subscription removes nothing, so this can run before any
		/// listener exists, as the first IsInForeground assignment does.
		/// </summary>
		void RemoveMessagingCenterListeners()
		{
			MessagingCenter.Unsubscribe<PushNotifier, PushNotification>(this, "PushNotificationReceived");
			MessagingCenter.Unsubscribe<PushNotifier, Tuple<string, string>>(this, "DeepLinkPushNotificationReceived");
			MessagingCenter.Unsubscribe<PushNotifier, Tuple<string, string, string>>(this, "RichPushNotificationReceived");
		}

		public void SyncChannels()
		{
			IxdaRia.SyncManager.SyncSubscribedChannels();
		}

		public IList<Channel> GetApplicationChannels()
		{
			return IxdaRia.ChannelManager.GetApplicationChannels();
		}

		/// <summary>
		/// Linear search by exact, case-sensitive name. Returns the first match, or null when there
		/// is none.
		/// </summary>
		public Channel GetApplicationChannel(string channelName)
		{
			foreach (var channel in IxdaRia.ChannelManager.GetApplicationChannels())
			{
				if (channel.Name == channelName)
					return channel;
			}

			return null;
		}

		public IList<Channel> GetSubscribedChannels()
		{
			return IxdaRia.ChannelManager.GetSubscribedChannels();
		}

		/// <summary>
		/// A null array returns false without calling IxdaRia. A call with no arguments passes an
		/// empty array rather than null, so that call still reaches IxdaRia.
		/// </summary>
		public bool AddSubscribedChannels(params Channel[] channels)
		{
			if (channels == null)
				return false;
			return IxdaRia.ChannelManager.AddSubscribedChannels(channels);
		}

		public bool RemoveSubscribedChannels(params Channel[] channels)
		{
			if (channels == null)
				return false;
			return IxdaRia.ChannelManager.RemoveSubscribedChannels(channels);
		}

		public bool IsSubscribedToChannel(Channel channel)
		{
			if (channel == null)
				return false;
			return IxdaRia.ChannelManager.IsSubscribedToChannel(channel);
		}

		/// <summary>
		/// Always false off Android, even when PendingPush is set.
		/// </summary>
		public bool HasPendingPush()
		{
			return Device.RuntimePlatform.Equals(Device.Android) && PendingPush != null;
		}

		/// <summary>
		/// Clearing PendingPush first means a second call does nothing, even if this one throws.
		/// </summary>
		public void HandlePendingPush()
		{
			PushNotification push = PendingPush;
			PendingPush = null;

			// Rich pushes return early, so their CustomData is never read.
			if (push is RichPushNotification)
			{
				RichPushNotification richPush = (RichPushNotification)push;
				// As when the push arrived, one with no URL opens nothing.
				if (richPush.Url != null)
					OpenInNewWebViewPage(new Uri(richPush.Url), richPush.Title);
				return;
			}

			// Unlike the live handlers, a pending push's CustomData is always parsed as JSON,
			// which is the Android shape; this matches HasPendingPush being Android-only.
			if ( push != null && !string.IsNullOrEmpty(push.CustomData))
			{
				switch (push.CustomData)
				{
					case "":
						break;

					default:
						// If the customData is not equal to one of our special cases, we assume it is a link.
						try
						{
							JObject jsonObj = JObject.Parse(push.CustomData);
							string link = (string)jsonObj["link"];
							if (Uri.TryCreate(link, UriKind.Absolute, out Uri uri))
								OpenArticlePage(uri);
						}
						catch (JsonReaderException e)
						{
							// should not happen nothing to inform on this
						}
						break;
				}
			}
		}

		#region Open Article Pages
		/// <summary>
		/// Because this is async void, callers cannot await it, and they never see its exceptions.
		/// </summary>
		public async void OpenArticlePage(Uri articleUri)
		{
			// Converts the article address into its Atom feed address before fetching.
			Uri feedUri = NetworkManager.Shared.ConvertToAtomFeedUri(articleUri);

			FeedEntry newArticleFeedEntry = null;
			// On failure an alert is shown, but the page is still built and pushed, with a null
			// BindingContext.
			try
			{
				newArticleFeedEntry = await ArticleManager.Shared.GetArticle<FeedEntry>(feedUri, new CommonFeedParser());
			}
			catch (Exception ex)
			{
				await Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Πρόβλημα σύνδεσης", "Η φόρτωση του άρθρου απέτυχε.", "ΟΚ");
			}

			var articlePage = new ArticlePage()
			{
				BindingContext = newArticleFeedEntry
			};

			// These setup steps run before the page is pushed; SetupLoaderAsync is started without
			// being awaited.
			articlePage.InitializeElementsIfNeeded();
			articlePage.SetupArticleWebView(false);
			articlePage.SetupLoaderAsync();

			// The close item pops the top modal page, which is the navigation page pushed below.
			articlePage.ToolbarItems.Add(new ToolbarItem
			{
				Text = "CloseMainMenu",
				Icon = "close.png",
				Command = new Command((obj)=>
				{
					Application.Current.MainPage.Navigation.PopModalAsync();
				})
			});

			// Wrapping the page in a navigation page gives its toolbar items a bar to appear in.
			var navPage = new CustomNavigationPage(articlePage);
			await Application.Current.MainPage.Navigation.PushModalAsync(navPage);
		}

		/// <summary>
		/// Unlike OpenArticlePage, the close item goes on the navigation page rather than the
		/// content page, and the modal push is not awaited.
		/// </summary>
		public void OpenInNewWebViewPage(Uri richUrl, string title)
		{
			var webViewPage = new WebViewPage(richUrl.AbsoluteUri, null)
			{
				Title = title,
				HasBottomToolbar = false
			};

			var navPage = new CustomNavigationPage(webViewPage);

			ToolbarItem closeMenuToolbarItem = new ToolbarItem
			{
				Text = "CloseMainMenu",
				Icon = "close.png",
				Command = new Command((obj) =>
				{
					Application.Current.MainPage.Navigation.PopModalAsync();
				})
			};

			navPage.ToolbarItems.Add(closeMenuToolbarItem);

			Application.Current.MainPage.Navigation.PushModalAsync(navPage);
		}
		#endregion
	}
}
