/*
 * Wraps a Java Runnable built from an ICallbackResult callback, an int code and an arbitrary Java
 * result object. Run forwards to the Java run(), and n_Run routes Java's run() calls to a managed
 * override. Unlike CallbackCodeRunnable, the constructor must turn the result object into a
 * temporary JNI reference and release it afterwards.
 */
using System;
using Android.Runtime;
using Java.Interop;
using GalvoRio.HMS.Agent.Common.Handler;

namespace GalvoRio.HMS.Agent.Common
{
	/// <summary>
	/// R is a type parameter only on the Java side. In C# the result is typed as Java.Lang.Object.
	/// </summary>
	[JavaTypeParameters (new string [] { "R" })]
	[Register ("com/galvorio/android/hms/agent/common/CallbackResultRunnable", DoNotGenerateAcw = true)]
	public class CallbackResultRunnable : Java.Lang.Object, Java.Lang.IRunnable
	{
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/android/hms/agent/common/CallbackResultRunnable", typeof (CallbackResultRunnable));

		static Delegate cb_run;

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected CallbackResultRunnable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Lcom/galvorio/android/hms/agent/common/handler/ICallbackResult;ILjava/lang/Object;)V", "")]
		public unsafe CallbackResultRunnable (ICallbackResult p0, int p1, Java.Lang.Object p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// ToLocalJniHandle gives a local reference for p2 (zero for null) that this
			// constructor owns, unlike p0.Handle, which stays owned by its wrapper.
			IntPtr nativeResult = JNIEnv.ToLocalJniHandle (p2);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [3];
				args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				args [1] = new JniArgumentValue (p1);
				args [2] = new JniArgumentValue (nativeResult);
				JniObjectReference instance = _members.InstanceMethods.StartCreateInstance ("(Lcom/galvorio/android/hms/agent/common/handler/ICallbackResult;ILjava/lang/Object;)V", GetType (), args);
				SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/galvorio/android/hms/agent/common/handler/ICallbackResult;ILjava/lang/Object;)V", this, args);
			} finally {
				// Released in finally so the local reference is freed even when construction
				// throws. If Java keeps the value, it holds its own reference, so this release
				// does not affect it.
				JNIEnv.DeleteLocalRef (nativeResult);
			}
		}

		static Delegate GetRunHandler ()
		{
			if (cb_run == null)
				cb_run = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_Run));
			return cb_run;
		}

		static void n_Run (IntPtr jnienv, IntPtr native__this)
		{
			CallbackResultRunnable runnable = Java.Lang.Object.GetObject<CallbackResultRunnable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			runnable.Run ();
		}

		[Register ("run", "()V", "GetRunHandler")]
		public virtual unsafe void Run ()
		{
			// The same non-virtual rule as CallbackCodeRunnable.Run applies when the object is a
			// managed subclass.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("run.()V", this, null);
		}
	}
}
