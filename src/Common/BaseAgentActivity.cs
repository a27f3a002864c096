/*
 * Binds a Java Activity base class so C# code can create or subclass it, and exposes the Java
 * constant EXTRA_IS_FULLSCREEN as a compile-time string.
 */
using System;
using Android.App;
using Android.Runtime;
using Java.Interop;

namespace GalvoRio.HMS.Agent.Common
{
	[Register ("com/galvorio/android/hms/agent/common/BaseAgentActivity", DoNotGenerateAcw = true)]
	public class BaseAgentActivity : Activity
	{
		[Register ("EXTRA_IS_FULLSCREEN")]
		public const string ExtraIsFullscreen = "should_be_fullscreen";

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/android/hms/agent/common/BaseAgentActivity", typeof (BaseAgentActivity));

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

		protected BaseAgentActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe BaseAgentActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If Java created this object first, for example when Android starts a managed
			// subclass, the handle is already set and a second Java instance must not be made.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() makes a managed subclass create its own Java wrapper class rather
			// than this base class.
			JniObjectReference instance = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}
}
