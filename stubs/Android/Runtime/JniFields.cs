// Stand-in for Java.Interop's field access as the generated bindings use it (JniPeerMembers'
// InstanceFields/StaticFields with "name.descriptor" keys) over the Java side in Jvm: a
// replacement class's public field or property of the Java name; and JNIEnv.GetJniName.
using System;
using System.Reflection;
using Android.Runtime;

namespace Java.Interop
{
	public enum JniObjectReferenceType
	{
		Invalid = 0,
	}

	public partial struct JniObjectReference
	{
		public JniObjectReference(IntPtr handle, JniObjectReferenceType type) : this(handle) { }
	}

	public partial class JniPeerMembers
	{
		JniInstanceFields instanceFields;
		JniStaticFields staticFields;

		public JniInstanceFields InstanceFields => instanceFields ??= new JniInstanceFields(this);

		public JniStaticFields StaticFields => staticFields ??= new JniStaticFields(this);

		/// <summary>The Java field of a replacement object or class, by its Java name; a missing one fails loudly.</summary>
		static MemberInfo Field(Type type, string className, string encodedMember, bool isStatic)
		{
			string name = encodedMember.Substring(0, encodedMember.IndexOf('.'));
			var flags = BindingFlags.Public | (isStatic ? BindingFlags.Static : BindingFlags.Instance);
			return (MemberInfo)type?.GetField(name, flags) ?? type?.GetProperty(name, flags)
				?? throw new MissingFieldException($"Java field {className}.{encodedMember} does not exist on the Java side.");
		}

		static object Get(MemberInfo m, object target) => m is FieldInfo f ? f.GetValue(target) : ((PropertyInfo)m).GetValue(target);

		public sealed class JniInstanceFields
		{
			readonly JniPeerMembers members;

			internal JniInstanceFields(JniPeerMembers members) { this.members = members; }

			public JniObjectReference GetObjectValue(string encodedMember, IJavaObject self)
			{
				var target = Jvm.Get(self.Handle);
				return new JniObjectReference(Jvm.NewRef(Get(Field(target.GetType(), members.JniPeerTypeName, encodedMember, false), target)));
			}

			public void SetValue(string encodedMember, IJavaObject self, JniObjectReference value)
			{
				var target = Jvm.Get(self.Handle);
				var m = Field(target.GetType(), members.JniPeerTypeName, encodedMember, false);
				var v = Jvm.Get(value.Handle);
				if (m is FieldInfo f)
					f.SetValue(target, v);
				else
					((PropertyInfo)m).SetValue(target, v);
			}
		}

		public sealed class JniStaticFields
		{
			readonly JniPeerMembers members;

			internal JniStaticFields(JniPeerMembers members) { this.members = members; }

			public JniObjectReference GetObjectValue(string encodedMember)
				=> new JniObjectReference(Jvm.NewRef(Get(Field(Jvm.FindClass(members.JniPeerTypeName).Type, members.JniPeerTypeName, encodedMember, true), null)));
		}
	}
}

namespace Android.Runtime
{
	public static partial class JNIEnv
	{
		/// <summary>The JNI name ("pkg/Class") that a binding or peer type is registered under.</summary>
		public static string GetJniName(Type type)
			=> type.GetCustomAttribute<RegisterAttribute>(false)?.Name ?? "mono/" + type.FullName.Replace('.', '/');
	}
}
