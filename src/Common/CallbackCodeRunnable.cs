/*
 * Wraps a Java Runnable that is built from an ICallbackCode callback and an int code. The
 * constructor creates the Java object, and Run forwards to the Java run(). n_Run lets Java reach a
 * managed subclass that overrides Run.
 */
using System;
using Android.Runtime;
using Java.Interop;
using GalvoRio.HMS.Agent.Common.Handler;

namespace GalvoRio.HMS.Agent.Common
{
	[Register ("com/galvorio/android/hms/agent/common/CallbackCodeRunnable", DoNotGenerateAcw = true)]
	public class CallbackCodeRunnable : Java.Lang.Object, Java.Lang.IRunnable
	{
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/android/hms/agent/common/CallbackCodeRunnable", typeof (CallbackCodeRunnable));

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

		protected CallbackCodeRunnable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Lcom/galvorio/android/hms/agent/common/handler/ICallbackCode;I)V", "")]
		public unsafe CallbackCodeRunnable (ICallbackCode p0, int p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means Java created this object and is activating its
			// managed peer. Constructing another Java object here would leave two.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* args = stackalloc JniArgumentValue [2];
			args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
			// The int is passed by value. The callback is passed as its Java peer handle, or as a
			// Java null when p0 is null.
			args [1] = new JniArgumentValue (p1);
			// StartCreateInstance allocates an object of the Java class matching GetType(), and
			// FinishCreateInstance then runs the constructor for this descriptor, so both calls
			// must use the same descriptor and arguments.
			JniObjectReference instance = _members.InstanceMethods.StartCreateInstance ("(Lcom/galvorio/android/hms/agent/common/handler/ICallbackCode;I)V", GetType (), args);
			SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/galvorio/android/hms/agent/common/handler/ICallbackCode;I)V", this, args);
		}

		static Delegate GetRunHandler ()
		{
			if (cb_run == null)
				cb_run = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_Run));
			return cb_run;
		}

		static void n_Run (IntPtr jnienv, IntPtr native__this)
		{
			CallbackCodeRunnable runnable = Java.Lang.Object.GetObject<CallbackCodeRunnable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			runnable.Run ();
		}

		[Register ("run", "()V", "GetRunHandler")]
		public virtual unsafe void Run ()
		{
			// On a managed subclass this call is non-virtual, so base.Run() inside an override
			// reaches the Java run() without recursion.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("run.()V", this, null);
		}
	}
}
