// Stand-in for Mono.Android's Android.Runtime: JNIEnv over the Java side in Jvm (handles, method
// IDs, calls by JNI signature, strings, arrays, lists), JValue, RegisterAttribute, IJavaObject,
// JavaList<T>, JNINativeWrapper and JavaCast.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Java.Interop;

namespace Android.Runtime
{
	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
	}

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	/// <summary>Binds a type or member to its Java name; for members also the JNI signature and the connector ("Handler:Type, Assembly").</summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Constructor | AttributeTargets.Field)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute(string name) { Name = name; }
		public RegisterAttribute(string name, string signature, string connector) { Name = name; Signature = signature; Connector = connector; }
		public string Name { get; }
		public string Signature { get; }
		public string Connector { get; }
		public bool DoNotGenerateAcw { get; set; }
		public int ApiSince { get; set; }
	}

	/// <summary>One JNI argument or result slot: a handle or a primitive.</summary>
	public struct JValue
	{
		internal long value;
		public JValue(IntPtr handle) { value = (long)handle; }
		public JValue(IJavaObject obj) { value = obj == null ? 0 : (long)obj.Handle; }
		public JValue(bool z) { value = z ? 1 : 0; }
		public JValue(int i) { value = i; }
		public JValue(long j) { value = j; }
	}

	public static class JNINativeWrapper
	{
		public static Delegate CreateDelegate(Delegate dlg) => dlg;
	}

	public static class Extensions
	{
		public static TResult JavaCast<TResult>(this IJavaObject instance) where TResult : class, IJavaObject
			=> instance == null ? null : Java.Lang.Object.GetObject<TResult>(instance.Handle, JniHandleOwnership.DoNotTransfer);
	}

	/// <summary>A java.util.List read into C#: each element converted to T.</summary>
	public class JavaList<T> : Collection<T>
	{
		JavaList(IList<T> items) : base(items) { }

		public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return null;
			var list = (IList)Jvm.Get(handle);
			var items = list.Cast<object>().Select(x => (T)Jvm.FromJava(x, typeof(T))).ToList();
			if (transfer != JniHandleOwnership.DoNotTransfer)
				Jvm.Release(handle);
			return new JavaList<T>(items);
		}

		public static IntPtr ToLocalJniHandle(IList<T> items) => Jvm.NewRef(Jvm.ToJava(items));
	}

	public static class JNIEnv
	{
		public static IntPtr NewString(string text) => Jvm.NewRef(text);

		public static string GetString(IntPtr handle, JniHandleOwnership transfer)
		{
			var text = (string)Jvm.Get(handle);
			if (transfer != JniHandleOwnership.DoNotTransfer)
				Jvm.Release(handle);
			return text;
		}

		public static IntPtr NewGlobalRef(IntPtr handle) => Jvm.AddRef(handle);

		public static void DeleteLocalRef(IntPtr handle) => Jvm.Release(handle);

		public static void DeleteGlobalRef(IntPtr handle) => Jvm.Release(handle);

		public static IntPtr FindClass(string className) => Jvm.NewRef(Jvm.FindClass(className));

		public static IntPtr GetObjectClass(IntPtr handle) => Jvm.NewRef(Jvm.ClassOf(Jvm.Get(handle)));

		public static string GetClassNameFromInstance(IntPtr handle) => Jvm.ClassOf(Jvm.Get(handle)).Name.Replace('/', '.');

		public static bool IsInstanceOf(IntPtr handle, IntPtr classHandle) => Jvm.IsInstanceOf(Jvm.Get(handle), ((JavaClass)Jvm.Get(classHandle)).Name);

		public static IntPtr GetMethodID(IntPtr classHandle, string name, string signature) => Jvm.MethodId((JavaClass)Jvm.Get(classHandle), name, signature);

		public static IntPtr ToLocalJniHandle(IJavaObject value) => value == null ? IntPtr.Zero : Jvm.AddRef(value.Handle);

		public static IntPtr StartCreateInstance(string jniClassName, string signature, params JValue[] args)
		{
			object[] values;
			unsafe {
				fixed (JValue* p = args)
					values = ArgsFrom(signature, (long*)p);
			}
			return Jvm.NewRef(Boundary(() => Jvm.New(jniClassName, signature, values)));
		}

		public static void FinishCreateInstance(IntPtr handle, string signature, params JValue[] args) { }

		public static IntPtr NewArray<T>(T[] array) => Jvm.NewRef(Jvm.ToJava(array));

		public static Array GetArray(IntPtr handle, JniHandleOwnership transfer, Type elementType)
		{
			if (handle == IntPtr.Zero)
				return null;
			var source = (Array)Jvm.Get(handle);
			var result = Array.CreateInstance(elementType, source.Length);
			CopyArray(handle, result);
			if (transfer != JniHandleOwnership.DoNotTransfer)
				Jvm.Release(handle);
			return result;
		}

		/// <summary>Java array → C# array, element by element.</summary>
		public static void CopyArray(IntPtr source, Array destination)
		{
			var array = (Array)Jvm.Get(source);
			for (int i = 0; i < array.Length; i++)
				destination.SetValue(Jvm.FromJava(array.GetValue(i), destination.GetType().GetElementType()), i);
		}

		/// <summary>C# array → Java array, element by element.</summary>
		public static void CopyArray(Array source, IntPtr destination)
		{
			var array = (Array)Jvm.Get(destination);
			for (int i = 0; i < array.Length; i++)
				array.SetValue(Jvm.ToJava(source.GetValue(i)), i);
		}

		public static void CallVoidMethod(IntPtr handle, IntPtr method) { unsafe { CallVoidMethod(handle, method, null); } }
		public static bool CallBooleanMethod(IntPtr handle, IntPtr method) { unsafe { return CallBooleanMethod(handle, method, null); } }
		public static int CallIntMethod(IntPtr handle, IntPtr method) { unsafe { return CallIntMethod(handle, method, null); } }
		public static long CallLongMethod(IntPtr handle, IntPtr method) { unsafe { return CallLongMethod(handle, method, null); } }
		public static IntPtr CallObjectMethod(IntPtr handle, IntPtr method) { unsafe { return CallObjectMethod(handle, method, null); } }

		public static unsafe void CallVoidMethod(IntPtr handle, IntPtr method, JValue* args) => Call(handle, method, args);
		public static unsafe bool CallBooleanMethod(IntPtr handle, IntPtr method, JValue* args) => (bool)Call(handle, method, args);
		public static unsafe int CallIntMethod(IntPtr handle, IntPtr method, JValue* args) => (int)Call(handle, method, args);
		public static unsafe long CallLongMethod(IntPtr handle, IntPtr method, JValue* args) => (long)Call(handle, method, args);
		public static unsafe IntPtr CallObjectMethod(IntPtr handle, IntPtr method, JValue* args) => Jvm.NewRef(Call(handle, method, args));

		static unsafe object Call(IntPtr handle, IntPtr method, JValue* args)
		{
			var (name, sig) = Jvm.Method(method);
			var target = Jvm.Get(handle);
			var values = ArgsFrom(sig, (long*)args);
			return Boundary(() => Jvm.Invoke(target, name, sig, values, false));
		}

		/// <summary>Reads the argument slots as the JNI signature lays them out.</summary>
		internal static unsafe object[] ArgsFrom(string signature, long* args)
		{
			var ps = Jvm.Params(signature, out _);
			var values = new object[ps.Count];
			for (int i = 0; i < ps.Count; i++) {
				switch (ps[i][0]) {
				case 'Z': values[i] = args[i] != 0; break;
				case 'I': values[i] = (int)args[i]; break;
				case 'J': values[i] = args[i]; break;
				case 'L':
				case '[': values[i] = Jvm.Get(new IntPtr(args[i])); break;
				default: throw new NotSupportedException($"JNI argument type {ps[i]} in {signature}.");
				}
			}
			return values;
		}

		/// <summary>A Java exception leaving the Java side reaches C# as its managed Throwable wrapper.</summary>
		internal static object Boundary(Func<object> call)
		{
			try {
				return call();
			} catch (JavaThrowable e) {
				throw Java.Lang.Object.GetObject<Java.Lang.Throwable>(Jvm.NewRef(e), JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
