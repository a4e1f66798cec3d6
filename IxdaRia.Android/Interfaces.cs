/*
 * Declares managed interfaces that bind Java interfaces from the com/ixdaria packages: two
 * callback shapes, channel and tag managers, a location manager with its listener, and model types
 * for channels, tags and push notifications. Each Register attribute pairs a Java member name and
 * JNI signature with a connector string, and the Android runtime uses these to route calls between
 * managed and Java code. Most manager operations come as a blocking form returning a JNI boolean
 * (Z) and a void form (V) that takes an ICallback or IResultCallback. Collections cross the
 * boundary either as Java arrays, seen here as params arrays, or as java/util/List, seen here as
 * IList.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;



namespace IxdaRia.Android {

	/// <summary>
	/// The third Register argument names the invoker type that wraps a Java object implementing
	/// com/ixdaria/Callback. If that type name changes without this string, Java objects handed to
	/// managed code cannot be wrapped.
	/// </summary>
	[global::Android.Runtime.Register ("com/ixdaria/Callback", "", "IxdaRia.Android.ICallbackInvoker")]
	public interface ICallback : global::Android.Runtime.IJavaObject, IDisposable {

		/// <summary>
		/// The JNI signature "(Lcom/ixdaria/exceptions/IxdaRiaError;)V" must match the Java method
		/// exactly, parameter type included. Editing the managed parameter type without this string
		/// breaks the method lookup at run time.
		/// </summary>
		[global::Android.Runtime.Register ("onFailure", "(Lcom/ixdaria/exceptions/IxdaRiaError;)V", "GetOnFailure_Lcom_ixdaria_exceptions_IxdaRiaError_Handler:IxdaRia.Android.ICallbackInvoker, IxdaRia.Android.Binding")]
		void OnFailure (global::IxdaRia.Android.Exceptions.IxdaRiaError p0);

		/// <summary>
		/// The signature "()V" takes nothing and returns nothing. The success path here carries no
		/// data, unlike IResultCallback.OnSuccess, which receives an object.
		/// </summary>
		[global::Android.Runtime.Register ("onSuccess", "()V", "GetOnSuccessHandler:IxdaRia.Android.ICallbackInvoker, IxdaRia.Android.Binding")]
		void OnSuccess ();
	}

	/// <summary>
	/// Each member pairs a Java name and JNI signature with a handler named "Method:Type,
	/// Assembly". The assembly part, IxdaRia.Android.Binding, must match the built assembly name, or
	/// the handler cannot be resolved.
	/// </summary>
	[global::Android.Runtime.Register ("com/ixdaria/ChannelManager", "", "IxdaRia.Android.IChannelManagerInvoker")]
	public interface IChannelManager : global::Android.Runtime.IJavaObject, IDisposable {

		/// <summary>
		/// The JNI signature "()Ljava/util/List;" names only a raw List. The element type IChannel
		/// exists only on the managed side, so each element the Java side returns must be a
		/// com/ixdaria/models/Channel for the wrapping to make sense.
		/// </summary>
		IList<global::IxdaRia.Android.Models.IChannel> ApplicationChannels {
			// Java has only the method getApplicationChannels, so the Register attribute sits on
			// the get accessor rather than on the property.
			[global::Android.Runtime.Register ("getApplicationChannels", "()Ljava/util/List;", "GetGetApplicationChannelsHandler:IxdaRia.Android.IChannelManagerInvoker, IxdaRia.Android.Binding")]
			get;
		}

		/// <summary>
		/// The same Java name getSubscribedChannels is bound again by the
		/// GetSubscribedChannels(IResultCallback) method further down. The two differ only by JNI
		/// signature, and a property and a method keep the C# names apart.
		/// </summary>
		IList<global::IxdaRia.Android.Models.IChannel> SubscribedChannels {
			[global::Android.Runtime.Register ("getSubscribedChannels", "()Ljava/util/List;", "GetGetSubscribedChannelsHandler:IxdaRia.Android.IChannelManagerInvoker, IxdaRia.Android.Binding")]
			get;
		}

		/// <summary>
		/// The callback comes first and the names last, because a C# params array must be the final
		/// parameter. A call such as AddSubscribedChannels(cb, "a", "b") reaches Java as a
		/// two-element String array. With no names, an empty array is passed.
		/// </summary>
		[global::Android.Runtime.Register ("addSubscribedChannels", "(Lcom/ixdaria/Callback;[Ljava/lang/String;)V", "GetAddSubscribedChannels_Lcom_ixdaria_Callback_arrayLjava_lang_String_Handler:IxdaRia.Android.IChannelManagerInvoker, IxdaRia.Android.Binding")]
		void AddSubscribedChannels (ICallback p0, params string[] p1);

		/// <summary>
		/// This overload shares the Java name addSubscribedChannels with the array form. Only the
		/// parameter type, java/util/List against [Ljava/lang/String;, tells the Java overloads
		/// apart.
		/// </summary>
		[global::Android.Runtime.Register ("addSubscribedChannels", "(Lcom/ixdaria/Callback;Ljava/util/List;)V", "GetAddSubscribedChannels_Lcom_ixdaria_Callback_Ljava_util_List_Handler:IxdaRia.Android.IChannelManagerInvoker, IxdaRia.Android.Binding")]
		void AddSubscribedChannels (ICallback p0, IList<string> p1);

		/// <summary>
		/// This form takes no callback and reports its outcome directly as the JNI boolean "Z".
		/// </summary>
		[global::Android.Runtime.Register ("addSubscribedChannels", "([Ljava/lang/String;)Z", "GetAddSubscribedChannels_arrayLjava_lang_String_Handler:IxdaRia.Android.IChannelManagerInvoker, IxdaRia.Android.Binding")]
		bool AddSubscribedChannels (params string[] p0);

		/// <summary>
		/// This is the list counterpart of the boolean array form; the signature
		/// "(Ljava/util/List;)Z" selects it.
		/// </summary>
		[global::Android.Runtime.Register ("addSubscribedChannels", "(Ljava/util/List;)Z", "GetAddSubscribedChannels_Ljava_util_List_Handler:IxdaRia.Android.IChannelManagerInvoker, IxdaRia.Android.Binding")]
		bool AddSubscribedChannels (IList<string> p0);

		/// <summary>
		/// The Java name matches the ApplicationChannels getter, but the signature takes a
		/// ResultCallback and returns void, so the channel list is delivered through the callback
		/// instead of being returned.
		/// </summary>
		[global::Android.Runtime.Register ("getApplicationChannels", "(Lcom/ixdaria/ResultCallback;)V", "GetGetApplicationChannels_Lcom_ixdaria_ResultCallback_Handler:IxdaRia.Android.IChannelManagerInvoker, IxdaRia.Android.Binding")]
		void GetApplicationChannels (IResultCallback p0);

		/// <summary>
		/// This is the callback counterpart of the SubscribedChannels property, selected by its
		/// ResultCallback parameter.
		/// </summary>
		[global::Android.Runtime.Register ("getSubscribedChannels", "(Lcom/ixdaria/ResultCallback;)V", "GetGetSubscribedChannels_Lcom_ixdaria_ResultCallback_Handler:IxdaRia.Android.IChannelManagerInvoker, IxdaRia.Android.Binding")]
		void GetSubscribedChannels (IResultCallback p0);

		/// <summary>
		/// This form answers directly with a JNI boolean for a single channel name.
		/// </summary>
		[global::Android.Runtime.Register ("isSubscribedToChannel", "(Ljava/lang/String;)Z", "GetIsSubscribedToChannel_Ljava_lang_String_Handler:IxdaRia.Android.IChannelManagerInvoker, IxdaRia.Android.Binding")]
		bool IsSubscribedToChannel (string p0);

		/// <summary>
		/// The answer arrives in IResultCallback.OnSuccess as a Java.Lang.Object, not as a C# bool.
		/// The receiver must convert it to use it.
		/// </summary>
		[global::Android.Runtime.Register ("isSubscribedToChannel", "(Ljava/lang/String;Lcom/ixdaria/ResultCallback;)V", "GetIsSubscribedToChannel_Ljava_lang_String_Lcom_ixdaria_ResultCallback_Handler:IxdaRia.Android.IChannelManagerInvoker, IxdaRia.Android.Binding")]
		void IsSubscribedToChannel (string p0, IResultCallback p1);

		/// <summary>
		/// This form clears all subscriptions and returns a boolean outcome, taking no arguments.
		/// </summary>
		[global::Android.Runtime.Register ("removeAllSubscribedChannels", "()Z", "GetRemoveAllSubscribedChannelsHandler:IxdaRia.Android.IChannelManagerInvoker, IxdaRia.Android.Binding")]
		bool RemoveAllSubscribedChannels ();

		/// <summary>
		/// This is the asynchronous form of clearing all subscriptions; the outcome goes to the
		/// ICallback.
		/// </summary>
		[global::Android.Runtime.Register ("removeAllSubscribedChannels", "(Lcom/ixdaria/Callback;)V", "GetRemoveAllSubscribedChannels_Lcom_ixdaria_Callback_Handler:IxdaRia.Android.IChannelManagerInvoker, IxdaRia.Android.Binding")]
		void RemoveAllSubscribedChannels (ICallback p0);

		/// <summary>
		/// The parameter layout mirrors AddSubscribedChannels with a callback and an array, but
		/// binds the Java method removeSubscribedChannels.
		/// </summary>
		[global::Android.Runtime.Register ("removeSubscribedChannels", "(Lcom/ixdaria/Callback;[Ljava/lang/String;)V", "GetRemoveSubscribedChannels_Lcom_ixdaria_Callback_arrayLjava_lang_String_Handler:IxdaRia.Android.IChannelManagerInvoker, IxdaRia.Android.Binding")]
		void RemoveSubscribedChannels (ICallback p0, params string[] p1);

		/// <summary>
		/// This is the list variant of callback removal; the java/util/List parameter distinguishes
		/// it in Java.
		/// </summary>
		[global::Android.Runtime.Register ("removeSubscribedChannels", "(Lcom/ixdaria/Callback;Ljava/util/List;)V", "GetRemoveSubscribedChannels_Lcom_ixdaria_Callback_Ljava_util_List_Handler:IxdaRia.Android.IChannelManagerInvoker, IxdaRia.Android.Binding")]
		void RemoveSubscribedChannels (ICallback p0, IList<string> p1);

		/// <summary>
		/// This form removes the named channels and reports a boolean, with no callback.
		/// </summary>
		[global::Android.Runtime.Register ("removeSubscribedChannels", "([Ljava/lang/String;)Z", "GetRemoveSubscribedChannels_arrayLjava_lang_String_Handler:IxdaRia.Android.IChannelManagerInvoker, IxdaRia.Android.Binding")]
		bool RemoveSubscribedChannels (params string[] p0);

		/// <summary>
		/// This is the list variant of boolean removal.
		/// </summary>
		[global::Android.Runtime.Register ("removeSubscribedChannels", "(Ljava/util/List;)Z", "GetRemoveSubscribedChannels_Ljava_util_List_Handler:IxdaRia.Android.IChannelManagerInvoker, IxdaRia.Android.Binding")]
		bool RemoveSubscribedChannels (IList<string> p0);

		/// <summary>
		/// Binds setSubscribedChannels. It has the same four-way split as add and remove: callback
		/// or boolean, crossed with array or list.
		/// </summary>
		[global::Android.Runtime.Register ("setSubscribedChannels", "(Lcom/ixdaria/Callback;[Ljava/lang/String;)V", "GetSetSubscribedChannels_Lcom_ixdaria_Callback_arrayLjava_lang_String_Handler:IxdaRia.Android.IChannelManagerInvoker, IxdaRia.Android.Binding")]
		void SetSubscribedChannels (ICallback p0, params string[] p1);

		/// <summary>
		/// This form takes a callback and a java/util/List of channel names.
		/// </summary>
		[global::Android.Runtime.Register ("setSubscribedChannels", "(Lcom/ixdaria/Callback;Ljava/util/List;)V", "GetSetSubscribedChannels_Lcom_ixdaria_Callback_Ljava_util_List_Handler:IxdaRia.Android.IChannelManagerInvoker, IxdaRia.Android.Binding")]
		void SetSubscribedChannels (ICallback p0, IList<string> p1);

		/// <summary>
		/// This form takes an array of channel names and returns a boolean.
		/// </summary>
		[global::Android.Runtime.Register ("setSubscribedChannels", "([Ljava/lang/String;)Z", "GetSetSubscribedChannels_arrayLjava_lang_String_Handler:IxdaRia.Android.IChannelManagerInvoker, IxdaRia.Android.Binding")]
		bool SetSubscribedChannels (params string[] p0);

		/// <summary>
		/// This form takes a list of channel names and returns a boolean.
		/// </summary>
		[global::Android.Runtime.Register ("setSubscribedChannels", "(Ljava/util/List;)Z", "GetSetSubscribedChannels_Ljava_util_List_Handler:IxdaRia.Android.IChannelManagerInvoker, IxdaRia.Android.Binding")]
		bool SetSubscribedChannels (IList<string> p0);
	}

	/// <summary>
	/// JavaTypeParameters records that the Java interface is generic in T. The managed interface is
	/// not generic, so T appears as Java.Lang.Object in OnSuccess.
	/// </summary>
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	[global::Android.Runtime.Register ("com/ixdaria/ResultCallback", "", "IxdaRia.Android.IResultCallbackInvoker")]
	public interface IResultCallback : global::Android.Runtime.IJavaObject, IDisposable {

		// The JNI signature is identical to ICallback.OnFailure. The connector names
		// IResultCallbackInvoker instead, so each interface resolves its own handler.
		[global::Android.Runtime.Register ("onFailure", "(Lcom/ixdaria/exceptions/IxdaRiaError;)V", "GetOnFailure_Lcom_ixdaria_exceptions_IxdaRiaError_Handler:IxdaRia.Android.IResultCallbackInvoker, IxdaRia.Android.Binding")]
		void OnFailure (global::IxdaRia.Android.Exceptions.IxdaRiaError p0);

		// The JNI signature "(Ljava/lang/Object;)V" is the erased form of T. Any result, whether a
		// list, a tag or a boolean, arrives as a Java.Lang.Object that the implementer must cast.
		[global::Android.Runtime.Register ("onSuccess", "(Ljava/lang/Object;)V", "GetOnSuccess_Ljava_lang_Object_Handler:IxdaRia.Android.IResultCallbackInvoker, IxdaRia.Android.Binding")]
		void OnSuccess (global::Java.Lang.Object p0);
	}

	/// <summary>
	/// This mirrors the channel manager. Each operation has a boolean form and a callback form, in
	/// both array and list variants.
	/// </summary>
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ixdaria']/interface[@name='TagManager']"
	[global::Android.Runtime.Register ("com/ixdaria/TagManager", "", "IxdaRia.Android.ITagManagerInvoker")]
	public interface ITagManager : global::Android.Runtime.IJavaObject, IDisposable {

		/// <summary>
		/// As with the channel lists, the JNI signature names only a raw java/util/List. ITag as
		/// the element type is a managed-side assumption about com/ixdaria/models/Tag elements.
		/// </summary>
		IList<global::IxdaRia.Android.Models.ITag> Tags {
			[global::Android.Runtime.Register ("getTags", "()Ljava/util/List;", "GetGetTagsHandler:IxdaRia.Android.ITagManagerInvoker, IxdaRia.Android.Binding")]
			get;
		}

		/// <summary>
		/// Tags are passed as android/util/Pair values, bound as Android.Util.Pair. The signature
		/// carries no key or value types for the pair.
		/// </summary>
		[global::Android.Runtime.Register ("addTags", "([Landroid/util/Pair;)Z", "GetAddTags_arrayLandroid_util_Pair_Handler:IxdaRia.Android.ITagManagerInvoker, IxdaRia.Android.Binding")]
		bool AddTags (params global::Android.Util.Pair[] p0);

		/// <summary>
		/// This callback form of addTags takes a Pair array; params lets callers list the pairs
		/// inline after the callback.
		/// </summary>
		[global::Android.Runtime.Register ("addTags", "(Lcom/ixdaria/Callback;[Landroid/util/Pair;)V", "GetAddTags_Lcom_ixdaria_Callback_arrayLandroid_util_Pair_Handler:IxdaRia.Android.ITagManagerInvoker, IxdaRia.Android.Binding")]
		void AddTags (ICallback p0, params global::Android.Util.Pair[] p1);

		/// <summary>
		/// This is the list variant of the callback addTags.
		/// </summary>
		[global::Android.Runtime.Register ("addTags", "(Lcom/ixdaria/Callback;Ljava/util/List;)V", "GetAddTags_Lcom_ixdaria_Callback_Ljava_util_List_Handler:IxdaRia.Android.ITagManagerInvoker, IxdaRia.Android.Binding")]
		void AddTags (ICallback p0, IList<global::Android.Util.Pair> p1);

		/// <summary>
		/// This is the list variant that returns a boolean.
		/// </summary>
		[global::Android.Runtime.Register ("addTags", "(Ljava/util/List;)Z", "GetAddTags_Ljava_util_List_Handler:IxdaRia.Android.ITagManagerInvoker, IxdaRia.Android.Binding")]
		bool AddTags (IList<global::Android.Util.Pair> p0);

		/// <summary>
		/// The synchronous lookup returns an ITag wrapper of com/ixdaria/models/Tag. The callback
		/// overload below returns void and delivers its result as Java.Lang.Object.
		/// </summary>
		[global::Android.Runtime.Register ("getTag", "(Ljava/lang/String;)Lcom/ixdaria/models/Tag;", "GetGetTag_Ljava_lang_String_Handler:IxdaRia.Android.ITagManagerInvoker, IxdaRia.Android.Binding")]
		global::IxdaRia.Android.Models.ITag GetTag (string p0);

		/// <summary>
		/// Selected by its ResultCallback parameter. The found tag reaches
		/// IResultCallback.OnSuccess as a Java.Lang.Object.
		/// </summary>
		[global::Android.Runtime.Register ("getTag", "(Ljava/lang/String;Lcom/ixdaria/ResultCallback;)V", "GetGetTag_Ljava_lang_String_Lcom_ixdaria_ResultCallback_Handler:IxdaRia.Android.ITagManagerInvoker, IxdaRia.Android.Binding")]
		void GetTag (string p0, IResultCallback p1);

		/// <summary>
		/// This shares the Java name getTags with the Tags getter; the ResultCallback signature
		/// makes it the asynchronous form.
		/// </summary>
		[global::Android.Runtime.Register ("getTags", "(Lcom/ixdaria/ResultCallback;)V", "GetGetTags_Lcom_ixdaria_ResultCallback_Handler:IxdaRia.Android.ITagManagerInvoker, IxdaRia.Android.Binding")]
		void GetTags (IResultCallback p0);

		/// <summary>
		/// This form returns a JNI boolean for a single tag key.
		/// </summary>
		[global::Android.Runtime.Register ("hasTag", "(Ljava/lang/String;)Z", "GetHasTag_Ljava_lang_String_Handler:IxdaRia.Android.ITagManagerInvoker, IxdaRia.Android.Binding")]
		bool HasTag (string p0);

		/// <summary>
		/// The answer comes back through IResultCallback.OnSuccess as an object rather than a bool.
		/// </summary>
		[global::Android.Runtime.Register ("hasTag", "(Ljava/lang/String;Lcom/ixdaria/ResultCallback;)V", "GetHasTag_Ljava_lang_String_Lcom_ixdaria_ResultCallback_Handler:IxdaRia.Android.ITagManagerInvoker, IxdaRia.Android.Binding")]
		void HasTag (string p0, IResultCallback p1);

		/// <summary>
		/// This form clears all tags with a boolean outcome.
		/// </summary>
		[global::Android.Runtime.Register ("removeAllTags", "()Z", "GetRemoveAllTagsHandler:IxdaRia.Android.ITagManagerInvoker, IxdaRia.Android.Binding")]
		bool RemoveAllTags ();

		/// <summary>
		/// This form clears all tags and reports through the ICallback.
		/// </summary>
		[global::Android.Runtime.Register ("removeAllTags", "(Lcom/ixdaria/Callback;)V", "GetRemoveAllTags_Lcom_ixdaria_Callback_Handler:IxdaRia.Android.ITagManagerInvoker, IxdaRia.Android.Binding")]
		void RemoveAllTags (ICallback p0);

		/// <summary>
		/// Removal identifies tags by string key, in a String array. Add and set instead take Pair
		/// values.
		/// </summary>
		[global::Android.Runtime.Register ("removeTags", "(Lcom/ixdaria/Callback;[Ljava/lang/String;)V", "GetRemoveTags_Lcom_ixdaria_Callback_arrayLjava_lang_String_Handler:IxdaRia.Android.ITagManagerInvoker, IxdaRia.Android.Binding")]
		void RemoveTags (ICallback p0, params string[] p1);

		/// <summary>
		/// This form removes tags by a list of string keys and reports through the callback.
		/// </summary>
		[global::Android.Runtime.Register ("removeTags", "(Lcom/ixdaria/Callback;Ljava/util/List;)V", "GetRemoveTags_Lcom_ixdaria_Callback_Ljava_util_List_Handler:IxdaRia.Android.ITagManagerInvoker, IxdaRia.Android.Binding")]
		void RemoveTags (ICallback p0, IList<string> p1);

		/// <summary>
		/// This form removes tags by an array of keys and returns a boolean.
		/// </summary>
		[global::Android.Runtime.Register ("removeTags", "([Ljava/lang/String;)Z", "GetRemoveTags_arrayLjava_lang_String_Handler:IxdaRia.Android.ITagManagerInvoker, IxdaRia.Android.Binding")]
		bool RemoveTags (params string[] p0);

		/// <summary>
		/// This form removes tags by a list of keys and returns a boolean.
		/// </summary>
		[global::Android.Runtime.Register ("removeTags", "(Ljava/util/List;)Z", "GetRemoveTags_Ljava_util_List_Handler:IxdaRia.Android.ITagManagerInvoker, IxdaRia.Android.Binding")]
		bool RemoveTags (IList<string> p0);

		/// <summary>
		/// setTags takes Pair values like addTags. This form is the array variant returning a
		/// boolean.
		/// </summary>
		[global::Android.Runtime.Register ("setTags", "([Landroid/util/Pair;)Z", "GetSetTags_arrayLandroid_util_Pair_Handler:IxdaRia.Android.ITagManagerInvoker, IxdaRia.Android.Binding")]
		bool SetTags (params global::Android.Util.Pair[] p0);

		/// <summary>
		/// This callback form of setTags takes a Pair array.
		/// </summary>
		[global::Android.Runtime.Register ("setTags", "(Lcom/ixdaria/Callback;[Landroid/util/Pair;)V", "GetSetTags_Lcom_ixdaria_Callback_arrayLandroid_util_Pair_Handler:IxdaRia.Android.ITagManagerInvoker, IxdaRia.Android.Binding")]
		void SetTags (ICallback p0, params global::Android.Util.Pair[] p1);

		/// <summary>
		/// This callback form of setTags takes a list of Pairs.
		/// </summary>
		[global::Android.Runtime.Register ("setTags", "(Lcom/ixdaria/Callback;Ljava/util/List;)V", "GetSetTags_Lcom_ixdaria_Callback_Ljava_util_List_Handler:IxdaRia.Android.ITagManagerInvoker, IxdaRia.Android.Binding")]
		void SetTags (ICallback p0, IList<global::Android.Util.Pair> p1);

		/// <summary>
		/// This form takes a list of Pairs and returns a boolean.
		/// </summary>
		[global::Android.Runtime.Register ("setTags", "(Ljava/util/List;)Z", "GetSetTags_Ljava_util_List_Handler:IxdaRia.Android.ITagManagerInvoker, IxdaRia.Android.Binding")]
		bool SetTags (IList<global::Android.Util.Pair> p0);
	}
}

namespace IxdaRia.Android.Location {

	/// <summary>
	/// The Java type name com/ixdaria/location/LocationManager differs from
	/// android.location.LocationManager. Only the Register string decides which Java class is
	/// bound.
	/// </summary>
	[global::Android.Runtime.Register ("com/ixdaria/location/LocationManager", "", "IxdaRia.Android.Location.ILocationManagerInvoker")]
	public interface ILocationManager : global::Android.Runtime.IJavaObject, IDisposable {

		/// <summary>
		/// Java exposes isLocationTrackingEnabled, and the "is" prefix becomes a bool property
		/// here. Its signature "()Z" returns a JNI boolean.
		/// </summary>
		bool IsLocationTrackingEnabled {
			[global::Android.Runtime.Register ("isLocationTrackingEnabled", "()Z", "GetIsLocationTrackingEnabledHandler:IxdaRia.Android.Location.ILocationManagerInvoker, IxdaRia.Android.Binding")]
			get;
		}

		/// <summary>
		/// The return type android/location/Location is the platform class, bound as
		/// Android.Locations.Location. It is not a com/ixdaria type.
		/// </summary>
		global::Android.Locations.Location LatestLocation {
			[global::Android.Runtime.Register ("getLatestLocation", "()Landroid/location/Location;", "GetGetLatestLocationHandler:IxdaRia.Android.Location.ILocationManagerInvoker, IxdaRia.Android.Binding")]
			get;
		}

		/// <summary>
		/// Unlike the channel and tag operations, the form without a callback returns void ("()V"),
		/// so it gives the caller no outcome.
		/// </summary>
		[global::Android.Runtime.Register ("disableLocationTracking", "()V", "GetDisableLocationTrackingHandler:IxdaRia.Android.Location.ILocationManagerInvoker, IxdaRia.Android.Binding")]
		void DisableLocationTracking ();

		/// <summary>
		/// This form passes an ICallback to learn the outcome of disabling tracking.
		/// </summary>
		[global::Android.Runtime.Register ("disableLocationTracking", "(Lcom/ixdaria/Callback;)V", "GetDisableLocationTracking_Lcom_ixdaria_Callback_Handler:IxdaRia.Android.Location.ILocationManagerInvoker, IxdaRia.Android.Binding")]
		void DisableLocationTracking (global::IxdaRia.Android.ICallback p0);

		/// <summary>
		/// Like disabling, enabling without a callback returns void.
		/// </summary>
		[global::Android.Runtime.Register ("enableLocationTracking", "()V", "GetEnableLocationTrackingHandler:IxdaRia.Android.Location.ILocationManagerInvoker, IxdaRia.Android.Binding")]
		void EnableLocationTracking ();

		/// <summary>
		/// This is the callback form of enabling tracking.
		/// </summary>
		[global::Android.Runtime.Register ("enableLocationTracking", "(Lcom/ixdaria/Callback;)V", "GetEnableLocationTracking_Lcom_ixdaria_Callback_Handler:IxdaRia.Android.Location.ILocationManagerInvoker, IxdaRia.Android.Binding")]
		void EnableLocationTracking (global::IxdaRia.Android.ICallback p0);

		/// <summary>
		/// The "$" in the Java type name marks OnLocationChangedListener as a nested type of
		/// LocationManager. The managed interface flattens that nesting into one name.
		/// </summary>
		[global::Android.Runtime.Register ("setOnLocationChangedListener", "(Lcom/ixdaria/location/LocationManager$OnLocationChangedListener;)V", "GetSetOnLocationChangedListener_Lcom_ixdaria_location_LocationManager_OnLocationChangedListener_Handler:IxdaRia.Android.Location.ILocationManagerInvoker, IxdaRia.Android.Binding")]
		void SetOnLocationChangedListener (ILocationManagerOnLocationChangedListener p0);
	}

	/// <summary>
	/// The Register name keeps the Java nested form LocationManager$OnLocationChangedListener. The
	/// managed type name must stay matched to the connector string on the method below.
	/// </summary>
	[global::Android.Runtime.Register ("com/ixdaria/location/LocationManager$OnLocationChangedListener", "", "IxdaRia.Android.Location.ILocationManagerOnLocationChangedListenerInvoker")]
	public interface ILocationManagerOnLocationChangedListener : global::Android.Runtime.IJavaObject, IDisposable {

		/// <summary>
		/// Receives a platform Location object, bound as Android.Locations.Location.
		/// </summary>
		[global::Android.Runtime.Register ("onNewLocation", "(Landroid/location/Location;)V", "GetOnNewLocation_Landroid_location_Location_Handler:IxdaRia.Android.Location.ILocationManagerOnLocationChangedListenerInvoker, IxdaRia.Android.Binding")]
		void OnNewLocation (global::Android.Locations.Location p0);
	}
}

namespace IxdaRia.Android.Models {

	/// <summary>
	/// This model wrapper is the element type the channel list properties claim to hold.
	/// </summary>
	[global::Android.Runtime.Register ("com/ixdaria/models/Channel", "", "IxdaRia.Android.Models.IChannelInvoker")]
	public interface IChannel : global::Android.Runtime.IJavaObject, IDisposable {

		/// <summary>
		/// The Java getter getName maps to a read-only property.
		/// </summary>
		string Name {
			[global::Android.Runtime.Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler:IxdaRia.Android.Models.IChannelInvoker, IxdaRia.Android.Binding")]
			get;
		}
	}

	/// <summary>
	/// IPushNotification appears as a base interface, so a deep push notification also exposes
	/// every base property. Its own connector names a separate invoker type.
	/// </summary>
	[global::Android.Runtime.Register ("com/ixdaria/models/DeepPushNotification", "", "IxdaRia.Android.Models.IDeepPushNotificationInvoker")]
	public interface IDeepPushNotification : IPushNotification, global::Android.Runtime.IJavaObject, IDisposable {

		/// <summary>
		/// Link is the only member added over the base notification.
		/// </summary>
		string Link {
			[global::Android.Runtime.Register ("getLink", "()Ljava/lang/String;", "GetGetLinkHandler:IxdaRia.Android.Models.IDeepPushNotificationInvoker, IxdaRia.Android.Binding")]
			get;
		}
	}

	/// <summary>
	/// This base notification type is extended by the deep, rich and web variants.
	/// </summary>
	[global::Android.Runtime.Register ("com/ixdaria/models/PushNotification", "", "IxdaRia.Android.Models.IPushNotificationInvoker")]
	public interface IPushNotification : global::Android.Runtime.IJavaObject, IDisposable {

		/// <summary>
		/// The Java type java/util/Date is bound as Java.Util.Date, not System.DateTime, so callers
		/// must convert it themselves.
		/// </summary>
		global::Java.Util.Date CreatedDate {
			[global::Android.Runtime.Register ("getCreatedDate", "()Ljava/util/Date;", "GetGetCreatedDateHandler:IxdaRia.Android.Models.IPushNotificationInvoker, IxdaRia.Android.Binding")]
			get;
		}

		/// <summary>
		/// CustomData is returned as a plain Java String ("()Ljava/lang/String;"); the signature
		/// implies no structure.
		/// </summary>
		string CustomData {
			[global::Android.Runtime.Register ("getCustomData", "()Ljava/lang/String;", "GetGetCustomDataHandler:IxdaRia.Android.Models.IPushNotificationInvoker, IxdaRia.Android.Binding")]
			get;
		}

		/// <summary>
		/// The Java method hasVibration has no get or is prefix, yet it is still exposed as a
		/// property because its signature "()Z" takes no arguments.
		/// </summary>
		bool HasVibration {
			[global::Android.Runtime.Register ("hasVibration", "()Z", "GetHasVibrationHandler:IxdaRia.Android.Models.IPushNotificationInvoker, IxdaRia.Android.Binding")]
			get;
		}

		/// <summary>
		/// IconAlias is a string getter.
		/// </summary>
		string IconAlias {
			[global::Android.Runtime.Register ("getIconAlias", "()Ljava/lang/String;", "GetGetIconAliasHandler:IxdaRia.Android.Models.IPushNotificationInvoker, IxdaRia.Android.Binding")]
			get;
		}

		/// <summary>
		/// The JNI type "J" is a 64-bit Java long, so Id maps to C# long with no narrowing.
		/// </summary>
		long Id {
			[global::Android.Runtime.Register ("getId", "()J", "GetGetIdHandler:IxdaRia.Android.Models.IPushNotificationInvoker, IxdaRia.Android.Binding")]
			get;
		}

		/// <summary>
		/// The Java boolean getter isOpened becomes a bool property.
		/// </summary>
		bool IsOpened {
			[global::Android.Runtime.Register ("isOpened", "()Z", "GetIsOpenedHandler:IxdaRia.Android.Models.IPushNotificationInvoker, IxdaRia.Android.Binding")]
			get;
		}

		/// <summary>
		/// The Java boolean getter isSilent becomes a bool property.
		/// </summary>
		bool IsSilent {
			[global::Android.Runtime.Register ("isSilent", "()Z", "GetIsSilentHandler:IxdaRia.Android.Models.IPushNotificationInvoker, IxdaRia.Android.Binding")]
			get;
		}

		/// <summary>
		/// LedColor comes back as a String, not a numeric colour.
		/// </summary>
		string LedColor {
			[global::Android.Runtime.Register ("getLedColor", "()Ljava/lang/String;", "GetGetLedColorHandler:IxdaRia.Android.Models.IPushNotificationInvoker, IxdaRia.Android.Binding")]
			get;
		}

		/// <summary>
		/// Message is a string getter.
		/// </summary>
		string Message {
			[global::Android.Runtime.Register ("getMessage", "()Ljava/lang/String;", "GetGetMessageHandler:IxdaRia.Android.Models.IPushNotificationInvoker, IxdaRia.Android.Binding")]
			get;
		}

		/// <summary>
		/// SendingKey is a string getter.
		/// </summary>
		string SendingKey {
			[global::Android.Runtime.Register ("getSendingKey", "()Ljava/lang/String;", "GetGetSendingKeyHandler:IxdaRia.Android.Models.IPushNotificationInvoker, IxdaRia.Android.Binding")]
			get;
		}

		/// <summary>
		/// SoundAlias is a string getter.
		/// </summary>
		string SoundAlias {
			[global::Android.Runtime.Register ("getSoundAlias", "()Ljava/lang/String;", "GetGetSoundAliasHandler:IxdaRia.Android.Models.IPushNotificationInvoker, IxdaRia.Android.Binding")]
			get;
		}

		/// <summary>
		/// Title is a string getter.
		/// </summary>
		string Title {
			[global::Android.Runtime.Register ("getTitle", "()Ljava/lang/String;", "GetGetTitleHandler:IxdaRia.Android.Models.IPushNotificationInvoker, IxdaRia.Android.Binding")]
			get;
		}
	}

	/// <summary>
	/// This push notification variant extends IPushNotification and adds a Url.
	/// </summary>
	[global::Android.Runtime.Register ("com/ixdaria/models/RichPushNotification", "", "IxdaRia.Android.Models.IRichPushNotificationInvoker")]
	public interface IRichPushNotification : IPushNotification, global::Android.Runtime.IJavaObject, IDisposable {

		/// <summary>
		/// The Java name and signature match IWebPushNotification.Url. Only the connector's invoker
		/// type differs, IRichPushNotificationInvoker.
		/// </summary>
		string Url {
			[global::Android.Runtime.Register ("getUrl", "()Ljava/lang/String;", "GetGetUrlHandler:IxdaRia.Android.Models.IRichPushNotificationInvoker, IxdaRia.Android.Binding")]
			get;
		}
	}

	/// <summary>
	/// Wraps com/ixdaria/models/Tag. It is returned by ITagManager.GetTag and is the element type
	/// of ITagManager.Tags.
	/// </summary>
	[global::Android.Runtime.Register ("com/ixdaria/models/Tag", "", "IxdaRia.Android.Models.ITagInvoker")]
	public interface ITag : global::Android.Runtime.IJavaObject, IDisposable {

		/// <summary>
		/// Key is a string, the same kind of value the removeTags and hasTag methods take to
		/// identify a tag.
		/// </summary>
		string Key {
			[global::Android.Runtime.Register ("getKey", "()Ljava/lang/String;", "GetGetKeyHandler:IxdaRia.Android.Models.ITagInvoker, IxdaRia.Android.Binding")]
			get;
		}

		/// <summary>
		/// The value is exposed only as a String in the JNI signature.
		/// </summary>
		string Value {
			[global::Android.Runtime.Register ("getValue", "()Ljava/lang/String;", "GetGetValueHandler:IxdaRia.Android.Models.ITagInvoker, IxdaRia.Android.Binding")]
			get;
		}
	}

	/// <summary>
	/// This push notification variant extends IPushNotification and adds a Url.
	/// </summary>
	[global::Android.Runtime.Register ("com/ixdaria/models/WebPushNotification", "", "IxdaRia.Android.Models.IWebPushNotificationInvoker")]
	public interface IWebPushNotification : IPushNotification, global::Android.Runtime.IJavaObject, IDisposable {

		/// <summary>
		/// Bound to getUrl like the rich variant. Here the connector resolves against
		/// IWebPushNotificationInvoker.
		/// </summary>
		string Url {
			[global::Android.Runtime.Register ("getUrl", "()Ljava/lang/String;", "GetGetUrlHandler:IxdaRia.Android.Models.IWebPushNotificationInvoker, IxdaRia.Android.Binding")]
			get;
		}
	}
}
