/*
 * Bridges the Java interface com/ixdaria/location/LocationManager and its nested
 * OnLocationChangedListener into managed code. Each of the two invoker classes wraps an existing
 * Java object: it validates the handle's class, caches a global reference to the object's runtime
 * class, looks up each method ID on first use and forwards calls through JNIEnv. Their static n_
 * methods run the other way, turning a Java call into a call on the resolved managed object. The
 * implementor is a Java object whose onNewLocation passes the location to a managed EventHandler
 * wrapped in LocationManagerOnLocationChangedEventArgs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IxdaRia.Android.Location
{
	/// <summary>
	/// Wraps a Java object implementing OnLocationChangedListener so managed code can call its
	/// onNewLocation.
	/// </summary>
	[Register ("com/ixdaria/location/LocationManager$OnLocationChangedListener", DoNotGenerateAcw=true)]
	internal class ILocationManagerOnLocationChangedListenerInvoker : global::Java.Lang.Object, ILocationManagerOnLocationChangedListener {

		/// <summary>
		/// JNI lookups for the listener interface; in this class java_class_ref from it is used
		/// only by Validate for the instance-of check.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/ixdaria/location/LocationManager$OnLocationChangedListener", typeof (ILocationManagerOnLocationChangedListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the wrapped object's runtime class rather than the interface class, because
		/// methods are resolved against the concrete Java object.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's class; set in the constructor, released in
		/// Dispose, and zero once disposed.
		/// </summary>
		IntPtr class_ref;

		public static ILocationManagerOnLocationChangedListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ILocationManagerOnLocationChangedListener> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor stores the handle, so a handle of the wrong type throws
		/// InvalidCastException, naming both classes, before any wrapper exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.ixdaria.location.LocationManager.OnLocationChangedListener"));
			return handle;
		}

		/// <summary>
		/// Deletes the cached class reference and then zeroes it, so a second Dispose does not
		/// delete it twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ILocationManagerOnLocationChangedListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is valid only in the current JNI frame,
			// so it is promoted to a global reference to outlive the constructor and then freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate for Java-to-managed onNewLocation calls; the getter below creates it on first
		/// request and returns the same one afterwards.
		/// </summary>
		static Delegate cb_onNewLocation_Landroid_location_Location_;
		static Delegate GetOnNewLocation_Landroid_location_Location_Handler ()
		{
			if (cb_onNewLocation_Landroid_location_Location_ == null)
				cb_onNewLocation_Landroid_location_Location_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_OnNewLocation_Landroid_location_Location_));
			return cb_onNewLocation_Landroid_location_Location_;
		}

		/// <summary>
		/// Entry point for calls from Java: finds the managed object behind native__this and wraps
		/// the location without taking ownership, since both references belong to the Java caller.
		/// </summary>
		static void n_OnNewLocation_Landroid_location_Location_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<ILocationManagerOnLocationChangedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnNewLocation (p0);
		}

		/// <summary>
		/// Per-instance method ID; zero means it has not been looked up yet.
		/// </summary>
		IntPtr id_onNewLocation_Landroid_location_Location_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdaria.location']/interface[@name='LocationManager.OnLocationChangedListener']/method[@name='onNewLocation' and count(parameter)=1 and parameter[1][@type='android.location.Location']]"
		public unsafe void OnNewLocation (global::Android.Locations.Location p0)
		{
			// The lookup against class_ref happens on the first call only; later calls reuse the
			// cached ID.
			if (id_onNewLocation_Landroid_location_Location_ == IntPtr.Zero)
				id_onNewLocation_Landroid_location_Location_ = JNIEnv.GetMethodID (class_ref, "onNewLocation", "(Landroid/location/Location;)V");
			// One-element argument array on the stack, valid only for this call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onNewLocation_Landroid_location_Location_, __args);
		}

	}

	/// <summary>
	/// Carries the location given to onNewLocation to managed event handlers through P0.
	/// </summary>
	public class LocationManagerOnLocationChangedEventArgs : global::System.EventArgs {

		public LocationManagerOnLocationChangedEventArgs (global::Android.Locations.Location p0)
		{
			this.p0 = p0;
		}

		global::Android.Locations.Location p0;
		public global::Android.Locations.Location P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// Java-side listener object that forwards each onNewLocation call to the managed Handler
	/// delegate.
	/// </summary>
	[Register ("mono/com/ixdaria/location/LocationManager_OnLocationChangedListenerImplementor")]
	internal sealed class ILocationManagerOnLocationChangedListenerImplementor : global::Java.Lang.Object, ILocationManagerOnLocationChangedListener {

		object sender;

		/// <summary>
		/// Creates the Java object with its no-argument constructor, binds the local reference to
		/// this wrapper, then finishes construction before storing sender.
		/// </summary>
		public ILocationManagerOnLocationChangedListenerImplementor (object sender) : base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/ixdaria/location/LocationManager_OnLocationChangedListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef) {
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			// The stored sender becomes the first argument of every Handler invocation.
			this.sender = sender;
		}

		/// <summary>
		/// Subscribers for new locations; null when none are attached, in which case OnNewLocation
		/// does nothing.
		/// </summary>
		public global::System.EventHandler<LocationManagerOnLocationChangedEventArgs> Handler;

		public void OnNewLocation (global::Android.Locations.Location p0)
		{
			// Copying Handler to a local first means a handler removed on another thread between
			// the null check and the call cannot cause a null invocation.
			var __h = Handler;
			if (__h != null)
				__h (sender, new LocationManagerOnLocationChangedEventArgs (p0));
		}

		/// <summary>
		/// True when no handlers remain; it reads value.Handler, so value must not be null.
		/// </summary>
		internal static bool __IsEmpty (ILocationManagerOnLocationChangedListenerImplementor value)
		{
			return value.Handler == null;
		}
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ixdaria.location']/interface[@name='LocationManager']"
	[global::Android.Runtime.Register ("com/ixdaria/location/LocationManager", DoNotGenerateAcw=true)]
	internal class ILocationManagerInvoker : global::Java.Lang.Object, ILocationManager {
		/// <summary>
		/// JNI lookups for the LocationManager interface; as in the listener invoker,
		/// java_class_ref is used only by Validate.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/ixdaria/location/LocationManager", typeof (ILocationManagerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class; every method ID below is
		/// resolved against it, and Dispose clears it.
		/// </summary>
		IntPtr class_ref;

		public static ILocationManager GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ILocationManager> (handle, transfer);
		}

		/// <summary>
		/// Rejects handles whose object is not a LocationManager before the base class stores them,
		/// throwing InvalidCastException.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.ixdaria.location.LocationManager"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Caches the class the same way as the listener invoker: a local class reference from
		/// GetObjectClass is promoted to global and the local one is freed.
		/// </summary>
		public ILocationManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Every Java method below follows one pattern: a static delegate field, a getter that
		/// creates it once, an n_ entry point for calls from Java, and a per-instance method ID
		/// field.
		/// </summary>
		static Delegate cb_isLocationTrackingEnabled;
		static Delegate GetIsLocationTrackingEnabledHandler ()
		{
			if (cb_isLocationTrackingEnabled == null)
				cb_isLocationTrackingEnabled = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, bool> (n_IsLocationTrackingEnabled));
			return cb_isLocationTrackingEnabled;
		}

		/// <summary>
		/// Returns the managed implementation's property value straight to the Java caller as a JNI
		/// boolean.
		/// </summary>
		static bool n_IsLocationTrackingEnabled (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ILocationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsLocationTrackingEnabled;
		}

		IntPtr id_isLocationTrackingEnabled;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdaria.location']/interface[@name='LocationManager']/method[@name='isLocationTrackingEnabled' and count(parameter)=0]"
		public unsafe bool IsLocationTrackingEnabled {
			get {
				// The signature ()Z means no arguments and a boolean result.
				if (id_isLocationTrackingEnabled == IntPtr.Zero)
					id_isLocationTrackingEnabled = JNIEnv.GetMethodID (class_ref, "isLocationTrackingEnabled", "()Z");
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isLocationTrackingEnabled);
			}
		}

		static Delegate cb_getLatestLocation;
		static Delegate GetGetLatestLocationHandler ()
		{
			if (cb_getLatestLocation == null)
				cb_getLatestLocation = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_GetLatestLocation));
			return cb_getLatestLocation;
		}

		/// <summary>
		/// The managed result goes back to Java as a new local JNI handle.
		/// </summary>
		static IntPtr n_GetLatestLocation (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ILocationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.LatestLocation);
		}

		IntPtr id_getLatestLocation;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdaria.location']/interface[@name='LocationManager']/method[@name='getLatestLocation' and count(parameter)=0]"
		public unsafe global::Android.Locations.Location? LatestLocation {
			get {
				if (id_getLatestLocation == IntPtr.Zero)
					id_getLatestLocation = JNIEnv.GetMethodID (class_ref, "getLatestLocation", "()Landroid/location/Location;");
				// TransferLocalRef makes the returned wrapper own the local reference from
				// CallObjectMethod, so that reference is not left behind.
				return global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getLatestLocation), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_disableLocationTracking;
		static Delegate GetDisableLocationTrackingHandler ()
		{
			if (cb_disableLocationTracking == null)
				cb_disableLocationTracking = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_DisableLocationTracking));
			return cb_disableLocationTracking;
		}

		static void n_DisableLocationTracking (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ILocationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DisableLocationTracking ();
		}

		/// <summary>
		/// The two disableLocationTracking overloads keep separate ID fields, because a JNI method
		/// ID depends on the signature as well as the name.
		/// </summary>
		IntPtr id_disableLocationTracking;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdaria.location']/interface[@name='LocationManager']/method[@name='disableLocationTracking' and count(parameter)=0]"
		public unsafe void DisableLocationTracking ()
		{
			if (id_disableLocationTracking == IntPtr.Zero)
				id_disableLocationTracking = JNIEnv.GetMethodID (class_ref, "disableLocationTracking", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_disableLocationTracking);
		}

		static Delegate cb_disableLocationTracking_Lcom_ixdaria_Callback_;
		static Delegate GetDisableLocationTracking_Lcom_ixdaria_Callback_Handler ()
		{
			if (cb_disableLocationTracking_Lcom_ixdaria_Callback_ == null)
				cb_disableLocationTracking_Lcom_ixdaria_Callback_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_DisableLocationTracking_Lcom_ixdaria_Callback_));
			return cb_disableLocationTracking_Lcom_ixdaria_Callback_;
		}

		static void n_DisableLocationTracking_Lcom_ixdaria_Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<ILocationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The callback is wrapped without taking ownership, so the reference stays with the
			// Java caller.
			var p0 = global::Java.Lang.Object.GetObject<ICallback> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DisableLocationTracking (p0);
		}

		IntPtr id_disableLocationTracking_Lcom_ixdaria_Callback_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdaria.location']/interface[@name='LocationManager']/method[@name='disableLocationTracking' and count(parameter)=1 and parameter[1][@type='com.ixdaria.Callback']]"
		public unsafe void DisableLocationTracking (ICallback? p0)
		{
			// The (Lcom/ixdaria/Callback;)V signature selects the one-argument overload, not the
			// ()V one above.
			if (id_disableLocationTracking_Lcom_ixdaria_Callback_ == IntPtr.Zero)
				id_disableLocationTracking_Lcom_ixdaria_Callback_ = JNIEnv.GetMethodID (class_ref, "disableLocationTracking", "(Lcom/ixdaria/Callback;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_disableLocationTracking_Lcom_ixdaria_Callback_, __args);
		}

		static Delegate cb_enableLocationTracking;
		static Delegate GetEnableLocationTrackingHandler ()
		{
			if (cb_enableLocationTracking == null)
				cb_enableLocationTracking = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_EnableLocationTracking));
			return cb_enableLocationTracking;
		}

		static void n_EnableLocationTracking (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ILocationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EnableLocationTracking ();
		}

		IntPtr id_enableLocationTracking;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdaria.location']/interface[@name='LocationManager']/method[@name='enableLocationTracking' and count(parameter)=0]"
		public unsafe void EnableLocationTracking ()
		{
			// Looks up the no-argument overload, which is distinct from the Callback version
			// below.
			if (id_enableLocationTracking == IntPtr.Zero)
				id_enableLocationTracking = JNIEnv.GetMethodID (class_ref, "enableLocationTracking", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_enableLocationTracking);
		}

		static Delegate cb_enableLocationTracking_Lcom_ixdaria_Callback_;
		static Delegate GetEnableLocationTracking_Lcom_ixdaria_Callback_Handler ()
		{
			if (cb_enableLocationTracking_Lcom_ixdaria_Callback_ == null)
				cb_enableLocationTracking_Lcom_ixdaria_Callback_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_EnableLocationTracking_Lcom_ixdaria_Callback_));
			return cb_enableLocationTracking_Lcom_ixdaria_Callback_;
		}

		static void n_EnableLocationTracking_Lcom_ixdaria_Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<ILocationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<ICallback> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.EnableLocationTracking (p0);
		}

		IntPtr id_enableLocationTracking_Lcom_ixdaria_Callback_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdaria.location']/interface[@name='LocationManager']/method[@name='enableLocationTracking' and count(parameter)=1 and parameter[1][@type='com.ixdaria.Callback']]"
		public unsafe void EnableLocationTracking (ICallback? p0)
		{
			// The Callback signature keeps this ID apart from the no-argument
			// enableLocationTracking ID.
			if (id_enableLocationTracking_Lcom_ixdaria_Callback_ == IntPtr.Zero)
				id_enableLocationTracking_Lcom_ixdaria_Callback_ = JNIEnv.GetMethodID (class_ref, "enableLocationTracking", "(Lcom/ixdaria/Callback;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_enableLocationTracking_Lcom_ixdaria_Callback_, __args);
		}

		static Delegate cb_setOnLocationChangedListener_Lcom_ixdaria_location_LocationManager_OnLocationChangedListener_;
		static Delegate GetSetOnLocationChangedListener_Lcom_ixdaria_location_LocationManager_OnLocationChangedListener_Handler ()
		{
			if (cb_setOnLocationChangedListener_Lcom_ixdaria_location_LocationManager_OnLocationChangedListener_ == null)
				cb_setOnLocationChangedListener_Lcom_ixdaria_location_LocationManager_OnLocationChangedListener_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_SetOnLocationChangedListener_Lcom_ixdaria_location_LocationManager_OnLocationChangedListener_));
			return cb_setOnLocationChangedListener_Lcom_ixdaria_location_LocationManager_OnLocationChangedListener_;
		}

		static void n_SetOnLocationChangedListener_Lcom_ixdaria_location_LocationManager_OnLocationChangedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<ILocationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming listener reference is wrapped, not owned, before the managed setter
			// runs.
			var p0 = global::Java.Lang.Object.GetObject<ILocationManagerOnLocationChangedListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnLocationChangedListener (p0);
		}

		IntPtr id_setOnLocationChangedListener_Lcom_ixdaria_location_LocationManager_OnLocationChangedListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdaria.location']/interface[@name='LocationManager']/method[@name='setOnLocationChangedListener' and count(parameter)=1 and parameter[1][@type='com.ixdaria.location.LocationManager.OnLocationChangedListener']]"
		public unsafe void SetOnLocationChangedListener (global::IxdaRia.Android.Location.ILocationManagerOnLocationChangedListener? p0)
		{
			// The $ in the signature is how JNI names the nested OnLocationChangedListener type.
			if (id_setOnLocationChangedListener_Lcom_ixdaria_location_LocationManager_OnLocationChangedListener_ == IntPtr.Zero)
				id_setOnLocationChangedListener_Lcom_ixdaria_location_LocationManager_OnLocationChangedListener_ = JNIEnv.GetMethodID (class_ref, "setOnLocationChangedListener", "(Lcom/ixdaria/location/LocationManager$OnLocationChangedListener;)V");
			JValue* __args = stackalloc JValue [1];
			// The listener is passed as the single object argument in a stack-allocated array.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setOnLocationChangedListener_Lcom_ixdaria_location_LocationManager_OnLocationChangedListener_, __args);
		}
	}
}
