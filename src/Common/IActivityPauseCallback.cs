/*
 * Binds the Java IActivityPauseCallback interface, which is told which Activity paused. When Java
 * calls a managed implementation, n_OnActivityPause_Landroid_app_Activity_ turns the native
 * activity reference into an Activity peer and passes it on. When C# holds a Java implementation,
 * IActivityPauseCallbackInvoker wraps it, and its OnActivityPause sends the activity's handle over
 * JNI. The invoker keeps a global reference to the object's class for its lifetime and resolves
 * the method ID on the first call.
 */
using System;
using Android.Runtime;
using Android.App;
using Java.Interop;

namespace GalvoRio.HMS.Agent.Common
{
    [Register("com/galvorio/android/hms/agent/common/IActivityPauseCallback", "", "GalvoRio.HMS.Agent.Common.IActivityPauseCallbackInvoker")]
    public interface IActivityPauseCallback : IJavaObject
    {
        [Register("onActivityPause", "(Landroid/app/Activity;)V", "GetOnActivityPause_Landroid_app_Activity_Handler:GalvoRio.HMS.Agent.Common.IActivityPauseCallbackInvoker, HMS.Agent")]
        void OnActivityPause(Activity p0);
    }

    [Register("com/galvorio/android/hms/agent/common/IActivityPauseCallback", DoNotGenerateAcw = true)]
    internal class IActivityPauseCallbackInvoker : Java.Lang.Object, IActivityPauseCallback
    {
        internal static readonly JniPeerMembers _members = new JniPeerMembers("com/galvorio/android/hms/agent/common/IActivityPauseCallback", typeof(IActivityPauseCallbackInvoker));

        private IntPtr class_ref;

        private static Delegate cb_onActivityPause_Landroid_app_Activity_;
        private IntPtr id_onActivityPause_Landroid_app_Activity_;

        private static IntPtr java_class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        public static IActivityPauseCallback GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return GetObject<IActivityPauseCallback>(handle, transfer);
        }

        private static IntPtr Validate(IntPtr handle)
        {
            // Fails with InvalidCastException, naming the actual Java class, when the object does
            // not implement the pause callback interface.
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
            {
                throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                    JNIEnv.GetClassNameFromInstance(handle), "com.galvorio.android.hms.agent.common.IActivityPauseCallback"));
            }
            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the global class reference taken in the constructor; zeroing the field
            // keeps a repeated Dispose from deleting it twice.
            if (class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(class_ref);
            class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        public IActivityPauseCallbackInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // Promotes the object's class to a global reference so ThresholdClass and GetMethodID
            // can use it after this call returns.
            IntPtr localClass = JNIEnv.GetObjectClass(Handle);
            class_ref = JNIEnv.NewGlobalRef(localClass);
            JNIEnv.DeleteLocalRef(localClass);
        }

        private static Delegate GetOnActivityPause_Landroid_app_Activity_Handler()
        {
            // Cached in a static field, so all registrations share one delegate and it is never
            // collected while Java can call it.
            if (cb_onActivityPause_Landroid_app_Activity_ == null)
                cb_onActivityPause_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_OnActivityPause_Landroid_app_Activity_));
            return cb_onActivityPause_Landroid_app_Activity_;
        }

        private static void n_OnActivityPause_Landroid_app_Activity_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            IActivityPauseCallback callback = GetObject<IActivityPauseCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Finds or creates the managed peer for the paused activity; Java keeps ownership of
            // the reference, and a null reference gives a null Activity.
            Activity activity = GetObject<Activity>(native_p0, JniHandleOwnership.DoNotTransfer);
            callback.OnActivityPause(activity);
        }

        public unsafe void OnActivityPause(Activity p0)
        {
            // Resolved against the object's own class on the first call and reused afterwards.
            if (id_onActivityPause_Landroid_app_Activity_ == IntPtr.Zero)
                id_onActivityPause_Landroid_app_Activity_ = JNIEnv.GetMethodID(class_ref, "onActivityPause", "(Landroid/app/Activity;)V");

            JValue* arguments = stackalloc JValue[1];
            // A null activity is sent as a null Java reference.
            arguments[0] = new JValue(p0 == null ? IntPtr.Zero : p0.Handle);
            JNIEnv.CallVoidMethod(Handle, id_onActivityPause_Landroid_app_Activity_, arguments);
        }
    }
}
