/*
 * Exposes the static logging methods of a Java class to managed code. Each of the five level
 * methods converts its message to a Java string, calls the matching static Java method through the
 * shared member table, and then frees the string. SetHMSAgentLogCallback hands a callback object
 * to the Java side, and the nested interface in the other part of this partial class defines what
 * that callback receives. The constructors bind instances, but every logging call is static and
 * needs no instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace GalvoRio.HMS.Agent.Common
{
    [Register("com/galvorio/android/hms/agent/common/HMSAgentLog", DoNotGenerateAcw = true)]
    public sealed partial class HMSAgentLog : Java.Lang.Object
    {
        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/galvorio/android/hms/agent/common/HMSAgentLog", typeof(HMSAgentLog));

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Internal, so only wrapping of an existing Java object reaches it; ownership of the
        /// handle follows transfer.
        /// </summary>
        internal HMSAgentLog(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe HMSAgentLog() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The object is already bound to a Java object, so no new instance is created.
            if (Handle != IntPtr.Zero)
                return;

            JniObjectReference created = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(created.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        [Register("d", "(Ljava/lang/String;)V", "")]
        public static unsafe void D(string p0)
        {
            // The message becomes a local JNI reference that must be freed; the finally below
            // deletes it even if the Java call throws.
            IntPtr nativeMessage = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* arguments = stackalloc JniArgumentValue[1];
                arguments[0] = new JniArgumentValue(nativeMessage);
                // The key is the Java method name, a dot, then its JNI signature, and it must stay
                // in step with the Java method or the lookup fails.
                _members.StaticMethods.InvokeVoidMethod("d.(Ljava/lang/String;)V", arguments);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeMessage);
            }
        }

        [Register("e", "(Ljava/lang/String;)V", "")]
        public static unsafe void E(string p0)
        {
            IntPtr nativeMessage = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* arguments = stackalloc JniArgumentValue[1];
                arguments[0] = new JniArgumentValue(nativeMessage);
                // Same conversion and cleanup as D; only the target Java method differs.
                _members.StaticMethods.InvokeVoidMethod("e.(Ljava/lang/String;)V", arguments);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeMessage);
            }
        }

        [Register("i", "(Ljava/lang/String;)V", "")]
        public static unsafe void I(string p0)
        {
            IntPtr nativeMessage = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* arguments = stackalloc JniArgumentValue[1];
                arguments[0] = new JniArgumentValue(nativeMessage);
                _members.StaticMethods.InvokeVoidMethod("i.(Ljava/lang/String;)V", arguments);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeMessage);
            }
        }

        [Register("setHMSAgentLogCallback", "(Lcom/galvorio/android/hms/agent/common/HMSAgentLog$IHMSAgentLogCallback;)V", "")]
        public static unsafe void SetHMSAgentLogCallback(IHMSAgentLogCallback p0)
        {
            JniArgumentValue* arguments = stackalloc JniArgumentValue[1];
            // A null callback is sent as a null reference. A non-null one must derive from
            // Java.Lang.Object, because otherwise the cast used to read its Handle throws
            // InvalidCastException.
            arguments[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
            _members.StaticMethods.InvokeVoidMethod("setHMSAgentLogCallback.(Lcom/galvorio/android/hms/agent/common/HMSAgentLog$IHMSAgentLogCallback;)V", arguments);
        }

        /// <summary>
        /// V and W repeat the steps of D, each with its own Java method name.
        /// </summary>
        [Register("v", "(Ljava/lang/String;)V", "")]
        public static unsafe void V(string p0)
        {
            IntPtr nativeMessage = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* arguments = stackalloc JniArgumentValue[1];
                arguments[0] = new JniArgumentValue(nativeMessage);
                _members.StaticMethods.InvokeVoidMethod("v.(Ljava/lang/String;)V", arguments);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeMessage);
            }
        }

        [Register("w", "(Ljava/lang/String;)V", "")]
        public static unsafe void W(string p0)
        {
            IntPtr nativeMessage = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* arguments = stackalloc JniArgumentValue[1];
                arguments[0] = new JniArgumentValue(nativeMessage);
                _members.StaticMethods.InvokeVoidMethod("w.(Ljava/lang/String;)V", arguments);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeMessage);
            }
        }
    }
}
