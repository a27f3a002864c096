// Stand-in for the Android.Runtime part of the .NET-for-Android runtime (Mono.Android.dll): the [Register]
// attribute, Java object handles and the JNIEnv calls of the binding, run on the stand-in Java VM
// (StandInVM.cs). Only the members that the binding, its example and its tests call.
using System;
using System.Runtime.InteropServices;
using Java.Interop;

namespace Android.Runtime
{
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Constructor | AttributeTargets.Field | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name)
		{
			Name = name;
		}

		public RegisterAttribute (string name, string signature, string connector) : this (name)
		{
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }

		public string Signature { get; set; }

		public string Connector { get; set; }

		public bool DoNotGenerateAcw { get; set; }
	}

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1,
	}

	[StructLayout (LayoutKind.Explicit)]
	public struct JValue
	{
		[FieldOffset (0)] readonly int i;
		[FieldOffset (0)] readonly IntPtr l;

		public JValue (int value)
		{
			i = value;
		}

		public JValue (IntPtr value)
		{
			l = value;
		}
	}

	public static class JNINativeWrapper
	{
		public static Delegate CreateDelegate (Delegate dlg)
		{
			// Returns the delegate unchanged, unlike Mono.Android, which wraps it so that a
			// managed exception is caught before it reaches Java.
			return dlg;
		}
	}

	public class XAPeerMembers : JniPeerMembers
	{
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType)
		{
		}
	}

	public static class JNIEnv
	{
		public static IntPtr NewString (string text)
		{
			return StandInVM.NewRef (text);
		}

		public static string GetString (IntPtr value, JniHandleOwnership transfer)
		{
			var text = (string) StandInVM.Deref (value);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				DeleteLocalRef (value);
			return text;
		}

		public static IntPtr ToLocalJniHandle (IJavaObject value)
		{
			return value == null ? IntPtr.Zero : NewGlobalRef (value.Handle);
		}

		public static IntPtr NewGlobalRef (IntPtr jobject)
		{
			return StandInVM.NewRef (StandInVM.Deref (jobject));
		}

		public static void DeleteLocalRef (IntPtr jobject)
		{
			// Local and global references share one handle table here, so either delete just
			// removes the entry, and a local reference is not freed when a native call returns as
			// it is under JNI.
			StandInVM.DeleteRef (jobject);
		}

		public static void DeleteGlobalRef (IntPtr jobject)
		{
			StandInVM.DeleteRef (jobject);
		}

		public static IntPtr GetObjectClass (IntPtr jobject)
		{
			return StandInVM.NewRef (StandInVM.ClassOf (StandInVM.Deref (jobject)));
		}

		public static bool IsInstanceOf (IntPtr jobject, IntPtr jclass)
		{
			return jobject == IntPtr.Zero || StandInVM.ClassOf (StandInVM.Deref (jobject)).IsAssignableTo ((StandInClass) StandInVM.Deref (jclass));
		}

		public static string GetClassNameFromInstance (IntPtr jobject)
		{
			return StandInVM.ClassOf (StandInVM.Deref (jobject)).Name.Replace ('/', '.');
		}

		/// <summary>
		/// A method that the class does not have throws NoSuchMethodError.
		/// </summary>
		public static IntPtr GetMethodID (IntPtr kls, string name, string signature)
		{
			return StandInVM.MethodId ((StandInClass) StandInVM.Deref (kls), name, signature);
		}

		public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
			// A JValue has the layout of a JniArgumentValue.
			StandInVM.CallMethod (jobject, jmethod, (JniArgumentValue*) parms);
		}
	}
}
