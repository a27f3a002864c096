/*
 * Wraps Java objects of the QueryAgreementHandler interface for calls from C#, and lets Java call
 * back into C# implementations of it. The constructor checks the handle's class and keeps a global
 * reference to that class. OnResult resolves onResult(int) against that class on first use and
 * calls it, and Dispose drops the global reference before the base wrapper is released.
 */
using System;
using Android.Runtime;
using Java.Interop;
using GalvoRio.HMS.Agent.Common.Handler;

namespace GalvoRio.HMS.Agent.Push.Handler
{
	[Register ("com/galvorio/android/hms/agent/push/handler/QueryAgreementHandler", DoNotGenerateAcw = true)]
	internal class IQueryAgreementHandlerInvoker : Java.Lang.Object, IQueryAgreementHandler, ICallbackCode
	{
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/galvorio/android/hms/agent/push/handler/QueryAgreementHandler", typeof (IQueryAgreementHandlerInvoker));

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

		public static IQueryAgreementHandler GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IQueryAgreementHandler> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// IsInstanceOf accepts any Java object whose class implements the interface, so every
			// implementer passes. Any other object throws InvalidCastException.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
					JNIEnv.GetClassNameFromInstance (handle), "com.galvorio.android.hms.agent.push.handler.QueryAgreementHandler"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The check plus the reset to zero below make a repeated Dispose harmless, because the
			// same global reference is never freed twice.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IQueryAgreementHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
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
			// Called by Java on a managed implementation. The peer is found without taking
			// ownership of the handle, and p0 is passed through unchanged.
			ICallbackCode callback = Java.Lang.Object.GetObject<IQueryAgreementHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			callback.OnResult (p0);
		}

		public unsafe void OnResult (int p0)
		{
			if (id_onResult_I == IntPtr.Zero)
				id_onResult_I = JNIEnv.GetMethodID (class_ref, "onResult", "(I)V");
			JValue* args = stackalloc JValue [1];
			args [0] = new JValue (p0);
			// CallVoidMethod dispatches virtually on the Java object, so onResult of its concrete
			// class runs.
			JNIEnv.CallVoidMethod (Handle, id_onResult_I, args);
		}
	}
}
