/*
 * Binds the Java ICallbackCode interface in both directions. When Java calls onResult on a managed
 * implementation, the call arrives at the static connector n_OnResult_I, which the Register
 * attribute finds by the name GetOnResult_IHandler. When C# holds a Java object of the interface,
 * ICallbackCodeInvoker wraps it and its OnResult calls the Java method over JNI. The invoker holds
 * a global reference to the object's class from its constructor until Dispose, and looks up the
 * method ID on the first call only.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace GalvoRio.HMS.Agent.Common.Handler
{
	/// <summary>
	/// A callback that gets a result code. The handler interfaces extend it, so its connector is how the
	/// Java side delivers a code to an app's handler.
	/// </summary>
	[Register ("com/galvorio/android/hms/agent/common/handler/ICallbackCode", "", "GalvoRio.HMS.Agent.Common.Handler.ICallbackCodeInvoker")]
	public interface ICallbackCode : IJavaObject
	{
		[Register ("onResult", "(I)V", "GetOnResult_IHandler:GalvoRio.HMS.Agent.Common.Handler.ICallbackCodeInvoker, HMS.Agent")]
		void OnResult (int p0);
	}

	[Register ("com/galvorio/android/hms/agent/common/handler/ICallbackCode", DoNotGenerateAcw = true)]
	internal class ICallbackCodeInvoker : Java.Lang.Object, ICallbackCode
	{
		/// <summary>
		/// Peer members of the Java interface; java_class_ref reads the interface's class handle
		/// from here so Validate can check instances against it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/galvorio/android/hms/agent/common/handler/ICallbackCode", typeof (ICallbackCodeInvoker));

		/// <summary>
		/// Built once and then reused, so every registration shares one delegate, which stays
		/// reachable through this static field.
		/// </summary>
		static Delegate cb_onResult_I;

		IntPtr class_ref;
		IntPtr id_onResult_I;

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static ICallbackCode GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<ICallbackCode> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects a handle whose Java object does not implement the interface before the base
			// constructor takes ownership of it.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
					JNIEnv.GetClassNameFromInstance (handle), "com.galvorio.android.hms.agent.common.handler.ICallbackCode"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ICallbackCodeInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// A global reference keeps the class usable after this JNI frame ends, so the local
			// reference can be deleted at once.
			IntPtr localClass = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (localClass);
			JNIEnv.DeleteLocalRef (localClass);
		}

		static Delegate GetOnResult_IHandler ()
		{
			if (cb_onResult_I == null)
				cb_onResult_I = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, int> (n_OnResult_I));
			return cb_onResult_I;
		}

		static void n_OnResult_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// DoNotTransfer because the Java caller still owns native__this, so the wrapper must
			// not delete that reference.
			ICallbackCode callback = Java.Lang.Object.GetObject<ICallbackCode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			callback.OnResult (p0);
		}

		public unsafe void OnResult (int p0)
		{
			if (id_onResult_I == IntPtr.Zero)
				id_onResult_I = JNIEnv.GetMethodID (class_ref, "onResult", "(I)V");
			JValue* args = stackalloc JValue [1];
			args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onResult_I, args);
		}
	}
}
