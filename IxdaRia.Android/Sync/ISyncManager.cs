using System;
using Android.Runtime;
using Java.Interop;
using IxdaRia.Android.Models;

namespace IxdaRia.Android.Sync
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ixdaria.sync']/interface[@name='SyncManager']"
	[global::Android.Runtime.Register("com/ixdaria/sync/SyncManager", "", "IxdaRia.Android.Sync.ISyncManagerInvoker")]
	public partial interface ISyncManager : global::Android.Runtime.IJavaObject, global::System.IDisposable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdaria.sync']/interface[@name='SyncManager']/method[@name='cancelAll' and count(parameter)=0]"
		[Register("cancelAll", "()V", "GetCancelAllHandler:IxdaRia.Android.Sync.ISyncManagerInvoker, IxdaRia.Android.Binding")]
		void CancelAll ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdaria.sync']/interface[@name='SyncManager']/method[@name='fetchApplicationChannels' and count(parameter)=0]"
		[Register("fetchApplicationChannels", "()V", "GetFetchApplicationChannelsHandler:IxdaRia.Android.Sync.ISyncManagerInvoker, IxdaRia.Android.Binding")]
		void FetchApplicationChannels ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdaria.sync']/interface[@name='SyncManager']/method[@name='syncAll' and count(parameter)=0]"
		[Register("syncAll", "()V", "GetSyncAllHandler:IxdaRia.Android.Sync.ISyncManagerInvoker, IxdaRia.Android.Binding")]
		void SyncAll ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdaria.sync']/interface[@name='SyncManager']/method[@name='syncDeviceInfo' and count(parameter)=0]"
		[Register("syncDeviceInfo", "()V", "GetSyncDeviceInfoHandler:IxdaRia.Android.Sync.ISyncManagerInvoker, IxdaRia.Android.Binding")]
		void SyncDeviceInfo ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdaria.sync']/interface[@name='SyncManager']/method[@name='syncGcmToken' and count(parameter)=0]"
		[Register("syncGcmToken", "()V", "GetSyncGcmTokenHandler:IxdaRia.Android.Sync.ISyncManagerInvoker, IxdaRia.Android.Binding")]
		void SyncGcmToken ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdaria.sync']/interface[@name='SyncManager']/method[@name='syncPushNotificationReports' and count(parameter)=0]"
		[Register("syncPushNotificationReports", "()V", "GetSyncPushNotificationReportsHandler:IxdaRia.Android.Sync.ISyncManagerInvoker, IxdaRia.Android.Binding")]
		void SyncPushNotificationReports ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdaria.sync']/interface[@name='SyncManager']/method[@name='syncSubscribedChannels' and count(parameter)=0]"
		[Register("syncSubscribedChannels", "()V", "GetSyncSubscribedChannelsHandler:IxdaRia.Android.Sync.ISyncManagerInvoker, IxdaRia.Android.Binding")]
		void SyncSubscribedChannels ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdaria.sync']/interface[@name='SyncManager']/method[@name='syncTags' and count(parameter)=0]"
		[Register("syncTags", "()V", "GetSyncTagsHandler:IxdaRia.Android.Sync.ISyncManagerInvoker, IxdaRia.Android.Binding")]
		void SyncTags ();

	}
}
