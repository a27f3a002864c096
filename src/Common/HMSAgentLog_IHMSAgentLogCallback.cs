/*
 * Defines the managed form of a Java logging callback with five methods that each take two
 * strings, plus an invoker that bridges it in both directions. When managed code calls a Java-side
 * callback, the invoker looks up the Java method on the object's own class, converts both strings
 * and calls it. When Java calls a managed implementation, the registered handler delegate routes
 * into a static n_ method that finds the managed object, converts the Java strings and invokes the
 * interface method. The invoker holds a global reference to the object's class from construction
 * until Dispose.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace GalvoRio.HMS.Agent.Common
{
    public sealed partial class HMSAgentLog
    {
        /// <summary>
        /// Each method's Register gives the Java method name, its JNI signature and the invoker
        /// handler that supplies the native callback for managed implementations; renaming a
        /// handler breaks that link. Both string arguments pass through in order.
        /// </summary>
        [Register("com/galvorio/android/hms/agent/common/HMSAgentLog$IHMSAgentLogCallback", "", "GalvoRio.HMS.Agent.Common.HMSAgentLog/IHMSAgentLogCallbackInvoker")]
        public interface IHMSAgentLogCallback : IJavaObject, IDisposable
        {

		[Register ("logD", "(Ljava/lang/String;Ljava/lang/String;)V", "GetLogD_Ljava_lang_String_Ljava_lang_String_Handler:GalvoRio.HMS.Agent.Common.HMSAgentLog/IHMSAgentLogCallbackInvoker, HMS.Agent")]
		void LogD (string p0, string p1);


		[Register ("logE", "(Ljava/lang/String;Ljava/lang/String;)V", "GetLogE_Ljava_lang_String_Ljava_lang_String_Handler:GalvoRio.HMS.Agent.Common.HMSAgentLog/IHMSAgentLogCallbackInvoker, HMS.Agent")]
		void LogE (string p0, string p1);


		[Register ("logI", "(Ljava/lang/String;Ljava/lang/String;)V", "GetLogI_Ljava_lang_String_Ljava_lang_String_Handler:GalvoRio.HMS.Agent.Common.HMSAgentLog/IHMSAgentLogCallbackInvoker, HMS.Agent")]
		void LogI (string p0, string p1);


		[Register ("logV", "(Ljava/lang/String;Ljava/lang/String;)V", "GetLogV_Ljava_lang_String_Ljava_lang_String_Handler:GalvoRio.HMS.Agent.Common.HMSAgentLog/IHMSAgentLogCallbackInvoker, HMS.Agent")]
		void LogV (string p0, string p1);


		[Register ("logW", "(Ljava/lang/String;Ljava/lang/String;)V", "GetLogW_Ljava_lang_String_Ljava_lang_String_Handler:GalvoRio.HMS.Agent.Common.HMSAgentLog/IHMSAgentLogCallbackInvoker, HMS.Agent")]
		void LogW (string p0, string p1);

        }

        /// <summary>
        /// Wraps a Java object known only through this interface, so that managed code can call its
        /// methods through JNI.
        /// </summary>
        [Register("com/galvorio/android/hms/agent/common/HMSAgentLog$IHMSAgentLogCallback", DoNotGenerateAcw = true)]
        internal class IHMSAgentLogCallbackInvoker : Java.Lang.Object, IHMSAgentLogCallback
        {
            /// <summary>
            /// Built from the interface's Java name, so java_class_ref is the interface class and
            /// serves only for checking handles; class_ref below holds the object's concrete class.
            /// </summary>
            internal static new readonly JniPeerMembers _members = new JniPeerMembers("com/galvorio/android/hms/agent/common/HMSAgentLog$IHMSAgentLogCallback", typeof(IHMSAgentLogCallbackInvoker));

            /// <summary>
            /// Global reference to the wrapped object's own class, kept so method IDs can be looked
            /// up on it for the invoker's whole life; it is zero after Dispose.
            /// </summary>
            private new IntPtr class_ref;

            /// <summary>
            /// The native callback delegates are static and made once per method on first request.
            /// The method IDs are per instance and fetched lazily, with zero meaning not yet looked
            /// up.
            /// </summary>
            private static Delegate cb_logD_Ljava_lang_String_Ljava_lang_String_;
            private IntPtr id_logD_Ljava_lang_String_Ljava_lang_String_;
            private static Delegate cb_logE_Ljava_lang_String_Ljava_lang_String_;
            private IntPtr id_logE_Ljava_lang_String_Ljava_lang_String_;
            private static Delegate cb_logI_Ljava_lang_String_Ljava_lang_String_;
            private IntPtr id_logI_Ljava_lang_String_Ljava_lang_String_;
            private static Delegate cb_logV_Ljava_lang_String_Ljava_lang_String_;
            private IntPtr id_logV_Ljava_lang_String_Ljava_lang_String_;
            private static Delegate cb_logW_Ljava_lang_String_Ljava_lang_String_;
            private IntPtr id_logW_Ljava_lang_String_Ljava_lang_String_;

            /// <summary>
            /// The interface's class handle, used by the instance check in Validate.
            /// </summary>
            private static IntPtr java_class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            /// <summary>
            /// Reports the concrete class rather than the interface class.
            /// </summary>
            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            protected override Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Returns the managed peer for a Java handle; transfer decides who owns the passed
            /// reference.
            /// </summary>
            public static IHMSAgentLogCallback GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return GetObject<IHMSAgentLogCallback>(handle, transfer);
            }

            /// <summary>
            /// Runs inside the base constructor argument, so a handle whose Java object does not
            /// implement the interface throws InvalidCastException before anything is wrapped. The
            /// message names the object's actual class.
            /// </summary>
            private static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                {
                    throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance(handle), "com.galvorio.android.hms.agent.common.HMSAgentLog.IHMSAgentLogCallback"));
                }
                return handle;
            }

            /// <summary>
            /// Deletes the global class reference once and zeroes it, so a repeated Dispose does
            /// not delete it twice, then lets the base release the object handle.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(class_ref);
                class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            public IHMSAgentLogCallbackInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                // GetObjectClass returns a local reference that would not outlive the current JNI
                // frame, so it is promoted to a global reference and the local one is freed at
                // once.
                IntPtr localClass = JNIEnv.GetObjectClass(Handle);
                class_ref = JNIEnv.NewGlobalRef(localClass);
                JNIEnv.DeleteLocalRef(localClass);
            }

            /// <summary>
            /// Shared by all five log methods: both strings become local references and are deleted
            /// after the call, even if the call throws.
            /// </summary>
            private unsafe void CallWithTwoStrings(IntPtr methodId, string p0, string p1)
            {
                IntPtr nativeTag = JNIEnv.NewString(p0);
                IntPtr nativeMessage = JNIEnv.NewString(p1);
                try
                {
                    // The arguments are laid out in parameter order, matching the (String, String)
                    // signature.
                    JValue* arguments = stackalloc JValue[2];
                    arguments[0] = new JValue(nativeTag);
                    arguments[1] = new JValue(nativeMessage);
                    JNIEnv.CallVoidMethod(Handle, methodId, arguments);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeTag);
                    JNIEnv.DeleteLocalRef(nativeMessage);
                }
            }

            /// <summary>
            /// This is the handler named in LogD's Register attribute, used when a managed
            /// implementation is registered with Java. JNINativeWrapper wraps the static method so
            /// that managed exceptions are dealt with before control returns to Java.
            /// </summary>
            private static Delegate GetLogD_Ljava_lang_String_Ljava_lang_String_Handler()
            {
                if (cb_logD_Ljava_lang_String_Ljava_lang_String_ == null)
                    cb_logD_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, IntPtr>(n_LogD_Ljava_lang_String_Ljava_lang_String_));
                return cb_logD_Ljava_lang_String_Ljava_lang_String_;
            }

            /// <summary>
            /// Entry point for Java calling logD on a managed implementation. DoNotTransfer leaves
            /// the target and both string references owned by JNI, and the Java strings become
            /// managed strings before dispatch.
            /// </summary>
            private static void n_LogD_Ljava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
            {
                IHMSAgentLogCallback callback = GetObject<IHMSAgentLogCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string tag = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
                string message = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
                callback.LogD(tag, message);
            }

            /// <summary>
            /// Managed call onto a Java implementation: the method ID is looked up on class_ref on
            /// first use and reused by later calls on this invoker.
            /// </summary>
            public void LogD(string p0, string p1)
            {
                if (id_logD_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
                    id_logD_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "logD", "(Ljava/lang/String;Ljava/lang/String;)V");
                CallWithTwoStrings(id_logD_Ljava_lang_String_Ljava_lang_String_, p0, p1);
            }

            /// <summary>
            /// The E, I, V and W groups below follow the same three-part pattern as D and differ
            /// only in the Java method name and the interface method they dispatch to.
            /// </summary>
            private static Delegate GetLogE_Ljava_lang_String_Ljava_lang_String_Handler()
            {
                if (cb_logE_Ljava_lang_String_Ljava_lang_String_ == null)
                    cb_logE_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, IntPtr>(n_LogE_Ljava_lang_String_Ljava_lang_String_));
                return cb_logE_Ljava_lang_String_Ljava_lang_String_;
            }

            private static void n_LogE_Ljava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
            {
                IHMSAgentLogCallback callback = GetObject<IHMSAgentLogCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string tag = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
                string message = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
                callback.LogE(tag, message);
            }

            public void LogE(string p0, string p1)
            {
                // The name passed to GetMethodID must match the Java interface method exactly, or
                // no ID is found.
                if (id_logE_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
                    id_logE_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "logE", "(Ljava/lang/String;Ljava/lang/String;)V");
                CallWithTwoStrings(id_logE_Ljava_lang_String_Ljava_lang_String_, p0, p1);
            }

            private static Delegate GetLogI_Ljava_lang_String_Ljava_lang_String_Handler()
            {
                if (cb_logI_Ljava_lang_String_Ljava_lang_String_ == null)
                    cb_logI_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, IntPtr>(n_LogI_Ljava_lang_String_Ljava_lang_String_));
                return cb_logI_Ljava_lang_String_Ljava_lang_String_;
            }

            private static void n_LogI_Ljava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
            {
                IHMSAgentLogCallback callback = GetObject<IHMSAgentLogCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string tag = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
                string message = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
                callback.LogI(tag, message);
            }

            public void LogI(string p0, string p1)
            {
                if (id_logI_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
                    id_logI_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "logI", "(Ljava/lang/String;Ljava/lang/String;)V");
                CallWithTwoStrings(id_logI_Ljava_lang_String_Ljava_lang_String_, p0, p1);
            }

            private static Delegate GetLogV_Ljava_lang_String_Ljava_lang_String_Handler()
            {
                if (cb_logV_Ljava_lang_String_Ljava_lang_String_ == null)
                    cb_logV_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, IntPtr>(n_LogV_Ljava_lang_String_Ljava_lang_String_));
                return cb_logV_Ljava_lang_String_Ljava_lang_String_;
            }

            private static void n_LogV_Ljava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
            {
                IHMSAgentLogCallback callback = GetObject<IHMSAgentLogCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string tag = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
                string message = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
                callback.LogV(tag, message);
            }

            public void LogV(string p0, string p1)
            {
                if (id_logV_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
                    id_logV_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "logV", "(Ljava/lang/String;Ljava/lang/String;)V");
                CallWithTwoStrings(id_logV_Ljava_lang_String_Ljava_lang_String_, p0, p1);
            }

            private static Delegate GetLogW_Ljava_lang_String_Ljava_lang_String_Handler()
            {
                if (cb_logW_Ljava_lang_String_Ljava_lang_String_ == null)
                    cb_logW_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, IntPtr>(n_LogW_Ljava_lang_String_Ljava_lang_String_));
                return cb_logW_Ljava_lang_String_Ljava_lang_String_;
            }

            private static void n_LogW_Ljava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
            {
                // The managed callback receives exactly what Java passed; no filtering by level or
                // content happens here.
                IHMSAgentLogCallback callback = GetObject<IHMSAgentLogCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string tag = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
                string message = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
                callback.LogW(tag, message);
            }

            public void LogW(string p0, string p1)
            {
                // The ID is cached on the instance, so an invoker for another Java object looks up
                // its own ID against its own class.
                if (id_logW_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
                    id_logW_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "logW", "(Ljava/lang/String;Ljava/lang/String;)V");
                CallWithTwoStrings(id_logW_Ljava_lang_String_Ljava_lang_String_, p0, p1);
            }
        }
    }
}
