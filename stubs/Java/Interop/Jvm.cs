// Stand-in for the Java VM behind JNI: a table of handles (local and global references) to the
// objects of the stand-in Java side, a class registry keyed by JNI name, and method dispatch. A call
// on a Java-side object runs its class's C# body; a call on a managed peer (a Java.Lang.Object
// subclass acting as its own Java object) goes through the method's [Register] connector
// (Get...Handler -> n_... delegate), as on a device.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Android.Runtime;

namespace StandIn
{
	/// <summary>A Java class: a Java-side one with C# bodies, one made for a bound name, or one made for a managed type.</summary>
	public sealed class JavaClass
	{
		internal JavaClass(string name, JavaClass super, IEnumerable<JavaClass> interfaces)
		{
			Name = name;
			Super = super;
			Interfaces = interfaces.ToList();
		}

		public string Name { get; }
		public JavaClass Super { get; }
		public IReadOnlyList<JavaClass> Interfaces { get; }
		internal Type ManagedType;

		/// <summary>Bodies keyed by name and signature ("loadAd()V", "&lt;init&gt;(...)V"); static ones get a null receiver.</summary>
		public Dictionary<string, Func<object, object[], object>> Methods { get; } = new Dictionary<string, Func<object, object[], object>>();
		public Dictionary<string, object> StaticFields { get; } = new Dictionary<string, object>();

		/// <summary>Makes a new instance (before its constructor runs).</summary>
		public Func<JavaClass, JavaObject> Allocate = c => new JavaObject(c);

		public JavaClass On(string nameAndSignature, Func<object, object[], object> body)
		{
			Methods[nameAndSignature] = body;
			return this;
		}

		public bool IsA(JavaClass other) => Name == other.Name || (Super?.IsA(other) ?? false) || Interfaces.Any(i => i.IsA(other));

		internal Func<object, object[], object> Find(string key) => Methods.TryGetValue(key, out var body) ? body : Super?.Find(key);
	}

	/// <summary>An instance of a Java-side class.</summary>
	public class JavaObject
	{
		public JavaObject(JavaClass javaClass) { Class = javaClass; }
		public JavaClass Class { get; }
	}

	public static class Jvm
	{
		sealed class JavaMethod
		{
			public string Name, Signature;
		}

		static readonly object gate = new object();
		static readonly Dictionary<IntPtr, object> refs = new Dictionary<IntPtr, object>();
		static readonly Dictionary<string, JavaClass> classes = new Dictionary<string, JavaClass>();
		static readonly Dictionary<Type, JavaClass> managed_classes = new Dictionary<Type, JavaClass>();
		static readonly Dictionary<string, IntPtr> method_ids = new Dictionary<string, IntPtr>();
		static readonly Dictionary<object, Java.Lang.Object> peers = new Dictionary<object, Java.Lang.Object>(ReferenceEqualityComparer.Instance);
		static readonly Dictionary<(Type, string), Delegate> handlers = new Dictionary<(Type, string), Delegate>();
		static Dictionary<string, List<Type>> bound;
		static int bound_assemblies;
		static long next_ref;

		static Jvm()
		{
			// The class path: the ad SDK's Java side.
			AdsJava.Define();
		}

		// ---- references ----

		public static IntPtr NewRef(object target)
		{
			if (target == null) return IntPtr.Zero;
			lock (gate)
			{
				var handle = new IntPtr(++next_ref);
				refs[handle] = target;
				return handle;
			}
		}

		public static object Deref(IntPtr handle)
		{
			if (handle == IntPtr.Zero) return null;
			lock (gate)
				return refs.TryGetValue(handle, out var target) ? target : throw new ArgumentException("Invalid JNI reference 0x" + handle.ToString("x"));
		}

		public static void DeleteRef(IntPtr handle)
		{
			lock (gate) refs.Remove(handle);
		}

		internal static Java.Lang.Object PeerOf(object target)
		{
			if (target is Java.Lang.Object self) return self;
			lock (gate) return peers.TryGetValue(target, out var peer) ? peer : null;
		}

		internal static void SetPeer(object target, Java.Lang.Object peer)
		{
			if (target is Java.Lang.Object) return;
			lock (gate) peers[target] = peer;
		}

		internal static void RemovePeer(object target, Java.Lang.Object peer)
		{
			lock (gate)
				if (target != null && peers.TryGetValue(target, out var p) && p == peer) peers.Remove(target);
		}

		// ---- classes ----

		/// <summary>Defines a Java-side class (replacing one of that name).</summary>
		public static JavaClass DefineClass(string name, string super, params string[] interfaces)
		{
			var c = new JavaClass(name, name == "java/lang/Object" ? null : FindClass(super ?? "java/lang/Object"), interfaces.Select(FindClass));
			lock (gate) classes[name] = c;
			return c;
		}

		/// <summary>The class of that name; one not defined is made from the binding's interface of that name, or empty.</summary>
		public static JavaClass FindClass(string name)
		{
			lock (gate)
				if (classes.TryGetValue(name, out var c)) return c;
			var iface = BoundTypes(name).FirstOrDefault(t => t.IsInterface);
			var bases = iface == null ? new string[0] : iface.GetInterfaces().Select(i => i.GetCustomAttribute<RegisterAttribute>(false)?.Name).Where(n => n != null).ToArray();
			return DefineClass(name, null, bases);
		}

		public static JavaClass ClassOf(object target)
		{
			switch (target)
			{
				case JavaObject o: return o.Class;
				case JavaClass _: return FindClass("java/lang/Class");
				case string _: return FindClass("java/lang/String");
				case List<object> _: return FindClass("java/util/ArrayList");
				case Java.Lang.Object peer: return ManagedClass(peer.GetType());
				default: return FindClass("java/lang/Object");
			}
		}

		/// <summary>The class a managed type stands for: its own [Register] name or a made-up one, with the bound interfaces it implements.</summary>
		static JavaClass ManagedClass(Type type)
		{
			if (type == typeof(Java.Lang.Object)) return FindClass("java/lang/Object");
			lock (gate)
				if (managed_classes.TryGetValue(type, out var known)) return known;
			var name = type.GetCustomAttribute<RegisterAttribute>(false)?.Name ?? "managed/" + type.FullName.Replace('.', '/');
			var interfaces = type.GetInterfaces().Select(i => i.GetCustomAttribute<RegisterAttribute>(false)?.Name).Where(n => n != null).Select(FindClass);
			var c = new JavaClass(name, ManagedClass(type.BaseType), interfaces) { ManagedType = type };
			lock (gate) managed_classes[type] = c;
			return c;
		}

		/// <summary>Managed types whose type-level [Register] names that Java class or interface.</summary>
		internal static IEnumerable<Type> BoundTypes(string name)
		{
			var assemblies = AppDomain.CurrentDomain.GetAssemblies();
			lock (gate)
			{
				if (bound == null || bound_assemblies != assemblies.Length)
				{
					bound = new Dictionary<string, List<Type>>();
					bound_assemblies = assemblies.Length;
					// Bound types live in the stand-ins and in assemblies built against them.
					foreach (var a in assemblies)
					{
						if (a.IsDynamic || (a != typeof(Jvm).Assembly && !a.GetReferencedAssemblies().Any(n => n.Name == typeof(Jvm).Assembly.GetName().Name))) continue;
						Type[] types;
						try { types = a.GetTypes(); }
						catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
						foreach (var t in types)
							if (t.GetCustomAttribute<RegisterAttribute>(false) is RegisterAttribute r)
							{
								if (!bound.TryGetValue(r.Name, out var list)) bound[r.Name] = list = new List<Type>();
								list.Add(t);
							}
					}
				}
				return bound.TryGetValue(name, out var found) ? found.ToArray() : new Type[0];
			}
		}

		/// <summary>The invoker named in an interface's [Register].</summary>
		internal static Type InvokerOf(Type iface)
		{
			var name = iface.GetCustomAttribute<RegisterAttribute>(false)?.Connector;
			return (string.IsNullOrEmpty(name) ? null : iface.Assembly.GetType(name.Replace('/', '+')))
				?? throw new InvalidCastException("No invoker for " + iface.FullName);
		}

		/// <summary>The most derived managed class bound to the object's Java class (or a super of it) that fits the wanted type.</summary>
		internal static Type BoundClass(JavaClass c, Type wanted)
		{
			for (; c != null; c = c.Super)
				foreach (var t in BoundTypes(c.Name))
					if (!t.IsInterface && !t.IsAbstract && wanted.IsAssignableFrom(t)) return t;
			return wanted;
		}

		// ---- methods ----

		internal static IntPtr MethodId(JavaClass c, string name, string signature)
		{
			if (c.ManagedType != null) Handler(c.ManagedType, name, signature);
			else if (c.Methods.Count > 0 && c.Find(name + signature) == null)
				throw new MissingMethodException(c.Name, name + signature);
			lock (gate)
			{
				if (!method_ids.TryGetValue(name + signature, out var id))
					method_ids[name + signature] = id = NewRef(new JavaMethod { Name = name, Signature = signature });
				return id;
			}
		}

		internal static object InvokeById(IntPtr obj, IntPtr methodId, IntPtr args)
		{
			var m = (JavaMethod) Deref(methodId);
			return Invoke(Deref(obj), m.Name, m.Signature, Arguments(m.Signature, args));
		}

		/// <summary>Calls a Java method on an object: its class's body, or a managed peer's method through its connector.</summary>
		public static object Invoke(object target, string name, string signature, params object[] args)
		{
			if (target == null) throw new NullReferenceException("Java call " + name + " on null");
			if (target is Java.Lang.Object peer) return CallManaged(peer, name, signature, args);
			var c = ClassOf(target);
			var body = c.Find(name + signature) ?? (name == "<init>" && signature == "()V" ? (o, a) => null : null);
			if (body == null) throw new MissingMethodException(c.Name, name + signature);
			return body(target, args);
		}

		internal static object InvokeStatic(JavaClass c, string name, string signature, params object[] args)
		{
			var body = c.Find(name + signature) ?? throw new MissingMethodException(c.Name, name + signature);
			return body(null, args);
		}

		/// <summary>Reads JValue/JniArgumentValue slots (8 bytes each) as the signature says.</summary>
		internal static unsafe object[] Arguments(string signature, IntPtr args)
		{
			var kinds = Kinds(signature, out _);
			var values = new object[kinds.Count];
			for (int i = 0; i < values.Length; i++)
			{
				byte* p = (byte*) args + 8 * i;
				switch (kinds[i])
				{
					case 'Z': values[i] = *p != 0; break;
					case 'B': values[i] = *(sbyte*) p; break;
					case 'C': values[i] = *(char*) p; break;
					case 'S': values[i] = *(short*) p; break;
					case 'I': values[i] = *(int*) p; break;
					case 'J': values[i] = *(long*) p; break;
					case 'F': values[i] = *(float*) p; break;
					case 'D': values[i] = *(double*) p; break;
					default: values[i] = Deref(*(IntPtr*) p); break;
				}
			}
			return values;
		}

		/// <summary>Argument kinds of a JNI signature: the primitive letter, or 'L' for any reference.</summary>
		internal static List<char> Kinds(string signature, out char returns)
		{
			var kinds = new List<char>();
			int i = 1;
			while (signature[i] != ')') kinds.Add(Kind(signature, ref i));
			i++;
			returns = Kind(signature, ref i);
			return kinds;
		}

		static char Kind(string s, ref int i)
		{
			char c = s[i];
			if (c != 'L' && c != '[') { i++; return c; }
			while (s[i] == '[') i++;
			i = s[i] == 'L' ? s.IndexOf(';', i) + 1 : i + 1;
			return 'L';
		}

		/// <summary>Java calling a managed peer: the connector's Get...Handler gives the n_... delegate, called with references for objects.</summary>
		static object CallManaged(Java.Lang.Object peer, string name, string signature, object[] args)
		{
			var handler = Handler(peer.GetType(), name, signature);
			var kinds = Kinds(signature, out char returns);
			var call = new object[args.Length + 2];
			var locals = new List<IntPtr>();
			call[0] = IntPtr.Zero;
			locals.Add((IntPtr) (call[1] = NewRef(peer)));
			for (int i = 0; i < args.Length; i++)
				if (kinds[i] == 'L') locals.Add((IntPtr) (call[i + 2] = NewRef(Unwrap(args[i]))));
				else call[i + 2] = args[i];
			try
			{
				var result = handler.DynamicInvoke(call);
				if (returns != 'L') return result;
				var handle = (IntPtr) result;
				var target = Deref(handle);
				DeleteRef(handle);
				return target;
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
			finally
			{
				foreach (var h in locals) DeleteRef(h);
			}
		}

		/// <summary>The Java object a value stands for: a wrapper's target, or the value itself.</summary>
		internal static object Unwrap(object value) => value is Java.Lang.Object o && o.Handle != IntPtr.Zero ? Deref(o.Handle) : value;

		static Delegate Handler(Type type, string name, string signature)
		{
			lock (gate)
				if (handlers.TryGetValue((type, name + signature), out var known)) return known;
			const BindingFlags all = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			var owners = new List<Type>();
			for (var t = type; t != null; t = t.BaseType) owners.Add(t);
			owners.AddRange(type.GetInterfaces());
			foreach (var owner in owners)
				foreach (var member in owner.GetMembers(all))
					if (member.GetCustomAttribute<RegisterAttribute>(false) is RegisterAttribute r && r.Name == name && r.Signature == signature && !string.IsNullOrEmpty(r.Connector))
					{
						var parts = r.Connector.Split(':');
						var declaring = parts.Length > 1 ? Type.GetType(parts[1].Replace('/', '+'), true) : owner.IsInterface ? InvokerOf(owner) : owner;
						var get = declaring.GetMethod(parts[0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
							?? throw new MissingMethodException(declaring.FullName, parts[0]);
						var handler = (Delegate) get.Invoke(null, null);
						lock (gate) handlers[(type, name + signature)] = handler;
						return handler;
					}
			throw new MissingMethodException(type.FullName, name + signature);
		}
	}
}
