// Stand-in for the Java VM that the .NET-for-Android runtime runs on (a device's): a table of handles, Java
// classes found by name among C# classes marked [StandInClass], members found by name and signature, and the
// calls from the Java side into an app's objects through the connectors of their [Register] attributes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Android.Runtime;

namespace Java.Interop
{
	/// <summary>
	/// Marks a C# class or interface as the Java class or interface of that JNI name.
	/// </summary>
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface, Inherited = false)]
	public sealed class StandInClassAttribute : Attribute
	{
		public StandInClassAttribute (string name)
		{
			Name = name;
		}

		public string Name { get; }
	}

	/// <summary>
	/// Gives a Java member its JNI name and signature: a method, a constructor ("&lt;init&gt;") or a static
	/// field (its type descriptor).
	/// </summary>
	[AttributeUsage (AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Field)]
	public sealed class StandInMemberAttribute : Attribute
	{
		public StandInMemberAttribute (string name, string signature)
		{
			Name = name;
			Signature = signature;
		}

		public string Name { get; }

		public string Signature { get; }
	}

	/// <summary>
	/// A Java class of the VM: a C# class marked [StandInClass], or the class of an app's own object, whose
	/// methods are the [Register]ed methods of its managed interfaces.
	/// </summary>
	sealed class StandInClass
	{
		public string Name;
		public Type Type;
		public bool IsAppClass;
		public StandInClass Super;
		public StandInClass [] Interfaces;

		public bool IsAssignableTo (StandInClass other)
		{
			return this == other || (Super != null && Super.IsAssignableTo (other)) || Interfaces.Any (i => i.IsAssignableTo (other));
		}

		public MemberInfo Member (string name, string signature)
		{
			for (Type type = Type; type != null; type = type.BaseType)
				foreach (MemberInfo member in type.GetMembers (BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
					var java = member.GetCustomAttribute<StandInMemberAttribute> ();
					if (java != null && java.Name == name && java.Signature == signature && (type == Type || !(member is ConstructorInfo)))
						return member;
				}
			return null;
		}

		public string Connector (string name, string signature)
		{
			foreach (Type type in Type.GetInterfaces ())
				foreach (MethodInfo method in type.GetMethods ()) {
					var register = method.GetCustomAttribute<RegisterAttribute> ();
					if (register != null && register.Name == name && register.Signature == signature && !string.IsNullOrEmpty (register.Connector))
						return register.Connector;
				}
			return null;
		}

		public bool Has (string name, string signature)
		{
			return IsAppClass ? Connector (name, signature) != null : Member (name, signature) != null;
		}
	}

	/// <summary>
	/// The VM itself. The Java side (stubs/HMSAgent.Java) calls methods on Java objects through Call.
	/// </summary>
	public static class StandInVM
	{
		static readonly Dictionary<IntPtr, object> handles = new Dictionary<IntPtr, object> ();
		static long lastHandle;
		static readonly Dictionary<string, StandInClass> classes = new Dictionary<string, StandInClass> ();
		static readonly Dictionary<Type, StandInClass> appClasses = new Dictionary<Type, StandInClass> ();
		static Dictionary<string, Type> javaTypes;
		static readonly List<(StandInClass Class, string Name, string Signature)> methods = new List<(StandInClass, string, string)> ();

		/// <summary>
		/// Calls a Java method on a Java object as Java code does: the member of the object's class, or, for
		/// an app's object, its managed method through the connector.
		/// </summary>
		public static void Call (object target, string name, string signature, params object [] args)
		{
			Invoke (ClassOf (target), target, name, signature, args);
		}

		internal static IntPtr NewRef (object value)
		{
			if (value == null)
				return IntPtr.Zero;
			var handle = new IntPtr (++lastHandle);
			handles.Add (handle, value);
			return handle;
		}

		internal static object Deref (IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return null;
			if (!handles.TryGetValue (handle, out object value))
				throw new ArgumentException ("JNI ERROR: use of an invalid or deleted reference 0x" + handle.ToString ("x"));
			return value;
		}

		internal static void DeleteRef (IntPtr handle)
		{
			handles.Remove (handle);
		}

		internal static StandInClass FindClass (string name)
		{
			if (classes.TryGetValue (name, out StandInClass found))
				return found;
			return ClassForType (JavaType (name) ?? throw new TypeLoadException ("java.lang.NoClassDefFoundError: " + name));
		}

		internal static StandInClass ClassOf (object value)
		{
			return value is Java.Lang.Object peer ? AppClass (peer.GetType ()) : ClassForType (value.GetType ());
		}

		static string JavaName (Type type)
		{
			if (type == typeof (object))
				return "java/lang/Object";
			if (type == typeof (string))
				return "java/lang/String";
			return type.GetCustomAttribute<StandInClassAttribute> ()?.Name;
		}

		static StandInClass ClassForType (Type type)
		{
			string name = JavaName (type) ?? throw new InvalidCastException (type + " is not a Java class of the stand-in VM");
			if (classes.TryGetValue (name, out StandInClass cls))
				return cls;
			cls = new StandInClass { Name = name, Type = type };
			classes.Add (name, cls);
			Type super = type.BaseType;
			while (super != null && JavaName (super) == null)
				super = super.BaseType;
			cls.Super = super == null ? null : ClassForType (super);
			cls.Interfaces = type.GetInterfaces ().Where (i => JavaName (i) != null).Select (ClassForType).ToArray ();
			return cls;
		}

		// An app's own object is a Java object of a class of its own, an instance of the Java interfaces
		// that its managed interfaces [Register].
		static StandInClass AppClass (Type type)
		{
			var register = type.GetCustomAttribute<RegisterAttribute> (false);
			if (register != null)
				return FindClass (register.Name);
			if (appClasses.TryGetValue (type, out StandInClass cls))
				return cls;
			cls = new StandInClass { Name = type.FullName.Replace ('.', '/').Replace ('+', '_'), Type = type, IsAppClass = true };
			appClasses.Add (type, cls);
			cls.Super = AppClass (type.BaseType);
			cls.Interfaces = type.GetInterfaces ().Select (i => i.GetCustomAttribute<RegisterAttribute> (false)).Where (r => r != null).Select (r => FindClass (r.Name)).ToArray ();
			return cls;
		}

		static Type JavaType (string name)
		{
			if (javaTypes == null || !javaTypes.ContainsKey (name)) {
				javaTypes = new [] { typeof (object), typeof (string) }.ToDictionary (JavaName);
				foreach (Assembly assembly in JavaAssemblies ())
					foreach (Type type in assembly.GetTypes ())
						if (type.GetCustomAttribute<StandInClassAttribute> () is StandInClassAttribute java)
							javaTypes [java.Name] = type;
			}
			return javaTypes.TryGetValue (name, out Type found) ? found : null;
		}

		// This assembly and those beside it that reference it: the program's own, as its dependency list
		// names them, since a binding does not name the Java library it embeds in its metadata.
		static IEnumerable<Assembly> JavaAssemblies ()
		{
			Assembly own = typeof (StandInVM).Assembly;
			string folder = Path.GetDirectoryName (own.Location);
			string [] paths = ((string) AppContext.GetData ("TRUSTED_PLATFORM_ASSEMBLIES") ?? "").Split (Path.PathSeparator);
			return paths.Where (p => Path.GetDirectoryName (p) == folder)
				.Select (p => Assembly.Load (AssemblyName.GetAssemblyName (p)))
				.Where (a => a == own || a.GetReferencedAssemblies ().Any (r => r.Name == own.GetName ().Name));
		}

		static Exception NoSuchMethod (StandInClass cls, string name, string signature)
		{
			return new MissingMethodException ("java.lang.NoSuchMethodError: " + cls.Name + "." + name + signature);
		}

		internal static object Invoke (StandInClass cls, object target, string name, string signature, object [] args)
		{
			if (cls.IsAppClass) {
				CallApp (target, cls.Connector (name, signature) ?? throw NoSuchMethod (cls, name, signature), signature, args);
				return null;
			}
			MemberInfo member = cls.Member (name, signature) ?? throw NoSuchMethod (cls, name, signature);
			try {
				switch (member) {
				case ConstructorInfo constructor:
					return constructor.Invoke (args);
				case MethodInfo method:
					return method.Invoke (target, args);
				default:
					return ((FieldInfo) member).GetValue (target);
				}
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
				throw;
			}
		}

		// Java calls a native method: the connector "GetXxxHandler:Type, Assembly" gives the delegate, which
		// gets the JNI environment, a handle of the object and the arguments as JNI values.
		static void CallApp (object target, string connector, string signature, object [] args)
		{
			int colon = connector.IndexOf (':');
			Type type = Type.GetType (connector.Substring (colon + 1).Replace ('/', '+'), true);
			var handler = (Delegate) type.GetMethod (connector.Substring (0, colon), BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke (null, null);
			var locals = new List<IntPtr> { NewRef (target) };
			var values = new List<object> { IntPtr.Zero, locals [0] };
			List<string> types = ParameterTypes (signature);
			for (int n = 0; n < types.Count; n++) {
				if (types [n] == "Z" || types [n] == "I") {
					values.Add (args [n]);
				} else {
					locals.Add (NewRef (args [n]));
					values.Add (locals [locals.Count - 1]);
				}
			}
			try {
				handler.DynamicInvoke (values.ToArray ());
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
			} finally {
				locals.ForEach (DeleteRef);
			}
		}

		static List<string> ParameterTypes (string signature)
		{
			var types = new List<string> ();
			for (int i = 1; signature [i] != ')';) {
				int start = i;
				while (signature [i] == '[')
					i++;
				i = signature [i] == 'L' ? signature.IndexOf (';', i) + 1 : i + 1;
				types.Add (signature.Substring (start, i - start));
			}
			return types;
		}

		internal static unsafe object [] ReadArgs (string signature, JniArgumentValue* args)
		{
			List<string> types = ParameterTypes (signature);
			var values = new object [types.Count];
			for (int n = 0; n < values.Length; n++)
				values [n] = types [n] == "Z" ? args [n].Z : types [n] == "I" ? args [n].I : Deref (args [n].L);
			return values;
		}

		internal static IntPtr MethodId (StandInClass cls, string name, string signature)
		{
			if (!cls.Has (name, signature))
				throw NoSuchMethod (cls, name, signature);
			int index = methods.IndexOf ((cls, name, signature));
			if (index < 0) {
				methods.Add ((cls, name, signature));
				index = methods.Count - 1;
			}
			return new IntPtr (index + 1);
		}

		internal static unsafe void CallMethod (IntPtr handle, IntPtr methodId, JniArgumentValue* args)
		{
			var method = methods [(int) methodId - 1];
			Invoke (method.Class, Deref (handle), method.Name, method.Signature, ReadArgs (method.Signature, args));
		}

		/// <summary>
		/// The managed type of a new peer for a Java object: the one that the registered packages map its
		/// class to, if it fits; else the type asked for; an interface or abstract class gets its invoker.
		/// </summary>
		internal static Type PeerType (object java, Type wanted)
		{
			Type type = TypeManager.FindType (ClassOf (java).Name);
			if (type == null || !wanted.IsAssignableFrom (type))
				type = wanted;
			if (type.IsAbstract) {
				string invoker = type.GetCustomAttribute<RegisterAttribute> (false)?.Connector;
				type = type.Assembly.GetType (string.IsNullOrEmpty (invoker) ? type.FullName + "Invoker" : invoker.Replace ('/', '+'), true);
			}
			return type;
		}
	}
}
