/*
 * Binds a Java push API class so managed code can call it and also override it. Managed callers go
 * through DeleteToken, which turns the string into a Java string and invokes the Java method on
 * this object. Calls from Java into a managed override come in through n_DeleteToken…, whose
 * delegate the runtime fetches by the handler name given in the Register attribute on DeleteToken.
 * That method turns the JNI handles into managed objects and calls DeleteToken, so the override
 * runs.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace GalvoRio.HMS.Agent.Push
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvorio.android.hms.agent.push']/class[@name='DeleteTokenApi']"
	[global::Android.Runtime.Register ("com/galvorio/android/hms/agent/push/DeleteTokenApi", DoNotGenerateAcw=true)]
	public partial class DeleteTokenApi : global::GalvoRio.HMS.Agent.Common.BaseApiAgent {
		/// <summary>
		/// Caches the delegate so it is created once and the same instance is handed back on every
		/// later request.
		/// </summary>
		static Delegate cb_deleteToken_Ljava_lang_String_Lcom_galvorio_android_hms_agent_push_handler_DeleteTokenHandler_;
#pragma warning disable 0169
		/// <summary>
		/// Reached through the name in the Register attribute on DeleteToken, not through any
		/// direct call in this code.
		/// </summary>
		static Delegate GetDeleteToken_Ljava_lang_String_Lcom_galvorio_android_hms_agent_push_handler_DeleteTokenHandler_Handler ()
		{
			// JNINativeWrapper.CreateDelegate wraps the static method so it can serve as the
			// native implementation that Java calls.
			if (cb_deleteToken_Ljava_lang_String_Lcom_galvorio_android_hms_agent_push_handler_DeleteTokenHandler_ == null)
				cb_deleteToken_Ljava_lang_String_Lcom_galvorio_android_hms_agent_push_handler_DeleteTokenHandler_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_DeleteToken_Ljava_lang_String_Lcom_galvorio_android_hms_agent_push_handler_DeleteTokenHandler_);
			return cb_deleteToken_Ljava_lang_String_Lcom_galvorio_android_hms_agent_push_handler_DeleteTokenHandler_;
		}

		static void n_DeleteToken_Ljava_lang_String_Lcom_galvorio_android_hms_agent_push_handler_DeleteTokenHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// The JNI references belong to the Java caller, so DoNotTransfer leaves them in its
			// hands; GetObject finds or makes the managed wrapper for this.
			DeleteTokenApi __this = global::Java.Lang.Object.GetObject<GalvoRio.HMS.Agent.Push.DeleteTokenApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			GalvoRio.HMS.Agent.Push.Handler.IDeleteTokenHandler p1 = global::Java.Lang.Object.GetObject<GalvoRio.HMS.Agent.Push.Handler.IDeleteTokenHandler> (native_p1, JniHandleOwnership.DoNotTransfer);
			// A virtual call, so an override in a managed subclass is the code that runs.
			__this.DeleteToken (p0, p1);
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

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/android/hms/agent/push/DeleteTokenApi", typeof (DeleteTokenApi));

		/// <summary>
		/// Protected so subclasses can also wrap an existing Java object by handle.
		/// </summary>
		protected DeleteTokenApi (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvorio.android.hms.agent.push']/class[@name='DeleteTokenApi']/constructor[@name='DeleteTokenApi' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DeleteTokenApi () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.android.hms.agent.push']/class[@name='DeleteTokenApi']/method[@name='deleteToken' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.galvorio.android.hms.agent.push.handler.DeleteTokenHandler']]"
		[Register ("deleteToken", "(Ljava/lang/String;Lcom/galvorio/android/hms/agent/push/handler/DeleteTokenHandler;)V", "GetDeleteToken_Ljava_lang_String_Lcom_galvorio_android_hms_agent_push_handler_DeleteTokenHandler_Handler")]
		public virtual unsafe void DeleteToken (string p0, global::GalvoRio.HMS.Agent.Push.Handler.IDeleteTokenHandler p1)
		{
			// A null token gives a zero handle, which Java receives as null.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// InvokeVirtualVoidMethod takes this as the target; its dispatch lets a managed
				// override that calls the base method reach the Java implementation instead of
				// calling itself again.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("deleteToken.(Ljava/lang/String;Lcom/galvorio/android/hms/agent/push/handler/DeleteTokenHandler;)V", this, __args);
			} finally {
				// Frees the Java string on every path, including when the Java call throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
