using System;
using Android.Runtime;
using Java.Interop;
using IxdaRia.Android.Models;

namespace IxdaRia.Android.Push
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ixdaria.push']/interface[@name='PushNotificationManager.PushNotificationListener']"
	[global::Android.Runtime.Register ("com/ixdaria/push/PushNotificationManager$PushNotificationListener", "", "IxdaRia.Android.Push.IPushNotificationManagerPushNotificationListenerInvoker")]
	public interface IPushNotificationManagerPushNotificationListener : global::Android.Runtime.IJavaObject, global::System.IDisposable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdaria.push']/interface[@name='PushNotificationManager.PushNotificationListener']/method[@name='onPushReceived' and count(parameter)=1 and parameter[1][@type='com.ixdaria.models.PushNotification']]"
		[Register("onPushReceived", "(Lcom/ixdaria/models/PushNotification;)V", "GetOnPushReceived_Lcom_ixdaria_models_PushNotification_Handler:IxdaRia.Android.Push.IPushNotificationManagerPushNotificationListenerInvoker, IxdaRia.Android.Binding")]
		void OnPushReceived (global::IxdaRia.Android.Models.IPushNotification p0);

	}
}
