/*
 * Binds the Java ICallbackResult interface both ways. Java calls a managed implementation through
 * n_OnResult_ILjava_lang_Object_, which wraps the result reference before handing it on. C# calls
 * a Java implementation through ICallbackResultInvoker.OnResult over JNI. The invoker checks the
 * handle's type on construction, holds a global class reference until Dispose, and resolves the
 * method ID on first use.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace GalvoRio.HMS.Agent.Common.Handler
{
	/// <summary>
	/// A callback that gets a result code and a result. Java's type parameter R is erased, so the result
	/// crosses over as a plain Java.Lang.Object.
	/// </summary>
	[JavaTypeParameters (new string [] { "R" })]
	[Register ("com/galvorio/android/hms/agent/common/handler/ICallbackResult", "", "GalvoRio.HMS.Agent.Common.Handler.ICallbackResultInvoker")]
	public interface ICallbackResult : IJavaObject
	{
		[Register ("onResult", "(ILjava/lang/Object;)V", "GetOnResult_ILjava_lang_Object_Handler:GalvoRio.HMS.Agent.Common.Handler.ICallbackResultInvoker, HMS.Agent")]
		void OnResult (int p0, Java.Lang.Object p1);
	}

	[Register ("com/galvorio/android/hms/agent/common/handler/ICallbackResult", DoNotGenerateAcw = true)]
	internal class ICallbackResultInvoker : Java.Lang.Object, ICallbackResult
	{
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/galvorio/android/hms/agent/common/handler/ICallbackResult", typeof (ICallbackResultInvoker));

		static Delegate cb_onResult_ILjava_lang_Object_;

		IntPtr class_ref;
		IntPtr id_onResult_ILjava_lang_Object_;

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static ICallbackResult GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<ICallbackResult> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
					JNIEnv.GetClassNameFromInstance (handle), "com.galvorio.android.hms.agent.common.handler.ICallbackResult"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deletes the global class reference once; setting the field to zero makes a second
			// Dispose skip the delete.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ICallbackResultInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr localClass = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (localClass);
			JNIEnv.DeleteLocalRef (localClass);
		}

		static Delegate GetOnResult_ILjava_lang_Object_Handler ()
		{
			// Created on the first lookup and cached in the static field, so the delegate stays
			// alive for as long as Java may call through it.
			if (cb_onResult_ILjava_lang_Object_ == null)
				cb_onResult_ILjava_lang_Object_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, int, IntPtr> (n_OnResult_ILjava_lang_Object_));
			return cb_onResult_ILjava_lang_Object_;
		}

		static void n_OnResult_ILjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			ICallbackResult callback = Java.Lang.Object.GetObject<ICallbackResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The result is wrapped as a plain Java.Lang.Object with DoNotTransfer because the
			// Java caller owns the reference; a null reference gives a null p1.
			Java.Lang.Object p1 = Java.Lang.Object.GetObject<Java.Lang.Object> (native_p1, JniHandleOwnership.DoNotTransfer);
			callback.OnResult (p0, p1);
		}

		public unsafe void OnResult (int p0, Java.Lang.Object p1)
		{
			if (id_onResult_ILjava_lang_Object_ == IntPtr.Zero)
				id_onResult_ILjava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "onResult", "(ILjava/lang/Object;)V");
			// The two JValues live on the stack and are needed only for the duration of
			// CallVoidMethod.
			JValue* args = stackalloc JValue [2];
			args [0] = new JValue (p0);
			// A null result is sent as a null Java reference instead of reading Handle from null.
			args [1] = new JValue (p1 == null ? IntPtr.Zero : p1.Handle);
			JNIEnv.CallVoidMethod (Handle, id_onResult_ILjava_lang_Object_, args);
		}
	}
}
