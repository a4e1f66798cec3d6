using System;
using Android.Runtime;
using Java.Interop;
using IxdaRia.Android.Models;

namespace IxdaRia.Android.Push
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ixdaria.push']/interface[@name='PushNotificationManager']"
	[global::Android.Runtime.Register("com/ixdaria/push/PushNotificationManager", "", "IxdaRia.Android.Push.IPushNotificationManagerInvoker")]
	public interface IPushNotificationManager : global::Android.Runtime.IJavaObject, global::System.IDisposable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdaria.push']/interface[@name='PushNotificationManager']/method[@name='addPushNotificationListener' and count(parameter)=1 and parameter[1][@type='com.ixdaria.push.PushNotificationManager.PushNotificationListener']]"
		[Register("addPushNotificationListener", "(Lcom/ixdaria/push/PushNotificationManager$PushNotificationListener;)V", "GetAddPushNotificationListener_Lcom_ixdaria_push_PushNotificationManager_PushNotificationListener_Handler:IxdaRia.Android.Push.IPushNotificationManagerInvoker, IxdaRia.Android.Binding")]
		void AddPushNotificationListener (global::IxdaRia.Android.Push.IPushNotificationManagerPushNotificationListener p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdaria.push']/interface[@name='PushNotificationManager']/method[@name='disablePushNotifications' and count(parameter)=0]"
		[Register("disablePushNotifications", "()V", "GetDisablePushNotificationsHandler:IxdaRia.Android.Push.IPushNotificationManagerInvoker, IxdaRia.Android.Binding")]
		void DisablePushNotifications ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdaria.push']/interface[@name='PushNotificationManager']/method[@name='disablePushNotifications' and count(parameter)=1 and parameter[1][@type='com.ixdaria.Callback']]"
		[Register("disablePushNotifications", "(Lcom/ixdaria/Callback;)V", "GetDisablePushNotifications_Lcom_ixdaria_Callback_Handler:IxdaRia.Android.Push.IPushNotificationManagerInvoker, IxdaRia.Android.Binding")]
		void DisablePushNotifications (global::IxdaRia.Android.ICallback p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdaria.push']/interface[@name='PushNotificationManager']/method[@name='enablePushNotificationsWithProjectId' and count(parameter)=0]"
		[Register("enablePushNotificationsWithProjectId", "()V", "GetEnablePushNotificationsWithProjectIdHandler:IxdaRia.Android.Push.IPushNotificationManagerInvoker, IxdaRia.Android.Binding")]
		void EnablePushNotificationsWithProjectId ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdaria.push']/interface[@name='PushNotificationManager']/method[@name='enablePushNotificationsWithProjectId' and count(parameter)=1 and parameter[1][@type='com.ixdaria.Callback']]"
		[Register("enablePushNotificationsWithProjectId", "(Lcom/ixdaria/Callback;)V", "GetEnablePushNotificationsWithProjectId_Lcom_ixdaria_Callback_Handler:IxdaRia.Android.Push.IPushNotificationManagerInvoker, IxdaRia.Android.Binding")]
		void EnablePushNotificationsWithProjectId (global::IxdaRia.Android.ICallback p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdaria.push']/interface[@name='PushNotificationManager']/method[@name='enablePushNotificationsWithProjectId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register("enablePushNotificationsWithProjectId", "(Ljava/lang/String;)V", "GetEnablePushNotificationsWithProjectId_Ljava_lang_String_Handler:IxdaRia.Android.Push.IPushNotificationManagerInvoker, IxdaRia.Android.Binding")]
		void EnablePushNotificationsWithProjectId (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdaria.push']/interface[@name='PushNotificationManager']/method[@name='enablePushNotificationsWithProjectId' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.ixdaria.Callback']]"
		[Register("enablePushNotificationsWithProjectId", "(Ljava/lang/String;Lcom/ixdaria/Callback;)V", "GetEnablePushNotificationsWithProjectId_Ljava_lang_String_Lcom_ixdaria_Callback_Handler:IxdaRia.Android.Push.IPushNotificationManagerInvoker, IxdaRia.Android.Binding")]
		void EnablePushNotificationsWithProjectId (string p0, global::IxdaRia.Android.ICallback p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdaria.push']/interface[@name='PushNotificationManager']/method[@name='getPushNotificationById' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register("getPushNotificationById", "(J)Lcom/ixdaria/models/PushNotification;", "GetGetPushNotificationById_JHandler:IxdaRia.Android.Push.IPushNotificationManagerInvoker, IxdaRia.Android.Binding")]
		global::IxdaRia.Android.Models.IPushNotification GetPushNotificationById (long p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdaria.push']/interface[@name='PushNotificationManager']/method[@name='getPushNotificationsByRange' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='com.ixdaria.ResultCallback']]"
		[Register("getPushNotificationsByRange", "(IILcom/ixdaria/ResultCallback;)V", "GetGetPushNotificationsByRange_IILcom_ixdaria_ResultCallback_Handler:IxdaRia.Android.Push.IPushNotificationManagerInvoker, IxdaRia.Android.Binding")]
		void GetPushNotificationsByRange (int p0, int p1, global::IxdaRia.Android.IResultCallback p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdaria.push']/interface[@name='PushNotificationManager']/method[@name='getRawPushNotificationContent' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register("getRawPushNotificationContent", "(J)Ljava/lang/String;", "GetGetRawPushNotificationContent_JHandler:IxdaRia.Android.Push.IPushNotificationManagerInvoker, IxdaRia.Android.Binding")]
		string GetRawPushNotificationContent (long p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdaria.push']/interface[@name='PushNotificationManager']/method[@name='getRawPushNotificationPayload' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register("getRawPushNotificationPayload", "(J)Lcom/ixdaria/models/PushNotificationPayload;", "GetGetRawPushNotificationPayload_JHandler:IxdaRia.Android.Push.IPushNotificationManagerInvoker, IxdaRia.Android.Binding")]
		global::IxdaRia.Android.Models.PushNotificationPayload GetRawPushNotificationPayload (long p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdaria.push']/interface[@name='PushNotificationManager']/method[@name='hasIconResource' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register("hasIconResource", "(Ljava/lang/String;)Z", "GetHasIconResource_Ljava_lang_String_Handler:IxdaRia.Android.Push.IPushNotificationManagerInvoker, IxdaRia.Android.Binding")]
		bool HasIconResource (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdaria.push']/interface[@name='PushNotificationManager']/method[@name='hasSoundResource' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register("hasSoundResource", "(Ljava/lang/String;)Z", "GetHasSoundResource_Ljava_lang_String_Handler:IxdaRia.Android.Push.IPushNotificationManagerInvoker, IxdaRia.Android.Binding")]
		bool HasSoundResource (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdaria.push']/interface[@name='PushNotificationManager']/method[@name='markAsOpened' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register("markAsOpened", "(J)V", "GetMarkAsOpened_JHandler:IxdaRia.Android.Push.IPushNotificationManagerInvoker, IxdaRia.Android.Binding")]
		void MarkAsOpened (long p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdaria.push']/interface[@name='PushNotificationManager']/method[@name='registerIconResource' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register("registerIconResource", "(Ljava/lang/String;I)V", "GetRegisterIconResource_Ljava_lang_String_IHandler:IxdaRia.Android.Push.IPushNotificationManagerInvoker, IxdaRia.Android.Binding")]
		void RegisterIconResource (string p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdaria.push']/interface[@name='PushNotificationManager']/method[@name='registerSoundResource' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register("registerSoundResource", "(Ljava/lang/String;I)V", "GetRegisterSoundResource_Ljava_lang_String_IHandler:IxdaRia.Android.Push.IPushNotificationManagerInvoker, IxdaRia.Android.Binding")]
		void RegisterSoundResource (string p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdaria.push']/interface[@name='PushNotificationManager']/method[@name='removeAllPushNotifications' and count(parameter)=0]"
		[Register("removeAllPushNotifications", "()V", "GetRemoveAllPushNotificationsHandler:IxdaRia.Android.Push.IPushNotificationManagerInvoker, IxdaRia.Android.Binding")]
		void RemoveAllPushNotifications ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdaria.push']/interface[@name='PushNotificationManager']/method[@name='removePushNotification' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register("removePushNotification", "(J)V", "GetRemovePushNotification_JHandler:IxdaRia.Android.Push.IPushNotificationManagerInvoker, IxdaRia.Android.Binding")]
		void RemovePushNotification (long p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdaria.push']/interface[@name='PushNotificationManager']/method[@name='removePushNotificationListener' and count(parameter)=1 and parameter[1][@type='com.ixdaria.push.PushNotificationManager.PushNotificationListener']]"
		[Register("removePushNotificationListener", "(Lcom/ixdaria/push/PushNotificationManager$PushNotificationListener;)V", "GetRemovePushNotificationListener_Lcom_ixdaria_push_PushNotificationManager_PushNotificationListener_Handler:IxdaRia.Android.Push.IPushNotificationManagerInvoker, IxdaRia.Android.Binding")]
		void RemovePushNotificationListener (global::IxdaRia.Android.Push.IPushNotificationManagerPushNotificationListener p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdaria.push']/interface[@name='PushNotificationManager']/method[@name='unregisterAllIconResources' and count(parameter)=0]"
		[Register("unregisterAllIconResources", "()V", "GetUnregisterAllIconResourcesHandler:IxdaRia.Android.Push.IPushNotificationManagerInvoker, IxdaRia.Android.Binding")]
		void UnregisterAllIconResources ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdaria.push']/interface[@name='PushNotificationManager']/method[@name='unregisterAllSoundResources' and count(parameter)=0]"
		[Register("unregisterAllSoundResources", "()V", "GetUnregisterAllSoundResourcesHandler:IxdaRia.Android.Push.IPushNotificationManagerInvoker, IxdaRia.Android.Binding")]
		void UnregisterAllSoundResources ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdaria.push']/interface[@name='PushNotificationManager']/method[@name='unregisterIconResource' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register("unregisterIconResource", "(Ljava/lang/String;)V", "GetUnregisterIconResource_Ljava_lang_String_Handler:IxdaRia.Android.Push.IPushNotificationManagerInvoker, IxdaRia.Android.Binding")]
		void UnregisterIconResource (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdaria.push']/interface[@name='PushNotificationManager']/method[@name='unregisterSoundResource' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register("unregisterSoundResource", "(Ljava/lang/String;)V", "GetUnregisterSoundResource_Ljava_lang_String_Handler:IxdaRia.Android.Push.IPushNotificationManagerInvoker, IxdaRia.Android.Binding")]
		void UnregisterSoundResource (string p0);

		/// <summary>
		/// Read-only: the interface registers only a getter, "getGcmToken", with JNI signature
		/// "()Ljava/lang/String;". The Java side holds the token, and this binding has no setter.
		/// Adding a setter here needs a matching Java method, or the JNI lookup fails at run time.
		/// </summary>
		string GcmToken {
			[Register ("getGcmToken", "()Ljava/lang/String;", "GetGetGcmTokenHandler:IxdaRia.Android.Push.IPushNotificationManagerInvoker, IxdaRia.Android.Binding")]
			get;
		}

		/// <summary>
		/// Only "isPushNotificationsEnabled" is bound, with return signature "Z", so this is a Java
		/// boolean mapped to a C# bool. To change the state, call
		/// EnablePushNotificationsWithProjectId or DisablePushNotifications, not a setter.
		/// </summary>
		bool IsPushNotificationsEnabled {
			[Register ("isPushNotificationsEnabled", "()Z", "GetIsPushNotificationsEnabledHandler:IxdaRia.Android.Push.IPushNotificationManagerInvoker, IxdaRia.Android.Binding")]
			get;
		}

		/// <summary>
		/// This is the only property here with both a getter and a setter. Each accessor carries
		/// its own Register attribute: "getStatusBarIcon" returns "I" and "setStatusBarIcon" takes
		/// "I". Both bind to a Java int, so the value must fit in 32 bits. Renaming one accessor
		/// without the other breaks only that half of the binding.
		/// </summary>
		int StatusBarIcon {
			[Register ("getStatusBarIcon", "()I", "GetGetStatusBarIconHandler:IxdaRia.Android.Push.IPushNotificationManagerInvoker, IxdaRia.Android.Binding")]
			get;
			// The setter's handler name "GetSetStatusBarIcon_IHandler" encodes the int parameter.
			// It must match a method on the invoker type named in the Register attribute, or the
			// managed override cannot be connected to Java.
			[Register ("setStatusBarIcon", "(I)V", "GetSetStatusBarIcon_IHandler:IxdaRia.Android.Push.IPushNotificationManagerInvoker, IxdaRia.Android.Binding")]
			set;
		}

		/// <summary>
		/// Read-only int count bound to "getUnopenedCount" with signature "()I". MarkAsOpened,
		/// RemovePushNotification and RemoveAllPushNotifications are the members here that act on
		/// opened and stored notifications. This interface does not show how the Java side computes
		/// the count.
		/// </summary>
		int UnopenedCount {
			[Register ("getUnopenedCount", "()I", "GetGetUnopenedCountHandler:IxdaRia.Android.Push.IPushNotificationManagerInvoker, IxdaRia.Android.Binding")]
			get;
		}

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ixdaria.push']/interface[@name='PushNotificationManager.PushNotificationListener']"
	[global::Android.Runtime.Register ("com/ixdaria/push/PushNotificationManager$PushNotificationListener", "", "IxdaRia.Android.Push.IPushNotificationManagerPushNotificationListenerInvoker")]
	public interface IPushNotificationManagerPushNotificationListener : global::Android.Runtime.IJavaObject, global::System.IDisposable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdaria.push']/interface[@name='PushNotificationManager.PushNotificationListener']/method[@name='onPushReceived' and count(parameter)=1 and parameter[1][@type='com.ixdaria.models.PushNotification']]"
		[Register("onPushReceived", "(Lcom/ixdaria/models/PushNotification;)V", "GetOnPushReceived_Lcom_ixdaria_models_PushNotification_Handler:IxdaRia.Android.Push.IPushNotificationManagerPushNotificationListenerInvoker, IxdaRia.Android.Binding")]
		void OnPushReceived (global::IxdaRia.Android.Models.IPushNotification p0);

	}
}
