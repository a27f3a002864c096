/*
 * Binds a Java activity class derived from BaseAgentActivity and exposes two of its string
 * constants and a no-argument constructor. The shared member table supplies the class handle and
 * the constructor lookup.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace GalvoRio.HMS.Agent.Common
{
    [Register("com/galvorio/android/hms/agent/common/HMSAgentActivity",DoNotGenerateAcw =true)]
    public class HMSAgentActivity : BaseAgentActivity
    {
        /// <summary>
        /// Constant values compile into callers, so reading them makes no JNI call; Register
        /// records the Java field name each one belongs to.
        /// </summary>
        [Register("CONN_ERR_CODE_TAG")]
        public const string ConnErrCodeTag = "HMSConnectionErrorCode";

        [Register("EXTRA_RESULT")]
        public const string ExtraResult = "intent.extra.RESULT";

        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/galvorio/android/hms/agent/common/HMSAgentActivity", typeof(HMSAgentActivity));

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

        protected HMSAgentActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe HMSAgentActivity() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle set before this point means the Java side already created the instance, so
            // no second one is made.
            if (Handle != IntPtr.Zero)
                return;

            // Passing GetType() lets a managed subclass be created as its own Java type rather
            // than as this one.
            JniObjectReference created = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(created.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }
    }
}
