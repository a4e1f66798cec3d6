// Stand-in for the Java VM behind Mono.Android: Java-side objects are .NET objects kept in a table
// of handles; calls go by Java name and JNI signature to Java-side replacement classes
// ([JavaClass]) or back to C# peers through their [Register] connectors. A Java string is a .NET
// string, a Java array a .NET array, a java.util.List a .NET IList.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using Android.Runtime;

namespace Java.Interop
{
	/// <summary>Names the Java class a Java-side replacement class is, and the Java interfaces it implements.</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class JavaClassAttribute : Attribute
	{
		public JavaClassAttribute(string name, params string[] implements) { Name = name; Implements = implements; }
		public string Name { get; }
		public string[] Implements { get; }
	}

	/// <summary>A Java object of a class that only C# code implements (an ACW), bound to its peer.</summary>
	public sealed class JavaObject
	{
		public JavaObject(string className) { ClassName = className; }
		public string ClassName { get; }
	}

	/// <summary>A java.lang.Class: its JNI name and the .NET type behind it (replacement or peer type), if any.</summary>
	public sealed class JavaClass
	{
		internal JavaClass(string name, Type type) { Name = name; Type = type; }
		public string Name { get; }
		public Type Type { get; }
	}

	/// <summary>java.lang.Throwable on the Java side; replacement errors derive from it and are thrown as .NET exceptions.</summary>
	[JavaClass("java/lang/Throwable")]
	public class JavaThrowable : Exception
	{
		public JavaThrowable() { }
		public JavaThrowable(string message) : base(message) { }
		public JavaThrowable(string message, JavaThrowable cause) : base(message, cause) { }
		/// <summary>
		/// Exception.Message is never null: with no message it gives a default text, so getMessage
		/// here never returns null, whereas Java's getMessage returns null for a throwable made
		/// without a message.
		/// </summary>
		public string getMessage() => Message;
	}

	public static class Jvm
	{
		sealed class Entry { public object Value; public int Count; }

		static readonly object gate = new object();
		static readonly Dictionary<long, Entry> table = new Dictionary<long, Entry>();
		static readonly Dictionary<object, long> ids = new Dictionary<object, long>(ReferenceEqualityComparer.Instance);
		static readonly ConditionalWeakTable<object, IJavaObject> peers = new ConditionalWeakTable<object, IJavaObject>();
		static readonly List<(string Name, string Sig)> methodIds = new List<(string, string)>();
		static readonly Dictionary<string, JavaClass> classObjects = new Dictionary<string, JavaClass>();
		static readonly ConcurrentDictionary<(Type, string, string), MethodInfo> registered = new ConcurrentDictionary<(Type, string, string), MethodInfo>();
		static long next = 0x1000;
		static readonly Lazy<Assembly[]> assemblies = new Lazy<Assembly[]>(LoadAssemblies);
		static readonly Lazy<Dictionary<string, Type>> replacements = new Lazy<Dictionary<string, Type>>(FindReplacements);

		#region Handles

		/// <summary>
		/// One handle stands for each object here, with a count. Every NewRef of the same object
		/// returns that handle and adds one, so the handle stays valid until Release has run as
		/// many times. In JNI, each reference is deleted on its own.
		/// </summary>
		public static IntPtr NewRef(object value)
		{
			if (value == null)
				return IntPtr.Zero;
			lock (gate) {
				if (ids.TryGetValue(value, out long id)) {
					table[id].Count++;
					return new IntPtr(id);
				}
				id = next += 8;
				table[id] = new Entry { Value = value, Count = 1 };
				ids[value] = id;
				return new IntPtr(id);
			}
		}

		public static object Get(IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return null;
			lock (gate) {
				if (table.TryGetValue((long)handle, out var e))
					return e.Value;
			}
			throw new InvalidOperationException($"JNI handle 0x{(long)handle:x} is not valid (deleted or never made).");
		}

		internal static IntPtr AddRef(IntPtr handle) => NewRef(Get(handle));

		public static void Release(IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return;
			lock (gate) {
				if (table.TryGetValue((long)handle, out var e) && --e.Count == 0) {
					table.Remove((long)handle);
					ids.Remove(e.Value);
				}
			}
		}

		#endregion

		#region Classes and peers

		/// <summary>A binding type wraps a Java class that exists on the Java side; any other Java.Lang.Object type is C# code (a peer).</summary>
		public static bool IsBindingType(Type type) => type.GetCustomAttribute<RegisterAttribute>(false)?.DoNotGenerateAcw == true;

		/// <summary>The C# peer of a Java-side object: the object itself when it is one, else the one bound to it.</summary>
		public static IJavaObject PeerOf(object value)
		{
			if (value is IJavaObject j && !IsBindingType(value.GetType()))
				return j;
			return value != null && peers.TryGetValue(value, out var p) ? p : null;
		}

		internal static void LinkPeer(object javaObject, IJavaObject peer) => peers.AddOrUpdate(javaObject, peer);

		/// <summary>Every assembly of the app: those loaded and those shipped beside it (as in the APK).</summary>
		public static Assembly[] Assemblies => assemblies.Value;

		static Assembly[] LoadAssemblies()
		{
			var loaded = new HashSet<string>(AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetName().Name));
			foreach (var file in Directory.GetFiles(AppContext.BaseDirectory, "*.dll")) {
				try {
					var name = AssemblyName.GetAssemblyName(file);
					if (loaded.Add(name.Name))
						Assembly.Load(name);
				} catch (Exception) {
					// Not a managed assembly, or one that cannot load here: not part of the app.
				}
			}
			var all = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).ToArray();
			foreach (var a in JavaAssemblies(all))
				a.GetType("Java.Interop.__TypeRegistrations")?.GetMethod("RegisterPackages", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(null, null);
			return all;
		}

		static IEnumerable<Assembly> JavaAssemblies(Assembly[] all)
		{
			var self = typeof(Jvm).Assembly;
			return all.Where(a => a == self || a.GetReferencedAssemblies().Any(n => n.Name == self.GetName().Name));
		}

		static Type ReplacementType(string name) => replacements.Value.TryGetValue(name, out var type) ? type : null;

		static Dictionary<string, Type> FindReplacements()
		{
			var map = new Dictionary<string, Type>();
			foreach (var a in JavaAssemblies(Assemblies)) {
				Type[] types;
				try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
				foreach (var t in types) {
					var attr = t.GetCustomAttribute<JavaClassAttribute>(false);
					if (attr != null)
						map[attr.Name] = t;
				}
			}
			return map;
		}

		/// <summary>
		/// An unknown name does not fail here: it gets a JavaClass whose Type is null, unlike JNI's
		/// FindClass, which raises NoClassDefFoundError for a class that does not exist.
		/// </summary>
		public static JavaClass FindClass(string name)
		{
			var type = ReplacementType(name);
			lock (gate) {
				if (!classObjects.TryGetValue(name, out var c))
					classObjects[name] = c = new JavaClass(name, type);
				return c;
			}
		}

		/// <summary>The Java class and interface names an object is an instance of, its own class first.</summary>
		public static List<string> JavaNames(object value)
		{
			var names = new List<string>();
			switch (value) {
			case string _:
				names.AddRange(new[] { "java/lang/String", "java/lang/CharSequence" });
				break;
			case JavaClass _:
				names.Add("java/lang/Class");
				break;
			case Array a:
				// Every array whose elements are not strings is named "[Ljava/lang/Object;" here,
				// so an int[] is not "[I" as its class would be in Java.
				names.Add("[" + (a.GetType().GetElementType() == typeof(string) ? "Ljava/lang/String;" : "Ljava/lang/Object;"));
				break;
			case IList _:
				names.AddRange(new[] { "java/util/ArrayList", "java/util/List", "java/util/Collection" });
				break;
			case JavaObject o:
				names.Add(o.ClassName);
				break;
			}
			var type = value.GetType();
			if (value is IJavaObject && !IsBindingType(type) && type.GetCustomAttribute<RegisterAttribute>(false) == null)
				names.Add("mono/" + type.FullName.Replace('.', '/'));
			for (var t = type; t != null; t = t.BaseType) {
				var jc = t.GetCustomAttribute<JavaClassAttribute>(false);
				if (jc != null)
					names.Add(jc.Name);
				if (jc != null)
					names.AddRange(jc.Implements);
				var reg = t.GetCustomAttribute<RegisterAttribute>(false);
				if (reg != null)
					names.Add(reg.Name);
			}
			foreach (var i in type.GetInterfaces()) {
				var reg = i.GetCustomAttribute<RegisterAttribute>(false);
				if (reg != null)
					names.Add(reg.Name);
			}
			if (!(value is IJavaObject) && peers.TryGetValue(value, out var peer))
				names.AddRange(JavaNames(peer).Where(n => !n.StartsWith("java/lang/Object")));
			names.Add("java/lang/Object");
			return names.Distinct().ToList();
		}

		public static JavaClass ClassOf(object value)
		{
			string name = JavaNames(value)[0];
			var type = ReplacementType(name) ?? (value is IJavaObject ? value.GetType() : null);
			lock (gate) {
				if (!classObjects.TryGetValue(name, out var c))
					classObjects[name] = c = new JavaClass(name, type);
				return c;
			}
		}

		/// <summary>
		/// A null value gives false here, whereas JNI's IsInstanceOf answers true for null, which
		/// can be cast to any class.
		/// </summary>
		public static bool IsInstanceOf(object value, string className) => value != null && JavaNames(value).Contains(className);

		#endregion

		#region Methods

		/// <summary>
		/// The id here stands for the name and signature alone and is shared by every class that
		/// has them, where a JNI method id belongs to one class. A class with no .NET type accepts
		/// any name and signature without a lookup.
		/// </summary>
		internal static IntPtr MethodId(JavaClass c, string name, string sig)
		{
			bool found = c.Type == null
				|| (c.Type.GetCustomAttribute<JavaClassAttribute>(false) != null ? FindJavaMethod(c.Type, name, sig, false) != null : FindRegistered(c.Type, name, sig) != null);
			if (!found)
				throw new MissingMethodException($"Java method {c.Name}.{name}{sig} does not exist on the Java side.");
			lock (gate) {
				int index = methodIds.IndexOf((name, sig));
				if (index < 0)
					methodIds.Add((name, sig));
				return new IntPtr(index < 0 ? methodIds.Count : index + 1);
			}
		}

		internal static (string Name, string Sig) Method(IntPtr id)
		{
			lock (gate)
				return methodIds[(int)id - 1];
		}

		/// <summary>A virtual call from the Java side: to the C# peer's override where there is one, else to the replacement.</summary>
		public static object Call(object target, string name, string sig, params object[] args) => Invoke(target, name, sig, args, false);

		public static object CallStatic(string className, string name, string sig, params object[] args)
		{
			var type = FindClass(className).Type;
			var m = type == null ? null : FindJavaMethod(type, name, sig, true);
			if (m == null)
				throw new MissingMethodException($"Java static method {className}.{name}{sig} does not exist on the Java side.");
			return Run(m, null, args);
		}

		/// <summary>Makes a Java-side object of the class: a replacement instance, or an ACW object for a class only C# implements.</summary>
		public static object New(string className, string sig, object[] args)
		{
			var type = FindClass(className).Type;
			if (type == null || type.GetCustomAttribute<JavaClassAttribute>(false) == null)
				return new JavaObject(className);
			var ps = Params(sig, out _);
			var ctor = type.GetConstructors().FirstOrDefault(c => Fits(ps, c.GetParameters()));
			if (ctor == null)
				throw new MissingMethodException($"Java constructor {className}.<init>{sig} does not exist on the Java side.");
			try {
				return ctor.Invoke(Convert(ctor.GetParameters(), args));
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}

		internal static object Invoke(object target, string name, string sig, object[] args, bool nonVirtual)
		{
			if (target == null)
				throw new NullReferenceException($"Java method {name}{sig} called on a null object.");
			var peer = nonVirtual ? null : PeerOf(target);
			if (peer != null && TryCallPeer(peer, target, name, sig, args, out object result))
				return result;
			var m = target.GetType().GetCustomAttribute<JavaClassAttribute>() != null ? FindJavaMethod(target.GetType(), name, sig, false) : null;
			if (m == null)
				throw new MissingMethodException($"Java method {ClassOf(target).Name}.{name}{sig} does not exist on the Java side.");
			return Run(m, target, args);
		}

		static object Run(MethodInfo m, object target, object[] args)
		{
			try {
				return m.Invoke(target, Convert(m.GetParameters(), args));
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}

		/// <summary>The member of a C# type (or its interfaces) that [Register] binds to the Java method.</summary>
		static MethodInfo FindRegistered(Type type, string name, string sig)
		{
			return registered.GetOrAdd((type, name, sig), key => {
				const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
				var types = new List<Type>();
				for (var t = type; t != null; t = t.BaseType)
					types.Add(t);
				types.AddRange(type.GetInterfaces());
				foreach (var t in types) {
					foreach (var m in t.GetMethods(all)) {
						var reg = m.GetCustomAttribute<RegisterAttribute>(false);
						if (reg != null && reg.Name == name && reg.Signature == sig)
							return m;
					}
					foreach (var p in t.GetProperties(all)) {
						var reg = p.GetCustomAttribute<RegisterAttribute>(false);
						if (reg != null && reg.Name == name && reg.Signature == sig)
							return p.GetMethod;
					}
				}
				return null;
			});
		}

		static bool TryCallPeer(IJavaObject peer, object target, string name, string sig, object[] args, out object result)
		{
			result = null;
			var m = FindRegistered(peer.GetType(), name, sig);
			if (m == null)
				return false;
			if (!m.DeclaringType.IsInterface) {
				// A virtual member of a bound Java class reaches C# only where C# code overrides it.
				var impl = peer.GetType().GetMethod(m.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, m.GetParameters().Select(p => p.ParameterType).ToArray(), null);
				if (impl == null || IsBindingType(impl.DeclaringType))
					return false;
			}
			string connector = m.GetCustomAttribute<RegisterAttribute>(false)?.Connector ?? m.DeclaringType.GetProperties().First(p => p.GetMethod == m).GetCustomAttribute<RegisterAttribute>().Connector;
			int colon = connector.IndexOf(':');
			var handlerType = colon < 0 ? m.DeclaringType : Type.GetType(connector.Substring(colon + 1), true);
			var getHandler = handlerType.GetMethod(colon < 0 ? connector : connector.Substring(0, colon), BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)
				?? throw new MissingMethodException($"Connector {connector} of {m.DeclaringType}.{m.Name} not found.");
			var handler = (Delegate)getHandler.Invoke(null, null);
			var ps = Params(sig, out string ret);
			var types = handler.Method.GetParameters();
			var call = new object[ps.Count + 2];
			var refs = new List<IntPtr>();
			call[0] = IntPtr.Zero;
			refs.Add((IntPtr)(call[1] = NewRef(target)));
			for (int i = 0; i < ps.Count; i++) {
				if (IsReference(ps[i]))
					refs.Add((IntPtr)(call[i + 2] = NewRef(args[i])));
				else
					call[i + 2] = System.Convert.ChangeType(args[i], types[i + 2].ParameterType);
			}
			try {
				object r = handler.DynamicInvoke(call);
				if (IsReference(ret)) {
					result = Get((IntPtr)r);
					Release((IntPtr)r);
				} else
					result = r;
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			} finally {
				refs.ForEach(Release);
			}
			return true;
		}

		/// <summary>A replacement method: named as Java names it, with parameters that fit the JNI signature.</summary>
		static MethodInfo FindJavaMethod(Type type, string name, string sig, bool isStatic)
		{
			var ps = Params(sig, out string ret);
			var flags = BindingFlags.Public | (isStatic ? BindingFlags.Static : BindingFlags.Instance);
			return type.GetMethods(flags).FirstOrDefault(m => m.Name == name && Fits(ret, m.ReturnType) && Fits(ps, m.GetParameters()));
		}

		#endregion

		#region Signatures and values

		internal static List<string> Params(string sig, out string ret)
		{
			var list = new List<string>();
			int i = 1;
			while (sig[i] != ')') {
				int start = i;
				while (sig[i] == '[')
					i++;
				i = sig[i] == 'L' ? sig.IndexOf(';', i) + 1 : i + 1;
				list.Add(sig.Substring(start, i - start));
			}
			ret = sig.Substring(i + 1);
			return list;
		}

		internal static bool IsReference(string desc) => desc[0] == 'L' || desc[0] == '[';

		static bool Fits(List<string> descs, ParameterInfo[] ps) => descs.Count == ps.Length && descs.Zip(ps, (d, p) => Fits(d, p.ParameterType)).All(x => x);

		static bool Fits(string desc, Type t)
		{
			switch (desc[0]) {
			case 'V': return t == typeof(void);
			case 'Z': return t == typeof(bool);
			case 'B': return t == typeof(sbyte);
			case 'C': return t == typeof(char);
			case 'S': return t == typeof(short);
			case 'I': return t == typeof(int);
			case 'J': return t == typeof(long);
			case 'F': return t == typeof(float);
			case 'D': return t == typeof(double);
			case '[': return t.IsArray ? Fits(desc.Substring(1), t.GetElementType()) : t == typeof(object);
			}
			string cls = desc.Substring(1, desc.Length - 2);
			bool isList = t != typeof(string) && !t.IsArray && (typeof(IList).IsAssignableFrom(t) || (t.IsGenericType && typeof(IEnumerable).IsAssignableFrom(t)));
			switch (cls) {
			case "java/lang/Object": return !t.IsValueType && t != typeof(void);
			case "java/lang/String":
			case "java/lang/CharSequence": return t == typeof(string) || t == typeof(object);
			case "java/util/List":
			case "java/util/Collection": return isList || t == typeof(object);
			}
			return !t.IsValueType && t != typeof(void) && t != typeof(string) && !t.IsArray && !isList;
		}

		static object[] Convert(ParameterInfo[] ps, object[] args)
		{
			var result = new object[ps.Length];
			for (int i = 0; i < ps.Length; i++)
				result[i] = ToParameter(args[i], ps[i].ParameterType);
			return result;
		}

		/// <summary>A Java-side value as a replacement method's parameter of type t.</summary>
		static object ToParameter(object value, Type t)
		{
			if (value == null)
				return t.IsValueType ? Activator.CreateInstance(t) : null;
			if (t.IsInstanceOfType(value))
				return value;
			if (t.IsArray && value is Array a) {
				var copy = Array.CreateInstance(t.GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++)
					copy.SetValue(ToParameter(a.GetValue(i), t.GetElementType()), i);
				return copy;
			}
			var element = t.IsGenericType ? t.GetGenericArguments()[0] : null;
			if (element != null && value is IList l && t.IsAssignableFrom(typeof(List<>).MakeGenericType(element))) {
				var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(element));
				foreach (var item in l)
					list.Add(ToParameter(item, element));
				return list;
			}
			var peer = PeerOf(value);
			if (peer != null && t.IsInstanceOfType(peer))
				return peer;
			if (t.IsPrimitive)
				return System.Convert.ChangeType(value, t);
			throw new InvalidCastException($"Java value of class {ClassOf(value).Name} does not fit parameter type {t}.");
		}

		/// <summary>A C# value as the Java side holds it: the object behind a Java.Lang.Object, copies of arrays and lists.</summary>
		public static object ToJava(object value)
		{
			switch (value) {
			case null: return null;
			case string _: return value;
			case IJavaObject j: return Get(j.Handle);
			case Array a:
				var type = a.GetType().GetElementType();
				var copy = Array.CreateInstance(type == typeof(string) || type.IsPrimitive ? type : typeof(object), a.Length);
				for (int i = 0; i < a.Length; i++)
					copy.SetValue(ToJava(a.GetValue(i)), i);
				return copy;
			case IList l:
				return l.Cast<object>().Select(ToJava).ToList();
			}
			return value;
		}

		/// <summary>A Java-side value as C# sees it with type t: Java objects wrapped (or their peers), strings and values as they are.</summary>
		public static object FromJava(object value, Type t)
		{
			if (value == null)
				return null;
			if (typeof(IJavaObject).IsAssignableFrom(t))
				return Java.Lang.Object.GetObject(NewRef(value), JniHandleOwnership.TransferLocalRef, t);
			if (t.IsInstanceOfType(value))
				return value;
			return System.Convert.ChangeType(value, t);
		}

		#endregion
	}
}
