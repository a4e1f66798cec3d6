// Stand-in for Java.Interop's peer members as the generated bindings use them: JniPeerMembers /
// XAPeerMembers ("name.(sig)" keys), JniObjectReference, JniArgumentValue, JniType, TypeManager
// and JavaTypeParametersAttribute, all over the Java side in Jvm.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Java.Interop
{
	public partial struct JniObjectReference
	{
		public JniObjectReference(IntPtr handle) { Handle = handle; }
		public IntPtr Handle { get; }
	}

	public struct JniArgumentValue
	{
		internal long value;
		public JniArgumentValue(IntPtr handle) { value = (long)handle; }
		public JniArgumentValue(bool z) { value = z ? 1 : 0; }
		public JniArgumentValue(int i) { value = i; }
		public JniArgumentValue(long j) { value = j; }
	}

	public sealed class JniType
	{
		internal JniType(IntPtr handle) { PeerReference = new JniObjectReference(handle); }
		public JniObjectReference PeerReference { get; }
	}

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method)]
	public sealed class JavaTypeParametersAttribute : Attribute
	{
		public JavaTypeParametersAttribute(string[] typeParameters) { TypeParameters = typeParameters; }
		public string[] TypeParameters { get; }
	}

	public partial class JniPeerMembers
	{
		JniType type;

		public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			InstanceMethods = new JniInstanceMethods(this);
			StaticMethods = new JniStaticMethods(this);
		}

		public string JniPeerTypeName { get; }
		public Type ManagedPeerType { get; }
		public JniType JniPeerType => type ??= new JniType(JNIEnv.FindClass(JniPeerTypeName));
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }

		internal static (string Name, string Sig) Split(string encodedMember)
		{
			int dot = encodedMember.IndexOf('.');
			return (encodedMember.Substring(0, dot), encodedMember.Substring(dot + 1));
		}

		public sealed class JniInstanceMethods
		{
			readonly JniPeerMembers members;

			internal JniInstanceMethods(JniPeerMembers members) { this.members = members; }

			/// <summary>
			/// declaringType is ignored in this stub, so the object is always of JniPeerTypeName's
			/// class, whereas Java.Interop uses declaringType to choose which Java class to create.
			/// </summary>
			public unsafe JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
			{
				var args = JNIEnv.ArgsFrom(constructorSignature, (long*)parameters);
				return new JniObjectReference(Jvm.NewRef(JNIEnv.Boundary(() => Jvm.New(members.JniPeerTypeName, constructorSignature, args))));
			}

			/// <summary>
			/// Empty in this stub, because StartCreateInstance has already run the constructor; in
			/// Java.Interop this call runs the constructor when StartCreateInstance has only
			/// allocated the object.
			/// </summary>
			public unsafe void FinishCreateInstance(string constructorSignature, IJavaObject self, JniArgumentValue* parameters) { }

			/// <summary>From a C# subclass (a base call) the Java method runs non-virtually, as JNI does past the threshold class.</summary>
			unsafe object Invoke(string encodedMember, IJavaObject self, JniArgumentValue* parameters, bool nonVirtual)
			{
				var (name, sig) = Split(encodedMember);
				var args = JNIEnv.ArgsFrom(sig, (long*)parameters);
				var target = Jvm.Get(self.Handle);
				nonVirtual |= !Jvm.IsBindingType(self.GetType());
				return JNIEnv.Boundary(() => Jvm.Invoke(target, name, sig, args, nonVirtual));
			}

			public unsafe JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaObject self, JniArgumentValue* parameters)
				=> new JniObjectReference(Jvm.NewRef(Invoke(encodedMember, self, parameters, false)));
			public unsafe JniObjectReference InvokeNonvirtualObjectMethod(string encodedMember, IJavaObject self, JniArgumentValue* parameters)
				=> new JniObjectReference(Jvm.NewRef(Invoke(encodedMember, self, parameters, true)));
			public unsafe bool InvokeVirtualBooleanMethod(string encodedMember, IJavaObject self, JniArgumentValue* parameters)
				=> (bool)Invoke(encodedMember, self, parameters, false);
			public unsafe long InvokeVirtualInt64Method(string encodedMember, IJavaObject self, JniArgumentValue* parameters)
				=> (long)Invoke(encodedMember, self, parameters, false);
			public unsafe void InvokeVirtualVoidMethod(string encodedMember, IJavaObject self, JniArgumentValue* parameters)
				=> Invoke(encodedMember, self, parameters, false);
			public unsafe void InvokeNonvirtualVoidMethod(string encodedMember, IJavaObject self, JniArgumentValue* parameters)
				=> Invoke(encodedMember, self, parameters, true);
		}

		public sealed class JniStaticMethods
		{
			readonly JniPeerMembers members;

			internal JniStaticMethods(JniPeerMembers members) { this.members = members; }

			unsafe object Invoke(string encodedMember, JniArgumentValue* parameters)
			{
				var (name, sig) = Split(encodedMember);
				var args = JNIEnv.ArgsFrom(sig, (long*)parameters);
				return JNIEnv.Boundary(() => Jvm.CallStatic(members.JniPeerTypeName, name, sig, args));
			}

			public unsafe JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters)
				=> new JniObjectReference(Jvm.NewRef(Invoke(encodedMember, parameters)));
			public unsafe bool InvokeBooleanMethod(string encodedMember, JniArgumentValue* parameters)
				=> (bool)Invoke(encodedMember, parameters);
			public unsafe void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters)
				=> Invoke(encodedMember, parameters);
		}
	}

	public class XAPeerMembers : JniPeerMembers
	{
		public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType) { }
	}

	/// <summary>Java class → managed binding type, as the bindings' __TypeRegistrations register it per package.</summary>
	public static class TypeManager
	{
		static readonly Dictionary<string, List<Converter<string, Type>>> packages = new Dictionary<string, List<Converter<string, Type>>>();

		public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
		{
			lock (TypeManager.packages) {
				for (int i = 0; i < packages.Length; i++) {
					if (!TypeManager.packages.TryGetValue(packages[i], out var list))
						TypeManager.packages[packages[i]] = list = new List<Converter<string, Type>>();
					list.Add(lookups[i]);
				}
			}
		}

		public static string LookupTypeMapping(string[] mappings, string javaType)
		{
			foreach (var m in mappings)
				if (m.StartsWith(javaType + ":", StringComparison.Ordinal))
					return m.Substring(javaType.Length + 1);
			return null;
		}

		internal static Type GetJavaToManagedType(string javaClass)
		{
			int slash = javaClass.LastIndexOf('/');
			List<Converter<string, Type>> lookups;
			lock (packages) {
				if (slash < 0 || !packages.TryGetValue(javaClass.Substring(0, slash), out lookups))
					return null;
				lookups = new List<Converter<string, Type>>(lookups);
			}
			foreach (var lookup in lookups) {
				var type = lookup(javaClass);
				if (type != null)
					return type;
			}
			return null;
		}
	}
}
