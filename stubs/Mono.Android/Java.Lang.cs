// Stand-in for Java.Lang.Object and Java.Lang.IRunnable of the .NET-for-Android runtime (Mono.Android.dll):
// managed peers of the Java objects of the stand-in Java VM (StandInVM.cs). Only the members that the
// binding, its example and its tests call.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register ("java/lang/Runnable")]
	public interface IRunnable : IJavaObject
	{
	}

	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public class Object : IJavaObject, IJavaPeerable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));

		// Java object -> its managed peer. An app's own object is its own Java object and needs no entry.
		static readonly Dictionary<object, Object> peers = new Dictionary<object, Object> (ReferenceEqualityComparer.Instance);

		/// <summary>
		/// An app's object (a class of its own, or a plain java.lang.Object) is its own Java object.
		/// </summary>
		public Object ()
		{
			Handle = StandInVM.NewRef (this);
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				SetHandle (handle, transfer);
		}

		public IntPtr Handle { get; private set; }

		public virtual JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected virtual IntPtr ThresholdClass {
			get { return JniPeerMembers.JniPeerType.PeerReference.Handle; }
		}

		protected virtual Type ThresholdType {
			get { return JniPeerMembers.ManagedPeerType; }
		}

		/// <summary>
		/// TransferLocalRef hands the reference to this peer; DoNotTransfer leaves it to the caller and
		/// takes a reference of its own.
		/// </summary>
		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			Handle = transfer == JniHandleOwnership.DoNotTransfer ? JNIEnv.NewGlobalRef (value) : value;
			peers [StandInVM.Deref (Handle)] = this;
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return GetObject<T> (handle, transfer);
		}

		/// <summary>
		/// Null for a null reference; the Java object's one peer; else a new peer (StandInVM.PeerType).
		/// </summary>
		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			if (handle == IntPtr.Zero)
				return null;
			object java = StandInVM.Deref (handle);
			if ((java as Object ?? (peers.TryGetValue (java, out Object found) ? found : null)) is Object peer) {
				if (transfer == JniHandleOwnership.TransferLocalRef)
					JNIEnv.DeleteLocalRef (handle);
				return (T) (object) peer;
			}
			try {
				Type type = StandInVM.PeerType (java, typeof (T));
				return (T) Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object [] { handle, transfer }, null);
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
				throw;
			}
		}

		public void Dispose ()
		{
			Dispose (true);
		}

		protected virtual void Dispose (bool disposing)
		{
			if (Handle == IntPtr.Zero)
				return;
			object java = StandInVM.Deref (Handle);
			if (peers.TryGetValue (java, out Object peer) && peer == this)
				peers.Remove (java);
			JNIEnv.DeleteGlobalRef (Handle);
			Handle = IntPtr.Zero;
		}
	}
}
