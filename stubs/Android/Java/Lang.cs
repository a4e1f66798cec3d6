// Stand-in for Mono.Android's Java.Lang.Object and Java.Lang.Throwable (C# peers of Java objects,
// GetObject with Invoker wrapping), Java.Util.Date, Java.Util.IList and Java.IO.ISerializable.
using System;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register("java/lang/Object", DoNotGenerateAcw = true)]
	public class Object : IJavaObject
	{
		static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));
		IntPtr handle;

		/// <summary>A C# type derived from here is its own Java object (a peer); a plain java.lang.Object gets a new Java-side one.</summary>
		public Object()
		{
			SetHandle(Jvm.NewRef(Jvm.IsBindingType(GetType()) ? new JavaObject("java/lang/Object") : this), JniHandleOwnership.TransferLocalRef);
		}

		public Object(IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				SetHandle(handle, transfer);
		}

		~Object() { Dispose(false); }

		public IntPtr Handle => handle;

		public virtual JniPeerMembers JniPeerMembers => _members;

		protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected virtual Type ThresholdType => typeof(Object);

		/// <summary>Takes the handle (or its own reference to it); a C# subclass becomes the peer of the Java-side object.</summary>
		protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
		{
			handle = transfer == JniHandleOwnership.DoNotTransfer ? Jvm.AddRef(value) : value;
			Bind(this, handle);
		}

		internal static void Bind(IJavaObject peer, IntPtr handle)
		{
			var javaObject = Jvm.Get(handle);
			if (!Jvm.IsBindingType(peer.GetType()) && !ReferenceEquals(javaObject, peer))
				Jvm.LinkPeer(javaObject, peer);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			Jvm.Release(handle);
			handle = IntPtr.Zero;
		}

		public override string ToString()
		{
			var value = Jvm.Get(handle);
			// This stub returns a Java string as it is and otherwise the class name with the
			// handle in hex, unlike Mono.Android, which calls the Java object's own toString().
			return value is string s ? s : value == null || ReferenceEquals(value, this) ? base.ToString() : Jvm.ClassOf(value).Name.Replace('/', '.') + "@" + handle.ToString("x");
		}

		public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
			=> (T)GetObject(handle, transfer, typeof(T));

		public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
			=> (T)GetObject(handle, transfer, typeof(T));

		/// <summary>The peer where the Java object is (or has) one of type t; else a wrapper: the binding type the
		/// type map gives for its class, or t itself, or the Invoker that t's [Register] names.</summary>
		public static IJavaObject GetObject(IntPtr handle, JniHandleOwnership transfer, Type t)
		{
			if (handle == IntPtr.Zero)
				return null;
			var value = Jvm.Get(handle);
			var peer = Jvm.PeerOf(value);
			if (peer != null && t.IsInstanceOfType(peer)) {
				if (transfer != JniHandleOwnership.DoNotTransfer)
					Jvm.Release(handle);
				return peer;
			}
			_ = Jvm.Assemblies;
			Type wrapper = null;
			foreach (var name in Jvm.JavaNames(value)) {
				var mapped = TypeManager.GetJavaToManagedType(name);
				if (mapped != null && t.IsAssignableFrom(mapped)) {
					wrapper = mapped;
					break;
				}
			}
			if (wrapper == null && (t.IsInterface || t.IsAbstract)) {
				string invoker = t.GetCustomAttribute<RegisterAttribute>(false)?.Connector;
				wrapper = (string.IsNullOrEmpty(invoker) ? null : t.Assembly.GetType(invoker)) ?? t.Assembly.GetType(t.FullName + "Invoker")
					?? throw new InvalidCastException($"No Invoker for {t} to wrap Java class {Jvm.ClassOf(value).Name}.");
			}
			return (IJavaObject)Activator.CreateInstance(wrapper ?? t, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { handle, transfer }, null);
		}

		public static implicit operator Object(string value) => value == null ? null : new Object(JNIEnv.NewString(value), JniHandleOwnership.TransferLocalRef);

		public static explicit operator string(Object value) => value == null ? null : (string)Jvm.Get(value.Handle);
	}

	[Register("java/lang/Throwable", DoNotGenerateAcw = true)]
	public class Throwable : Exception, IJavaObject
	{
		static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Throwable", typeof(Throwable));
		IntPtr handle;

		public Throwable(IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				SetHandle(handle, transfer);
		}

		~Throwable() { Dispose(false); }

		public IntPtr Handle => handle;

		public virtual JniPeerMembers JniPeerMembers => _members;

		protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected virtual Type ThresholdType => typeof(Throwable);

		/// <summary>The Java-side getMessage().</summary>
		public override string Message => handle == IntPtr.Zero ? base.Message : (string)Jvm.Call(Jvm.Get(handle), "getMessage", "()Ljava/lang/String;");

		protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
		{
			handle = transfer == JniHandleOwnership.DoNotTransfer ? Jvm.AddRef(value) : value;
			Object.Bind(this, handle);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			Jvm.Release(handle);
			handle = IntPtr.Zero;
		}
	}
}

namespace Java.Util
{
	/// <summary>java.util.Date: milliseconds since the epoch.</summary>
	[Register("java/util/Date")]
	public class Date : Java.Lang.Object
	{
		/// <summary>
		/// This stub keeps Time only in a C# property, unlike Mono.Android, where Time reads and
		/// writes the Java object through getTime and setTime.
		/// </summary>
		public Date(long milliseconds) { Time = milliseconds; }

		public long Time { get; set; }
	}

	[Register("java/util/List", "", "Java.Util.IListInvoker")]
	public interface IList : IJavaObject
	{
		int Size();

		Java.Lang.Object Get(int location);
	}

	[Register("java/util/List", DoNotGenerateAcw = true)]
	internal class IListInvoker : Java.Lang.Object, IList
	{
		public IListInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

		System.Collections.IList List => (System.Collections.IList)Jvm.Get(Handle);

		public int Size() => List.Count;

		public Java.Lang.Object Get(int location) => GetObject<Java.Lang.Object>(Jvm.NewRef(List[location]), JniHandleOwnership.TransferLocalRef);
	}
}

namespace Java.IO
{
	[Register("java/io/Serializable", "", "Java.IO.ISerializableInvoker")]
	public interface ISerializable : IJavaObject
	{
	}
}
