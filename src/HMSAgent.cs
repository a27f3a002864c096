/*
 * Exposes a Java agent class and its two nested classes to managed code by passing calls over JNI.
 * Each static wrapper packs its arguments into a stack-allocated JniArgumentValue array, turning
 * each managed peer into its Java handle and null into a zero handle. It then calls the Java
 * static method named by its name-and-signature string through the class's JniPeerMembers table.
 * The Init overloads return the Java boolean result; CheckUpdate, Connect and Destroy return
 * nothing, so their outcomes reach callers only through any handler passed in. The nested
 * AgentResultCode class holds integer codes, zero for success and negative values otherwise, and
 * the nested Push class forwards push calls in the same way.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;


namespace GalvoRio.HMS.Agent
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvorio.android.hms.agent']/class[@name='HMSAgent']"
	[global::Android.Runtime.Register ("com/galvorio/android/hms/agent/HMSAgent", DoNotGenerateAcw=true)]
	public sealed partial class HMSAgent : global::Java.Lang.Object, global::GalvoRio.HMS.Agent.Common.INoProguard {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvorio.android.hms.agent']/class[@name='HMSAgent']/field[@name='CURVER']"
		[Register ("CURVER")]
		public const string Curver = (string) "020603300";

		/// <summary>
		/// Raw JNI handle of the Java class, read from the shared static _members table, so it is
		/// the same for every instance and can be read before any instance exists.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The base Java.Lang.Object reads this table to find the Java class and the methods used
		/// for this type; returning the static _members ties every instance to one shared lookup
		/// cache.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base class which Java class and which managed
		/// type this binding stands for, so it can compare them with the actual type of an
		/// instance.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Lookup table keyed by the Java class name in slash form; the name must match the Java
		/// class exactly, or resolving the class and its methods fails.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/android/hms/agent/HMSAgent", typeof (HMSAgent));

		/// <summary>
		/// Wraps an existing Java object; transfer states whether this wrapper takes over the given
		/// reference or leaves it with the caller.
		/// </summary>
		internal HMSAgent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.android.hms.agent']/class[@name='HMSAgent']/method[@name='checkUpdate' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='com.galvorio.android.hms.agent.common.handler.CheckUpdateHandler']]"
		[Register ("checkUpdate", "(Landroid/app/Activity;Lcom/galvorio/android/hms/agent/common/handler/CheckUpdateHandler;)V", "")]
		public static unsafe void CheckUpdate (global::Android.App.Activity p0, global::GalvoRio.HMS.Agent.Common.Handler.ICheckUpdateHandler p1)
		{
			// Two slots, one per Java parameter, in declaration order; stackalloc keeps the array
			// on the stack for the length of this call, so nothing needs freeing.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			// A null Activity becomes a zero handle, which Java receives as null.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The handler is typed as an interface, so it is cast to Java.Lang.Object to reach its
			// Handle; the cast throws if the implementation is not a Java.Lang.Object.
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// The key is the method name, a dot, then the JNI signature: two object parameters and
			// V for a void return; it must match the Java declaration exactly or the method cannot
			// be resolved.
			_members.StaticMethods.InvokeVoidMethod ("checkUpdate.(Landroid/app/Activity;Lcom/galvorio/android/hms/agent/common/handler/CheckUpdateHandler;)V", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.android.hms.agent']/class[@name='HMSAgent']/method[@name='connect' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='com.galvorio.android.hms.agent.common.handler.ConnectHandler']]"
		[Register ("connect", "(Landroid/app/Activity;Lcom/galvorio/android/hms/agent/common/handler/ConnectHandler;)V", "")]
		public static unsafe void Connect (global::Android.App.Activity p0, global::GalvoRio.HMS.Agent.Common.Handler.IConnectHandler p1)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// Nothing comes back from Java here, since the signature ends in V.
			_members.StaticMethods.InvokeVoidMethod ("connect.(Landroid/app/Activity;Lcom/galvorio/android/hms/agent/common/handler/ConnectHandler;)V", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.android.hms.agent']/class[@name='HMSAgent']/method[@name='destroy' and count(parameter)=0]"
		[Register ("destroy", "()V", "")]
		public static unsafe void Destroy ()
		{
			// The method takes no parameters, so null is passed in place of an argument array.
			_members.StaticMethods.InvokeVoidMethod ("destroy.()V", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.android.hms.agent']/class[@name='HMSAgent']/method[@name='init' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("init", "(Landroid/app/Activity;)Z", "")]
		public static unsafe bool Init (global::Android.App.Activity p0)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The Z in the signature marks a Java boolean return, which InvokeBooleanMethod turns
			// into the bool handed back to the caller.
			return _members.StaticMethods.InvokeBooleanMethod ("init.(Landroid/app/Activity;)Z", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.android.hms.agent']/class[@name='HMSAgent']/method[@name='init' and count(parameter)=1 and parameter[1][@type='android.app.Application']]"
		[Register ("init", "(Landroid/app/Application;)Z", "")]
		public static unsafe bool Init (global::Android.App.Application p0)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// This overload differs from the Activity one only by its signature string; the Java
			// method is chosen by that string, not by the managed overload.
			return _members.StaticMethods.InvokeBooleanMethod ("init.(Landroid/app/Application;)Z", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.android.hms.agent']/class[@name='HMSAgent']/method[@name='init' and count(parameter)=2 and parameter[1][@type='android.app.Application'] and parameter[2][@type='android.app.Activity']]"
		[Register ("init", "(Landroid/app/Application;Landroid/app/Activity;)Z", "")]
		public static unsafe bool Init (global::Android.App.Application p0, global::Android.App.Activity p1)
		{
			// Application goes in slot 0 and Activity in slot 1, the order the signature lists
			// them; swapping them would hand each Java parameter an object of the wrong Java type.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			return _members.StaticMethods.InvokeBooleanMethod ("init.(Landroid/app/Application;Landroid/app/Activity;)Z", __args);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.galvorio.android.hms.agent']/class[@name='HMSAgent$AgentResultCode']"
		[global::Android.Runtime.Register ("com/galvorio/android/hms/agent/HMSAgent$AgentResultCode", DoNotGenerateAcw=true)]
		public sealed partial class AgentResultCode : global::Java.Lang.Object {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.galvorio.android.hms.agent']/class[@name='HMSAgent$AgentResultCode']/field[@name='APICLIENT_TIMEOUT']"
			[Register ("APICLIENT_TIMEOUT")]
			public const int ApiclientTimeout = (int) -1007;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.galvorio.android.hms.agent']/class[@name='HMSAgent$AgentResultCode']/field[@name='CALL_EXCEPTION']"
			[Register ("CALL_EXCEPTION")]
			public const int CallException = (int) -1008;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.galvorio.android.hms.agent']/class[@name='HMSAgent$AgentResultCode']/field[@name='EMPTY_PARAM']"
			[Register ("EMPTY_PARAM")]
			public const int EmptyParam = (int) -1009;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.galvorio.android.hms.agent']/class[@name='HMSAgent$AgentResultCode']/field[@name='HMSAGENT_NO_INIT']"
			[Register ("HMSAGENT_NO_INIT")]
			public const int HmsagentNoInit = (int) -1000;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.galvorio.android.hms.agent']/class[@name='HMSAgent$AgentResultCode']/field[@name='HMSAGENT_SUCCESS']"
			[Register ("HMSAGENT_SUCCESS")]
			public const int HmsagentSuccess = (int) 0;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.galvorio.android.hms.agent']/class[@name='HMSAgent$AgentResultCode']/field[@name='NO_ACTIVITY_FOR_USE']"
			[Register ("NO_ACTIVITY_FOR_USE")]
			public const int NoActivityForUse = (int) -1001;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.galvorio.android.hms.agent']/class[@name='HMSAgent$AgentResultCode']/field[@name='ON_ACTIVITY_RESULT_ERROR']"
			[Register ("ON_ACTIVITY_RESULT_ERROR")]
			public const int OnActivityResultError = (int) -1005;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.galvorio.android.hms.agent']/class[@name='HMSAgent$AgentResultCode']/field[@name='REQUEST_REPEATED']"
			[Register ("REQUEST_REPEATED")]
			public const int RequestRepeated = (int) -1006;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.galvorio.android.hms.agent']/class[@name='HMSAgent$AgentResultCode']/field[@name='RESULT_IS_NULL']"
			[Register ("RESULT_IS_NULL")]
			public const int ResultIsNull = (int) -1002;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.galvorio.android.hms.agent']/class[@name='HMSAgent$AgentResultCode']/field[@name='START_ACTIVITY_ERROR']"
			[Register ("START_ACTIVITY_ERROR")]
			public const int StartActivityError = (int) -1004;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.galvorio.android.hms.agent']/class[@name='HMSAgent$AgentResultCode']/field[@name='STATUS_IS_NULL']"
			[Register ("STATUS_IS_NULL")]
			public const int StatusIsNull = (int) -1003;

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

			/// <summary>
			/// The nested class keeps its own table under the Java name with the $ separator, so
			/// its class handle is looked up apart from the outer class.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/android/hms/agent/HMSAgent$AgentResultCode", typeof (HMSAgent.AgentResultCode));

			/// <summary>
			/// Used when wrapping an AgentResultCode object that already exists on the Java side.
			/// </summary>
			internal AgentResultCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvorio.android.hms.agent']/class[@name='HMSAgent$AgentResultCode']/constructor[@name='HMSAgent.AgentResultCode' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe AgentResultCode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A handle that is already set means this wrapper is already bound to a Java
				// object, so no second Java object is made for it.
				if (Handle != IntPtr.Zero)
					return;

				// Creation runs in steps: StartCreateInstance makes the Java object for the
				// runtime type of this instance, SetHandle binds it to this wrapper, and
				// FinishCreateInstance completes the no-argument constructor, so the wrapper holds
				// the reference before construction finishes.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// TransferLocalRef hands the JNI local reference to this wrapper, which takes
				// ownership of it instead of leaving it with the caller.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.galvorio.android.hms.agent']/class[@name='HMSAgent$Push']"
		[global::Android.Runtime.Register ("com/galvorio/android/hms/agent/HMSAgent$Push", DoNotGenerateAcw=true)]
		public sealed partial class Push : global::Java.Lang.Object {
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

			/// <summary>
			/// Own lookup table for the Push class; the static push calls below resolve against it,
			/// not against the outer HMSAgent table.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/android/hms/agent/HMSAgent$Push", typeof (HMSAgent.Push));

			internal Push (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvorio.android.hms.agent']/class[@name='HMSAgent$Push']/constructor[@name='HMSAgent.Push' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Push () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Same guard as in AgentResultCode: an already bound wrapper gets no second Java
				// object.
				if (Handle != IntPtr.Zero)
					return;

				// Same three-step creation as AgentResultCode, with the handle bound before
				// FinishCreateInstance runs.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.android.hms.agent']/class[@name='HMSAgent$Push']/method[@name='deleteToken' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.galvorio.android.hms.agent.push.handler.DeleteTokenHandler']]"
			[Register ("deleteToken", "(Ljava/lang/String;Lcom/galvorio/android/hms/agent/push/handler/DeleteTokenHandler;)V", "")]
			public static unsafe void DeleteToken (string p0, global::GalvoRio.HMS.Agent.Push.Handler.IDeleteTokenHandler p1)
			{
				// The managed string is copied into a new Java string held by a local reference,
				// which must be released by hand; a null string gives a zero handle.
				IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
					// A static call on the Push class, so no instance is needed; the token string
					// goes in slot 0 and the handler in slot 1.
					_members.StaticMethods.InvokeVoidMethod ("deleteToken.(Ljava/lang/String;Lcom/galvorio/android/hms/agent/push/handler/DeleteTokenHandler;)V", __args);
				} finally {
					// Runs even if the Java call throws, so each call releases its Java string on
					// every path and repeated calls do not pile up local references.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.android.hms.agent']/class[@name='HMSAgent$Push']/method[@name='enableReceiveNormalMsg' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='com.galvorio.android.hms.agent.push.handler.EnableReceiveNormalMsgHandler']]"
			[Register ("enableReceiveNormalMsg", "(ZLcom/galvorio/android/hms/agent/push/handler/EnableReceiveNormalMsgHandler;)V", "")]
			public static unsafe void EnableReceiveNormalMsg (bool p0, global::GalvoRio.HMS.Agent.Push.Handler.IEnableReceiveNormalMsgHandler p1)
			{
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// The bool is stored as a JNI boolean, matching the Z at the start of the
				// signature.
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.StaticMethods.InvokeVoidMethod ("enableReceiveNormalMsg.(ZLcom/galvorio/android/hms/agent/push/handler/EnableReceiveNormalMsgHandler;)V", __args);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.android.hms.agent']/class[@name='HMSAgent$Push']/method[@name='enableReceiveNotifyMsg' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='com.galvorio.android.hms.agent.push.handler.EnableReceiveNotifyMsgHandler']]"
			[Register ("enableReceiveNotifyMsg", "(ZLcom/galvorio/android/hms/agent/push/handler/EnableReceiveNotifyMsgHandler;)V", "")]
			public static unsafe void EnableReceiveNotifyMsg (bool p0, global::GalvoRio.HMS.Agent.Push.Handler.IEnableReceiveNotifyMsgHandler p1)
			{
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// The flag and handler are packed as in EnableReceiveNormalMsg; only the handler
				// type and method name differ.
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.StaticMethods.InvokeVoidMethod ("enableReceiveNotifyMsg.(ZLcom/galvorio/android/hms/agent/push/handler/EnableReceiveNotifyMsgHandler;)V", __args);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.android.hms.agent']/class[@name='HMSAgent$Push']/method[@name='getPushState' and count(parameter)=1 and parameter[1][@type='com.galvorio.android.hms.agent.push.handler.GetPushStateHandler']]"
			[Register ("getPushState", "(Lcom/galvorio/android/hms/agent/push/handler/GetPushStateHandler;)V", "")]
			public static unsafe void GetPushState (global::GalvoRio.HMS.Agent.Push.Handler.IGetPushStateHandler p0)
			{
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Only a handler goes in; since the Java method returns void, the push state can
				// only come back through that handler.
				_members.StaticMethods.InvokeVoidMethod ("getPushState.(Lcom/galvorio/android/hms/agent/push/handler/GetPushStateHandler;)V", __args);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.android.hms.agent']/class[@name='HMSAgent$Push']/method[@name='getToken' and count(parameter)=1 and parameter[1][@type='com.galvorio.android.hms.agent.push.handler.GetTokenHandler']]"
			[Register ("getToken", "(Lcom/galvorio/android/hms/agent/push/handler/GetTokenHandler;)V", "")]
			public static unsafe void GetToken (global::GalvoRio.HMS.Agent.Push.Handler.IGetTokenHandler p0)
			{
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// As with GetPushState, the Java method returns void, so any token reaches the
				// caller through the handler, not a return value.
				_members.StaticMethods.InvokeVoidMethod ("getToken.(Lcom/galvorio/android/hms/agent/push/handler/GetTokenHandler;)V", __args);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.android.hms.agent']/class[@name='HMSAgent$Push']/method[@name='queryAgreement' and count(parameter)=1 and parameter[1][@type='com.galvorio.android.hms.agent.push.handler.QueryAgreementHandler']]"
			[Register ("queryAgreement", "(Lcom/galvorio/android/hms/agent/push/handler/QueryAgreementHandler;)V", "")]
			public static unsafe void QueryAgreement (global::GalvoRio.HMS.Agent.Push.Handler.IQueryAgreementHandler p0)
			{
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Same one-slot shape as GetToken, with the agreement handler as the only
				// argument.
				_members.StaticMethods.InvokeVoidMethod ("queryAgreement.(Lcom/galvorio/android/hms/agent/push/handler/QueryAgreementHandler;)V", __args);
			}

		}
	}
}
