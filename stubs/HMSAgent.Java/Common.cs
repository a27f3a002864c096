// Stand-in for the bound Java library (the jar that a binding embeds): the Java classes and interfaces of
// com.galvorio.android.hms.agent.common and its handler package, as Java classes of the stand-in VM of
// stubs/Mono.Android. Calls into an app's callbacks go through the VM (StandInVM.Call).
using System;
using System.Collections.Generic;
using System.Linq;
using Java.Interop;
using HMSAgentJava.Common.Handler;

namespace HMSAgentJava.Common.Handler
{
	[StandInClass ("com/galvorio/android/hms/agent/common/handler/ICallbackCode")]
	public interface ICallbackCode
	{
	}

	[StandInClass ("com/galvorio/android/hms/agent/common/handler/ICallbackResult")]
	public interface ICallbackResult
	{
	}

	[StandInClass ("com/galvorio/android/hms/agent/common/handler/ConnectHandler")]
	public interface ConnectHandler : ICallbackCode
	{
	}

	[StandInClass ("com/galvorio/android/hms/agent/common/handler/CheckUpdateHandler")]
	public interface CheckUpdateHandler : ICallbackCode
	{
	}
}

namespace HMSAgentJava.Common
{
	[StandInClass ("com/galvorio/android/hms/agent/common/INoProguard")]
	public interface INoProguard
	{
	}

	[StandInClass ("com/galvorio/android/hms/agent/common/IClientConnectCallback")]
	public interface IClientConnectCallback
	{
		void OnConnect (int rst, PushService client);
	}

	[StandInClass ("com/galvorio/android/hms/agent/common/IActivityDestroyedCallback")]
	public interface IActivityDestroyedCallback
	{
	}

	[StandInClass ("com/galvorio/android/hms/agent/common/IActivityPauseCallback")]
	public interface IActivityPauseCallback
	{
	}

	[StandInClass ("com/galvorio/android/hms/agent/common/IActivityResumeCallback")]
	public interface IActivityResumeCallback
	{
	}

	[StandInClass ("com/galvorio/android/hms/agent/common/HMSAgentLog")]
	public sealed class HMSAgentLog
	{
		const string TAG = "HMSAgent";

		static object callback;

		[StandInClass ("com/galvorio/android/hms/agent/common/HMSAgentLog$IHMSAgentLogCallback")]
		public interface IHMSAgentLogCallback
		{
		}

		[StandInMember ("<init>", "()V")]
		public HMSAgentLog ()
		{
		}

		[StandInMember ("setHMSAgentLogCallback", "(Lcom/galvorio/android/hms/agent/common/HMSAgentLog$IHMSAgentLogCallback;)V")]
		public static void SetHMSAgentLogCallback (object callback)
		{
			HMSAgentLog.callback = callback;
		}

		[StandInMember ("d", "(Ljava/lang/String;)V")]
		public static void D (string msg)
		{
			Log ("D", msg);
		}

		[StandInMember ("e", "(Ljava/lang/String;)V")]
		public static void E (string msg)
		{
			Log ("E", msg);
		}

		[StandInMember ("i", "(Ljava/lang/String;)V")]
		public static void I (string msg)
		{
			Log ("I", msg);
		}

		[StandInMember ("v", "(Ljava/lang/String;)V")]
		public static void V (string msg)
		{
			Log ("V", msg);
		}

		[StandInMember ("w", "(Ljava/lang/String;)V")]
		public static void W (string msg)
		{
			Log ("W", msg);
		}

		// To the callback's logD / logE / logI / logV / logW, or without one a line on standard error.
		static void Log (string level, string msg)
		{
			if (callback == null)
				Console.Error.WriteLine (level + "/" + TAG + ": " + msg);
			else
				StandInVM.Call (callback, "log" + level, "(Ljava/lang/String;Ljava/lang/String;)V", TAG, msg);
		}
	}

	[StandInClass ("com/galvorio/android/hms/agent/common/ActivityMgr")]
	public sealed class ActivityMgr : IStandInActivityLifecycleCallbacks
	{
		[StandInMember ("INST", "Lcom/galvorio/android/hms/agent/common/ActivityMgr;")]
		public static readonly ActivityMgr INST = new ActivityMgr ();

		// The live activities, the last one last.
		readonly List<StandInActivity> activities = new List<StandInActivity> ();
		readonly List<object> destroyedCallbacks = new List<object> ();
		readonly List<object> pauseCallbacks = new List<object> ();
		readonly List<object> resumeCallbacks = new List<object> ();

		ActivityMgr ()
		{
		}

		[StandInMember ("init", "(Landroid/app/Application;Landroid/app/Activity;)V")]
		public void Init (StandInApplication app, StandInActivity activity)
		{
			activities.Clear ();
			if (activity != null)
				activities.Add (activity);
		}

		[StandInMember ("getLastActivity", "()Landroid/app/Activity;")]
		public StandInActivity GetLastActivity ()
		{
			return activities.LastOrDefault ();
		}

		[StandInMember ("onActivityCreated", "(Landroid/app/Activity;Landroid/os/Bundle;)V")]
		public void OnActivityCreated (StandInActivity activity, StandInBundle savedInstanceState)
		{
			SetLast (activity);
		}

		[StandInMember ("onActivityResumed", "(Landroid/app/Activity;)V")]
		public void OnActivityResumed (StandInActivity activity)
		{
			SetLast (activity);
			Notify (resumeCallbacks, "onActivityResume", "(Landroid/app/Activity;)V", activity);
		}

		[StandInMember ("onActivityPaused", "(Landroid/app/Activity;)V")]
		public void OnActivityPaused (StandInActivity activity)
		{
			Notify (pauseCallbacks, "onActivityPause", "(Landroid/app/Activity;)V", activity);
		}

		[StandInMember ("onActivityDestroyed", "(Landroid/app/Activity;)V")]
		public void OnActivityDestroyed (StandInActivity activity)
		{
			activities.Remove (activity);
			Notify (destroyedCallbacks, "onActivityDestroyed", "(Landroid/app/Activity;Landroid/app/Activity;)V", activity, GetLastActivity ());
		}

		[StandInMember ("onActivityStarted", "(Landroid/app/Activity;)V")]
		public void OnActivityStarted (StandInActivity activity)
		{
		}

		[StandInMember ("onActivityStopped", "(Landroid/app/Activity;)V")]
		public void OnActivityStopped (StandInActivity activity)
		{
		}

		[StandInMember ("onActivitySaveInstanceState", "(Landroid/app/Activity;Landroid/os/Bundle;)V")]
		public void OnActivitySaveInstanceState (StandInActivity activity, StandInBundle outState)
		{
		}

		[StandInMember ("registerActivitDestroyedEvent", "(Lcom/galvorio/android/hms/agent/common/IActivityDestroyedCallback;)V")]
		public void RegisterActivitDestroyedEvent (object callback)
		{
			Register (destroyedCallbacks, callback);
		}

		[StandInMember ("unRegisterActivitDestroyedEvent", "(Lcom/galvorio/android/hms/agent/common/IActivityDestroyedCallback;)V")]
		public void UnRegisterActivitDestroyedEvent (object callback)
		{
			destroyedCallbacks.Remove (callback);
		}

		[StandInMember ("registerActivitPauseEvent", "(Lcom/galvorio/android/hms/agent/common/IActivityPauseCallback;)V")]
		public void RegisterActivitPauseEvent (object callback)
		{
			Register (pauseCallbacks, callback);
		}

		[StandInMember ("unRegisterActivitPauseEvent", "(Lcom/galvorio/android/hms/agent/common/IActivityPauseCallback;)V")]
		public void UnRegisterActivitPauseEvent (object callback)
		{
			pauseCallbacks.Remove (callback);
		}

		[StandInMember ("registerActivitResumeEvent", "(Lcom/galvorio/android/hms/agent/common/IActivityResumeCallback;)V")]
		public void RegisterActivitResumeEvent (object callback)
		{
			Register (resumeCallbacks, callback);
		}

		[StandInMember ("unRegisterActivitResumeEvent", "(Lcom/galvorio/android/hms/agent/common/IActivityResumeCallback;)V")]
		public void UnRegisterActivitResumeEvent (object callback)
		{
			resumeCallbacks.Remove (callback);
		}

		[StandInMember ("clearActivitPauseCallbacks", "()V")]
		public void ClearActivitPauseCallbacks ()
		{
			pauseCallbacks.Clear ();
		}

		[StandInMember ("clearActivitResumeCallbacks", "()V")]
		public void ClearActivitResumeCallbacks ()
		{
			resumeCallbacks.Clear ();
		}

		[StandInMember ("release", "()V")]
		public void Release ()
		{
			activities.Clear ();
			destroyedCallbacks.Clear ();
			pauseCallbacks.Clear ();
			resumeCallbacks.Clear ();
		}

		void SetLast (StandInActivity activity)
		{
			activities.Remove (activity);
			activities.Add (activity);
		}

		static void Register (List<object> callbacks, object callback)
		{
			if (!callbacks.Contains (callback))
				callbacks.Add (callback);
		}

		static void Notify (List<object> callbacks, string name, string signature, params object [] args)
		{
			foreach (object callback in callbacks.ToArray ())
				StandInVM.Call (callback, name, signature, args);
		}
	}

	[StandInClass ("com/galvorio/android/hms/agent/common/BaseAgentActivity")]
	public class BaseAgentActivity : StandInActivity
	{
		[StandInMember ("<init>", "()V")]
		public BaseAgentActivity ()
		{
		}
	}

	[StandInClass ("com/galvorio/android/hms/agent/common/HMSAgentActivity")]
	public class HMSAgentActivity : BaseAgentActivity
	{
		[StandInMember ("<init>", "()V")]
		public HMSAgentActivity ()
		{
		}
	}

	/// <summary>
	/// Connects, then hands the code and the connected client to its own OnConnect.
	/// </summary>
	[StandInClass ("com/galvorio/android/hms/agent/common/BaseApiAgent")]
	public abstract class BaseApiAgent : IClientConnectCallback
	{
		[StandInMember ("connect", "()V")]
		public void Connect ()
		{
			int rst = HMSAgent.ConnectCode ();
			OnConnect (rst, HMSAgent.Client (rst));
		}

		public abstract void OnConnect (int rst, PushService client);
	}

	[StandInClass ("com/galvorio/android/hms/agent/common/EmptyConnectCallback")]
	public class EmptyConnectCallback : IClientConnectCallback
	{
		readonly string msg;

		[StandInMember ("<init>", "(Ljava/lang/String;)V")]
		public EmptyConnectCallback (string msg)
		{
			this.msg = msg;
		}

		public void OnConnect (int rst, PushService client)
		{
			HMSAgentLog.D (msg + rst);
		}
	}

	[StandInClass ("com/galvorio/android/hms/agent/common/CallbackCodeRunnable")]
	public class CallbackCodeRunnable : IStandInRunnable
	{
		readonly object callback;
		readonly int code;

		[StandInMember ("<init>", "(Lcom/galvorio/android/hms/agent/common/handler/ICallbackCode;I)V")]
		public CallbackCodeRunnable (object callback, int code)
		{
			this.callback = callback;
			this.code = code;
		}

		[StandInMember ("run", "()V")]
		public void Run ()
		{
			if (callback != null)
				StandInVM.Call (callback, "onResult", "(I)V", code);
		}
	}

	[StandInClass ("com/galvorio/android/hms/agent/common/CallbackResultRunnable")]
	public class CallbackResultRunnable : IStandInRunnable
	{
		readonly object callback;
		readonly int code;
		readonly object result;

		[StandInMember ("<init>", "(Lcom/galvorio/android/hms/agent/common/handler/ICallbackResult;ILjava/lang/Object;)V")]
		public CallbackResultRunnable (object callback, int code, object result)
		{
			this.callback = callback;
			this.code = code;
			this.result = result;
		}

		[StandInMember ("run", "()V")]
		public void Run ()
		{
			if (callback != null)
				StandInVM.Call (callback, "onResult", "(ILjava/lang/Object;)V", code, result);
		}
	}
}
