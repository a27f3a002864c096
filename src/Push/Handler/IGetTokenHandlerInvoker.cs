/*
 * Lets C# call a Java object that implements the GetTokenHandler interface, and lets Java call a
 * C# implementation of it. A Java object arriving as IGetTokenHandler is wrapped here after its
 * class is checked. OnResult then calls the Java onResult(int) through a method ID cached on first
 * use, and Dispose releases the class reference taken in the constructor. n_OnResult_I handles
 * calls in the other direction.
 */
using System;
using Android.Runtime;
using Java.Interop;
using GalvoRio.HMS.Agent.Common.Handler;

namespace GalvoRio.HMS.Agent.Push.Handler
{
	[Register ("com/galvorio/android/hms/agent/push/handler/GetTokenHandler", DoNotGenerateAcw = true)]
	internal class IGetTokenHandlerInvoker : Java.Lang.Object, IGetTokenHandler, ICallbackCode
	{
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/galvorio/android/hms/agent/push/handler/GetTokenHandler", typeof (IGetTokenHandlerInvoker));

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

		public static IGetTokenHandler GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IGetTokenHandler> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor, so a handle of an unrelated class throws
			// InvalidCastException naming both classes instead of producing a broken wrapper.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
					JNIEnv.GetClassNameFromInstance (handle), "com.galvorio.android.hms.agent.push.handler.GetTokenHandler"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IGetTokenHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr localClass = JNIEnv.GetObjectClass (Handle);
			// A local class reference would not stay valid across later calls, so a global
			// reference is kept for method lookups and the local one is freed straight away.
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
			// This assignment compiles only because IGetTokenHandler extends ICallbackCode, so the
			// call goes to the managed implementation's OnResult.
			ICallbackCode callback = Java.Lang.Object.GetObject<IGetTokenHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			callback.OnResult (p0);
		}

		public unsafe void OnResult (int p0)
		{
			// The method ID is looked up once per wrapper, on the first call, and then reused. The
			// lookup needs class_ref, which Dispose sets to zero.
			if (id_onResult_I == IntPtr.Zero)
				id_onResult_I = JNIEnv.GetMethodID (class_ref, "onResult", "(I)V");
			JValue* args = stackalloc JValue [1];
			args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onResult_I, args);
		}
	}
}
