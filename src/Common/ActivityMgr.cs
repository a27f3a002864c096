/*
 * Exposes a Java-side activity manager object to C#. Every member forwards to the Java method with
 * the same signature through JNI, and the class keeps no per-instance managed state. Callers get
 * the object from Inst, because the only constructor is internal and just wraps an existing Java
 * reference. Object arguments travel as raw handles, with null sent as a Java null, and object
 * results are wrapped back into managed peers. The lifecycle methods let the same object act as an
 * Application.IActivityLifecycleCallbacks, and the register, unregister and clear methods hand
 * callback objects of the three callback interfaces to Java.
 */
using System;
using Android.App;
using Android.OS;
using Android.Runtime;
using Java.Interop;

namespace GalvoRio.HMS.Agent.Common
{
	/// <summary>
	/// The attribute ties this type to the existing Java class of that name. DoNotGenerateAcw =
	/// true means no separate Java wrapper class is created for it, so that Java class must be
	/// present when the app runs.
	/// </summary>
	[Register ("com/galvorio/android/hms/agent/common/ActivityMgr", DoNotGenerateAcw = true)]
	public sealed class ActivityMgr : Java.Lang.Object, Application.IActivityLifecycleCallbacks
	{
		/// <summary>
		/// Shared lookup table for the Java class. It resolves and caches the class and the field
		/// and method IDs from the name-and-signature strings used below, so a mistake in any of
		/// those strings only fails at the call that uses it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/android/hms/agent/common/ActivityMgr", typeof (ActivityMgr));

		[Register ("INST")]
		public static ActivityMgr Inst {
			get {
				// Reads the Java static field INST on every access rather than caching it. The
				// text after the dot is the JNI type descriptor and must match the field's
				// declared type exactly.
				JniObjectReference value = _members.StaticFields.GetObjectValue ("INST.Lcom/galvorio/android/hms/agent/common/ActivityMgr;");
				// TransferLocalRef gives the local reference to the wrapper, which releases it. If
				// the field holds null, GetObject returns null.
				return Java.Lang.Object.GetObject<ActivityMgr> (value.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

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

		/// <summary>
		/// Only wraps a reference that already exists in Java, such as the one read by Inst. There
		/// is no public constructor.
		/// </summary>
		internal ActivityMgr (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public unsafe Activity LastActivity {
			[Register ("getLastActivity", "()Landroid/app/Activity;", "GetGetLastActivityHandler")]
			get {
				// Abstract invocation always dispatches virtually on the Java object. That is
				// enough here because the class is sealed, so no managed override can exist.
				JniObjectReference result = _members.InstanceMethods.InvokeAbstractObjectMethod ("getLastActivity.()Landroid/app/Activity;", this, null);
				// Returns null when Java returns null. The returned local reference is owned and
				// freed by the wrapper.
				return Java.Lang.Object.GetObject<Activity> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("clearActivitPauseCallbacks", "()V", "")]
		public unsafe void ClearActivitPauseCallbacks ()
		{
			_members.InstanceMethods.InvokeAbstractVoidMethod ("clearActivitPauseCallbacks.()V", this, null);
		}

		[Register ("clearActivitResumeCallbacks", "()V", "")]
		public unsafe void ClearActivitResumeCallbacks ()
		{
			_members.InstanceMethods.InvokeAbstractVoidMethod ("clearActivitResumeCallbacks.()V", this, null);
		}

		[Register ("init", "(Landroid/app/Application;Landroid/app/Activity;)V", "")]
		public unsafe void Init (Application p0, Activity p1)
		{
			// The argument array lives in stack memory that is valid only for this call. Each
			// object is sent as its JNI handle, so a null argument arrives in Java as null, and
			// what happens then is up to the Java method.
			JniArgumentValue* args = stackalloc JniArgumentValue [2];
			args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
			args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : p1.Handle);
			// The descriptor must match the Java method exactly. For example,
			// (Landroid/app/Application;Landroid/app/Activity;)V means two object parameters of
			// those classes and a void return.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("init.(Landroid/app/Application;Landroid/app/Activity;)V", this, args);
		}

		[Register ("onActivityCreated", "(Landroid/app/Activity;Landroid/os/Bundle;)V", "")]
		public unsafe void OnActivityCreated (Activity p0, Bundle p1)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [2];
			args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
			args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : p1.Handle);
			// Passes the lifecycle event through unchanged. When Android holds the Java object
			// itself as a callback, it calls the Java method directly, so this managed path runs
			// only when C# code calls it.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("onActivityCreated.(Landroid/app/Activity;Landroid/os/Bundle;)V", this, args);
		}

		[Register ("onActivityDestroyed", "(Landroid/app/Activity;)V", "")]
		public unsafe void OnActivityDestroyed (Activity p0)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("onActivityDestroyed.(Landroid/app/Activity;)V", this, args);
		}

		[Register ("onActivityPaused", "(Landroid/app/Activity;)V", "")]
		public unsafe void OnActivityPaused (Activity p0)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("onActivityPaused.(Landroid/app/Activity;)V", this, args);
		}

		[Register ("onActivityResumed", "(Landroid/app/Activity;)V", "")]
		public unsafe void OnActivityResumed (Activity p0)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("onActivityResumed.(Landroid/app/Activity;)V", this, args);
		}

		[Register ("onActivitySaveInstanceState", "(Landroid/app/Activity;Landroid/os/Bundle;)V", "")]
		public unsafe void OnActivitySaveInstanceState (Activity p0, Bundle p1)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [2];
			args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
			args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : p1.Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("onActivitySaveInstanceState.(Landroid/app/Activity;Landroid/os/Bundle;)V", this, args);
		}

		[Register ("onActivityStarted", "(Landroid/app/Activity;)V", "")]
		public unsafe void OnActivityStarted (Activity p0)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("onActivityStarted.(Landroid/app/Activity;)V", this, args);
		}

		[Register ("onActivityStopped", "(Landroid/app/Activity;)V", "")]
		public unsafe void OnActivityStopped (Activity p0)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("onActivityStopped.(Landroid/app/Activity;)V", this, args);
		}

		/// <summary>
		/// The callback is sent as the handle of its Java peer, so a managed implementation of the
		/// interface reaches Java through that peer.
		/// </summary>
		[Register ("registerActivitDestroyedEvent", "(Lcom/galvorio/android/hms/agent/common/IActivityDestroyedCallback;)V", "")]
		public unsafe void RegisterActivitDestroyedEvent (IActivityDestroyedCallback p0)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("registerActivitDestroyedEvent.(Lcom/galvorio/android/hms/agent/common/IActivityDestroyedCallback;)V", this, args);
		}

		[Register ("registerActivitPauseEvent", "(Lcom/galvorio/android/hms/agent/common/IActivityPauseCallback;)V", "")]
		public unsafe void RegisterActivitPauseEvent (IActivityPauseCallback p0)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("registerActivitPauseEvent.(Lcom/galvorio/android/hms/agent/common/IActivityPauseCallback;)V", this, args);
		}

		[Register ("registerActivitResumeEvent", "(Lcom/galvorio/android/hms/agent/common/IActivityResumeCallback;)V", "")]
		public unsafe void RegisterActivitResumeEvent (IActivityResumeCallback p0)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("registerActivitResumeEvent.(Lcom/galvorio/android/hms/agent/common/IActivityResumeCallback;)V", this, args);
		}

		[Register ("release", "()V", "")]
		public unsafe void Release ()
		{
			// Forwards with no arguments and does not dispose this managed wrapper, so references
			// obtained from Inst remain usable as managed objects afterwards.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("release.()V", this, null);
		}

		/// <summary>
		/// Pairs with RegisterActivitDestroyedEvent, and the argument is passed the same way, as
		/// its Java peer handle.
		/// </summary>
		[Register ("unRegisterActivitDestroyedEvent", "(Lcom/galvorio/android/hms/agent/common/IActivityDestroyedCallback;)V", "")]
		public unsafe void UnRegisterActivitDestroyedEvent (IActivityDestroyedCallback p0)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("unRegisterActivitDestroyedEvent.(Lcom/galvorio/android/hms/agent/common/IActivityDestroyedCallback;)V", this, args);
		}

		[Register ("unRegisterActivitPauseEvent", "(Lcom/galvorio/android/hms/agent/common/IActivityPauseCallback;)V", "")]
		public unsafe void UnRegisterActivitPauseEvent (IActivityPauseCallback p0)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("unRegisterActivitPauseEvent.(Lcom/galvorio/android/hms/agent/common/IActivityPauseCallback;)V", this, args);
		}

		[Register ("unRegisterActivitResumeEvent", "(Lcom/galvorio/android/hms/agent/common/IActivityResumeCallback;)V", "")]
		public unsafe void UnRegisterActivitResumeEvent (IActivityResumeCallback p0)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("unRegisterActivitResumeEvent.(Lcom/galvorio/android/hms/agent/common/IActivityResumeCallback;)V", this, args);
		}
	}
}
