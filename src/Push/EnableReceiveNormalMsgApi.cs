/*
 * Binds a Java push API that takes a boolean flag and a handler, in both directions. Managed
 * callers reach Java through EnableReceiveNormalMsg, which packs the flag and the handler's handle
 * and invokes the Java method on this object. Java reaches a managed override through
 * n_EnableReceiveNormalMsg…, whose delegate is cached in a static field and fetched by the runtime
 * through the name in the Register attribute. That method turns the object handles into managed
 * objects and calls the virtual method.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace GalvoRio.HMS.Agent.Push
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvorio.android.hms.agent.push']/class[@name='EnableReceiveNormalMsgApi']"
	[global::Android.Runtime.Register ("com/galvorio/android/hms/agent/push/EnableReceiveNormalMsgApi", DoNotGenerateAcw=true)]
	public partial class EnableReceiveNormalMsgApi : global::GalvoRio.HMS.Agent.Common.BaseApiAgent {
		/// <summary>
		/// Holds the delegate once it is built, so later requests return the same instance.
		/// </summary>
		static Delegate cb_enableReceiveNormalMsg_ZLcom_galvorio_android_hms_agent_push_handler_EnableReceiveNormalMsgHandler_;
#pragma warning disable 0169
		static Delegate GetEnableReceiveNormalMsg_ZLcom_galvorio_android_hms_agent_push_handler_EnableReceiveNormalMsgHandler_Handler ()
		{
			// Action<IntPtr, IntPtr, bool, IntPtr> matches the JNI environment, this, the flag and
			// the handler, the last two in the order the Java signature lists them.
			if (cb_enableReceiveNormalMsg_ZLcom_galvorio_android_hms_agent_push_handler_EnableReceiveNormalMsgHandler_ == null)
				cb_enableReceiveNormalMsg_ZLcom_galvorio_android_hms_agent_push_handler_EnableReceiveNormalMsgHandler_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool, IntPtr>) n_EnableReceiveNormalMsg_ZLcom_galvorio_android_hms_agent_push_handler_EnableReceiveNormalMsgHandler_);
			return cb_enableReceiveNormalMsg_ZLcom_galvorio_android_hms_agent_push_handler_EnableReceiveNormalMsgHandler_;
		}

		/// <summary>
		/// The flag arrives already as a bool, so it needs no lookup; only this and the handler are
		/// turned from handles into managed objects.
		/// </summary>
		static void n_EnableReceiveNormalMsg_ZLcom_galvorio_android_hms_agent_push_handler_EnableReceiveNormalMsgHandler_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1)
		{
			// DoNotTransfer leaves the incoming references owned by the Java caller.
			EnableReceiveNormalMsgApi __this = global::Java.Lang.Object.GetObject<GalvoRio.HMS.Agent.Push.EnableReceiveNormalMsgApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			GalvoRio.HMS.Agent.Push.Handler.IEnableReceiveNormalMsgHandler p1 = global::Java.Lang.Object.GetObject<GalvoRio.HMS.Agent.Push.Handler.IEnableReceiveNormalMsgHandler> (native_p1, JniHandleOwnership.DoNotTransfer);
			// Virtual call, so a managed subclass override receives the flag and handler.
			__this.EnableReceiveNormalMsg (p0, p1);
		}
#pragma warning restore 0169

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/android/hms/agent/push/EnableReceiveNormalMsgApi", typeof (EnableReceiveNormalMsgApi));

		/// <summary>
		/// Protected so subclasses can wrap an existing Java object by handle.
		/// </summary>
		protected EnableReceiveNormalMsgApi (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvorio.android.hms.agent.push']/class[@name='EnableReceiveNormalMsgApi']/constructor[@name='EnableReceiveNormalMsgApi' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe EnableReceiveNormalMsgApi () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When the handle is already set the wrapper is bound, so no new Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// StartCreateInstance makes the Java object, SetHandle binds it, and
			// FinishCreateInstance completes the constructor, so the wrapper holds the reference
			// before construction finishes.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.android.hms.agent.push']/class[@name='EnableReceiveNormalMsgApi']/method[@name='enableReceiveNormalMsg' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='com.galvorio.android.hms.agent.push.handler.EnableReceiveNormalMsgHandler']]"
		[Register ("enableReceiveNormalMsg", "(ZLcom/galvorio/android/hms/agent/push/handler/EnableReceiveNormalMsgHandler;)V", "GetEnableReceiveNormalMsg_ZLcom_galvorio_android_hms_agent_push_handler_EnableReceiveNormalMsgHandler_Handler")]
		public virtual unsafe void EnableReceiveNormalMsg (bool p0, global::GalvoRio.HMS.Agent.Push.Handler.IEnableReceiveNormalMsgHandler p1)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			// A null handler goes to Java as null; a handler that is not a Java.Lang.Object makes
			// the cast throw before any call is made.
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// The call targets this object; its dispatch lets a managed override that calls the
			// base method reach the Java implementation.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("enableReceiveNormalMsg.(ZLcom/galvorio/android/hms/agent/push/handler/EnableReceiveNormalMsgHandler;)V", this, __args);
		}

	}
}
