/*
 * Wraps a Java class that implements IClientConnectCallback so managed code can create it from one
 * string argument. A single static member table supplies the Java class handle, the threshold
 * values and the constructor lookup. The public constructor uses that table to build the Java
 * object and bind it to this instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace GalvoRio.HMS.Agent.Common
{
    [Register("com/galvorio/android/hms/agent/common/EmptyConnectCallback", DoNotGenerateAcw = true)]
    public partial class EmptyConnectCallback : Java.Lang.Object, IClientConnectCallback
    {
        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/galvorio/android/hms/agent/common/EmptyConnectCallback", typeof(EmptyConnectCallback));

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
        /// Used when wrapping a Java object that already exists; transfer decides whether this
        /// instance takes over the passed reference.
        /// </summary>
        protected EmptyConnectCallback(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Ljava/lang/String;)V", "")]
        public unsafe EmptyConnectCallback(string p0) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle that is already set means the Java object exists, so creating a second one
            // is skipped.
            if (Handle != IntPtr.Zero)
                return;

            IntPtr nativeText = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* arguments = stackalloc JniArgumentValue[1];
                arguments[0] = new JniArgumentValue(nativeText);
                JniObjectReference created = _members.InstanceMethods.StartCreateInstance("(Ljava/lang/String;)V", GetType(), arguments);
                SetHandle(created.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Ljava/lang/String;)V", this, arguments);
            }
            finally
            {
                // The string argument is a local JNI reference; deleting it in finally frees it
                // whether creation succeeds or throws.
                JNIEnv.DeleteLocalRef(nativeText);
            }
        }
    }
}
