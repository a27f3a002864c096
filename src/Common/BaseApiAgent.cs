/*
 * Binds an abstract Java class that implements IClientConnectCallback and has an overridable
 * connect() method. C# subclasses override Connect, and when Java calls connect() on such an
 * object, the registered handler routes the call through n_Connect to that override.
 * BaseApiAgentInvoker is the concrete wrapper used when a Java object of this class reaches C#
 * without a managed subclass of its own.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace GalvoRio.HMS.Agent.Common
{
	[Register ("com/galvorio/android/hms/agent/common/BaseApiAgent", DoNotGenerateAcw = true)]
	public abstract class BaseApiAgent : Java.Lang.Object, IClientConnectCallback
	{
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/android/hms/agent/common/BaseApiAgent", typeof (BaseApiAgent));

		/// <summary>
		/// Created once on first request and kept in a static field, so the delegate given to
		/// native code is never garbage collected.
		/// </summary>
		static Delegate cb_connect;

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

		protected BaseApiAgent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe BaseApiAgent () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JniObjectReference instance = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		static Delegate GetConnectHandler ()
		{
			if (cb_connect == null)
				cb_connect = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_Connect));
			return cb_connect;
		}

		/// <summary>
		/// Runs when Java calls connect(). It finds the managed object for the Java handle without
		/// taking ownership of the handle, then calls its Connect override.
		/// </summary>
		static void n_Connect (IntPtr jnienv, IntPtr native__this)
		{
			BaseApiAgent agent = Java.Lang.Object.GetObject<BaseApiAgent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			agent.Connect ();
		}

		[Register ("connect", "()V", "GetConnectHandler")]
		protected virtual unsafe void Connect ()
		{
			// Virtual invocation checks the object's type. For a managed subclass it calls the
			// Java method non-virtually, so base.Connect() inside an override reaches Java's own
			// code instead of looping back into the override.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("connect.()V", this, null);
		}
	}

	[Register ("com/galvorio/android/hms/agent/common/BaseApiAgent", DoNotGenerateAcw = true)]
	internal class BaseApiAgentInvoker : BaseApiAgent
	{
		internal static new readonly JniPeerMembers _members = new JniPeerMembers ("com/galvorio/android/hms/agent/common/BaseApiAgent", typeof (BaseApiAgentInvoker));

		public BaseApiAgentInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Makes this wrapper's own type the threshold, so calls made through it dispatch virtually
		/// to whatever Java subclass the object really is.
		/// </summary>
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
