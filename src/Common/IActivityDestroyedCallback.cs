/*
 * Binds a Java callback that takes two Activity arguments, together with an invoker that lets
 * managed code call a Java implementation. Calls from managed code resolve the Java method on the
 * object's own class and pass both activities' handles. Calls from Java go through a static
 * handler delegate into a static method that maps the handles to managed Activity objects and
 * dispatches to the managed implementation. The invoker holds a global class reference from
 * construction until Dispose.
 */
using System;
using Android.Runtime;
using Android.App;
using Java.Interop;

namespace GalvoRio.HMS.Agent.Common
{
    /// <summary>
    /// The third Register argument names the invoker type used when a Java object must be seen as
    /// this interface.
    /// </summary>
    [Register("com/galvorio/android/hms/agent/common/IActivityDestroyedCallback", "", "GalvoRio.HMS.Agent.Common.IActivityDestroyedCallbackInvoker")]
    public interface IActivityDestroyedCallback:IJavaObject
    {
        [Register("onActivityDestroyed", "(Landroid/app/Activity;Landroid/app/Activity;)V", "GetOnActivityDestroyed_Landroid_app_Activity_Landroid_app_Activity_Handler:GalvoRio.HMS.Agent.Common.IActivityDestroyedCallbackInvoker, HMS.Agent")]
        void OnActivityDestroyed(Activity p0, Activity p1);
    }

    [Register("com/galvorio/android/hms/agent/common/IActivityDestroyedCallback", DoNotGenerateAcw = true)]
    internal class IActivityDestroyedCallbackInvoker : Java.Lang.Object, IActivityDestroyedCallback
    {
        /// <summary>
        /// Keyed to the interface's Java class; java_class_ref derived from it serves only the type
        /// check in Validate.
        /// </summary>
        internal static readonly JniPeerMembers _members = new JniPeerMembers("com/galvorio/android/hms/agent/common/IActivityDestroyedCallback", typeof(IActivityDestroyedCallbackInvoker));

        /// <summary>
        /// Global reference to the wrapped object's concrete class, valid until Dispose; method
        /// lookups and ThresholdClass use it.
        /// </summary>
        private IntPtr class_ref;

        private static Delegate cb_onActivityDestroyed_Landroid_app_Activity_Landroid_app_Activity_;
        private IntPtr id_onActivityDestroyed_Landroid_app_Activity_Landroid_app_Activity_;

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

        public static IActivityDestroyedCallback GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return GetObject<IActivityDestroyedCallback>(handle, transfer);
        }

        /// <summary>
        /// Called from the constructor's base argument, so a wrong Java type fails with
        /// InvalidCastException before the object is wrapped.
        /// </summary>
        private static IntPtr Validate(IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
            {
                throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                    JNIEnv.GetClassNameFromInstance(handle), "com.galvorio.android.hms.agent.common.IActivityDestroyedCallback"));
            }
            return handle;
        }

        /// <summary>
        /// Zeroing after deletion keeps a second Dispose from deleting the same global reference
        /// again.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(class_ref);
            class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        public IActivityDestroyedCallbackInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // The local class reference is made global so it stays valid across later JNI calls,
            // then the local one is freed.
            IntPtr localClass = JNIEnv.GetObjectClass(Handle);
            class_ref = JNIEnv.NewGlobalRef(localClass);
            JNIEnv.DeleteLocalRef(localClass);
        }

        private static Delegate GetOnActivityDestroyed_Landroid_app_Activity_Landroid_app_Activity_Handler()
        {
            if (cb_onActivityDestroyed_Landroid_app_Activity_Landroid_app_Activity_ == null)
                cb_onActivityDestroyed_Landroid_app_Activity_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, IntPtr>(n_OnActivityDestroyed_Landroid_app_Activity_Landroid_app_Activity_));
            return cb_onActivityDestroyed_Landroid_app_Activity_Landroid_app_Activity_;
        }

        /// <summary>
        /// Java-to-managed entry point: all three handles stay owned by JNI through DoNotTransfer,
        /// and each Activity handle is mapped to its managed wrapper before the managed
        /// implementation runs.
        /// </summary>
        private static void n_OnActivityDestroyed_Landroid_app_Activity_Landroid_app_Activity_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            IActivityDestroyedCallback callback = GetObject<IActivityDestroyedCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Activity destroyedActivity = GetObject<Activity>(native_p0, JniHandleOwnership.DoNotTransfer);
            Activity nextActivity = GetObject<Activity>(native_p1, JniHandleOwnership.DoNotTransfer);
            callback.OnActivityDestroyed(destroyedActivity, nextActivity);
        }

        public unsafe void OnActivityDestroyed(Activity p0, Activity p1)
        {
            // The method ID is resolved once per invoker against class_ref and then reused.
            if (id_onActivityDestroyed_Landroid_app_Activity_Landroid_app_Activity_ == IntPtr.Zero)
                id_onActivityDestroyed_Landroid_app_Activity_Landroid_app_Activity_ = JNIEnv.GetMethodID(class_ref, "onActivityDestroyed", "(Landroid/app/Activity;Landroid/app/Activity;)V");

            JValue* arguments = stackalloc JValue[2];
            // A null Activity is sent to Java as a null reference rather than throwing.
            arguments[0] = new JValue(p0 == null ? IntPtr.Zero : p0.Handle);
            arguments[1] = new JValue(p1 == null ? IntPtr.Zero : p1.Handle);
            JNIEnv.CallVoidMethod(Handle, id_onActivityDestroyed_Landroid_app_Activity_Landroid_app_Activity_, arguments);
        }
    }
}
