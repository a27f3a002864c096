// Stand-in for Android.App.Activity and Android.App.Application of the .NET-for-Android runtime
// (Mono.Android.dll): peers of the Java classes android.app.Activity and android.app.Application of the
// stand-in Java VM (Android.Java.cs). Only the members that the binding, its example and its tests call.
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.App
{
	[Register ("android/app/Activity", DoNotGenerateAcw = true)]
	public class Activity : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("android/app/Activity", typeof (Activity));

		protected Activity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe Activity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JniObjectReference instance = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// The process's one Application.
		/// </summary>
		public unsafe Application Application {
			get {
				JniObjectReference result = _members.InstanceMethods.InvokeAbstractObjectMethod ("getApplication.()Landroid/app/Application;", this, null);
				return GetObject<Application> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}

	[Register ("android/app/Application", DoNotGenerateAcw = true)]
	public class Application : Java.Lang.Object
	{
		protected Application (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("android/app/Application$ActivityLifecycleCallbacks")]
		public interface IActivityLifecycleCallbacks : IJavaObject
		{
		}
	}
}
