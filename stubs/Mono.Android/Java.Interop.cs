// Stand-in for the Java.Interop part of the .NET-for-Android runtime (Mono.Android.dll): peer members that
// call Java members by "name.signature", JNI argument values and references, and the type manager that the
// binding's __TypeRegistrations fills. Only the members that the binding, its example and its tests call.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using Android.Runtime;

namespace Java.Interop
{
	public interface IJavaPeerable
	{
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method)]
	public sealed class JavaTypeParametersAttribute : Attribute
	{
		public JavaTypeParametersAttribute (string [] typeParameters)
		{
			TypeParameters = typeParameters;
		}

		public string [] TypeParameters { get; }
	}

	public struct JniObjectReference
	{
		internal JniObjectReference (IntPtr handle)
		{
			Handle = handle;
		}

		public IntPtr Handle { get; }
	}

	[StructLayout (LayoutKind.Explicit)]
	public struct JniArgumentValue
	{
		[FieldOffset (0)] readonly bool z;
		[FieldOffset (0)] readonly int i;
		[FieldOffset (0)] readonly IntPtr l;

		public JniArgumentValue (bool value)
		{
			z = value;
		}

		public JniArgumentValue (int value)
		{
			i = value;
		}

		public JniArgumentValue (IntPtr value)
		{
			l = value;
		}

		internal bool Z => z;
		internal int I => i;
		internal IntPtr L => l;
	}

	public class JniType
	{
		internal JniType (StandInClass cls)
		{
			Class = cls;
			PeerReference = new JniObjectReference (StandInVM.NewRef (cls));
		}

		internal StandInClass Class { get; }

		public JniObjectReference PeerReference { get; }
	}

	public class JniPeerMembers
	{
		readonly string jniPeerTypeName;
		JniType jniPeerType;

		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			this.jniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			StaticMethods = new JniStaticMethods (this);
			InstanceMethods = new JniInstanceMethods (this);
			StaticFields = new JniStaticFields (this);
		}

		/// <summary>
		/// The Java class, looked up on first use: an unknown name throws NoClassDefFoundError.
		/// </summary>
		public JniType JniPeerType => jniPeerType ??= new JniType (StandInVM.FindClass (jniPeerTypeName));

		public Type ManagedPeerType { get; }

		public JniStaticMethods StaticMethods { get; }

		public JniInstanceMethods InstanceMethods { get; }

		public JniStaticFields StaticFields { get; }

		unsafe object Call (IJavaPeerable self, string encodedMember, JniArgumentValue* parameters)
		{
			int dot = encodedMember.IndexOf ('.');
			string signature = encodedMember.Substring (dot + 1);
			object target = self == null ? null : StandInVM.Deref (((IJavaObject) self).Handle);
			return StandInVM.Invoke (JniPeerType.Class, target, encodedMember.Substring (0, dot), signature, StandInVM.ReadArgs (signature, parameters));
		}

		public sealed class JniStaticMethods
		{
			readonly JniPeerMembers members;

			internal JniStaticMethods (JniPeerMembers members)
			{
				this.members = members;
			}

			public unsafe void InvokeVoidMethod (string encodedMember, JniArgumentValue* parameters)
			{
				members.Call (null, encodedMember, parameters);
			}

			public unsafe bool InvokeBooleanMethod (string encodedMember, JniArgumentValue* parameters)
			{
				return (bool) members.Call (null, encodedMember, parameters);
			}
		}

		public sealed class JniInstanceMethods
		{
			readonly JniPeerMembers members;

			internal JniInstanceMethods (JniPeerMembers members)
			{
				this.members = members;
			}

			/// <summary>
			/// Makes the Java object, its constructor run, and hands back a local reference to it.
			/// </summary>
			public unsafe JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters)
			{
				return new JniObjectReference (StandInVM.NewRef (members.Call (null, "<init>." + constructorSignature, parameters)));
			}

			/// <summary>
			/// Nothing is left to do: StartCreateInstance has run the Java constructor.
			/// </summary>
			public unsafe void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
			{
			}

			public unsafe JniObjectReference InvokeAbstractObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				return new JniObjectReference (StandInVM.NewRef (members.Call (self, encodedMember, parameters)));
			}

			public unsafe void InvokeAbstractVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				members.Call (self, encodedMember, parameters);
			}

			public unsafe void InvokeVirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				members.Call (self, encodedMember, parameters);
			}
		}

		public sealed class JniStaticFields
		{
			readonly JniPeerMembers members;

			internal JniStaticFields (JniPeerMembers members)
			{
				this.members = members;
			}

			public JniObjectReference GetObjectValue (string encodedMember)
			{
				int dot = encodedMember.IndexOf ('.');
				object value = StandInVM.Invoke (members.JniPeerType.Class, null, encodedMember.Substring (0, dot), encodedMember.Substring (dot + 1), null);
				return new JniObjectReference (StandInVM.NewRef (value));
			}
		}
	}

	public static class TypeManager
	{
		static readonly List<KeyValuePair<string, Converter<string, Type>>> packages = new List<KeyValuePair<string, Converter<string, Type>>> ();
		static readonly HashSet<Assembly> started = new HashSet<Assembly> ();

		public static void RegisterPackages (string [] packages, Converter<string, Type> [] lookups)
		{
			for (int i = 0; i < packages.Length; i++)
				TypeManager.packages.Add (new KeyValuePair<string, Converter<string, Type>> (packages [i], lookups [i]));
		}

		/// <summary>
		/// The managed type name of an entry "java/name:Managed.Type" ("/" for a nested type), or null.
		/// </summary>
		public static string LookupTypeMapping (string [] mappings, string javaType)
		{
			string prefix = javaType + ":";
			string entry = Array.Find (mappings, m => m.StartsWith (prefix, StringComparison.Ordinal));
			return entry?.Substring (prefix.Length).Replace ('/', '+');
		}

		/// <summary>
		/// The managed type that a registered package maps a Java class to, or null. As the runtime does at
		/// start, each loaded assembly's __TypeRegistrations registers its packages first.
		/// </summary>
		internal static Type FindType (string javaName)
		{
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies ())
				if (started.Add (assembly))
					assembly.GetType ("Java.Interop.__TypeRegistrations")?.GetMethod ("RegisterPackages")?.Invoke (null, null);
			string package = javaName.Substring (0, Math.Max (0, javaName.LastIndexOf ('/')));
			foreach (var registered in packages)
				if (registered.Key == package && registered.Value (javaName) is Type type)
					return type;
			return null;
		}
	}
}
