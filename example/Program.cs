// Uses the binding as an app does, from its public API only, and prints each step with the result that comes
// back through the app's handlers and callbacks.
using System;
using System.Linq;
using Android.App;
using Android.Runtime;
using GalvoRio.HMS.Agent;
using GalvoRio.HMS.Agent.Common;
using GalvoRio.HMS.Agent.Common.Handler;
using GalvoRio.HMS.Agent.Push;
using GalvoRio.HMS.Agent.Push.Handler;

// A bare Activity acts as the app's activity in every step; its Application is used later, where
// Init and ActivityMgr.Init take one.
var activity = new Activity ();
// Set before anything else, so log lines the agent writes during later steps reach LogCallback and
// print indented under the step that caused them.
HMSAgentLog.SetHMSAgentLogCallback (new LogCallback ());

// Runs before any Init, so the handler prints the code a connect gets from an agent that is not
// yet initialised.
HMSAgent.Connect (activity, new Handler ("connect before init"));
// The cast selects the Activity overload; a bare null would be ambiguous between Init(Activity)
// and Init(Application).
Console.WriteLine ("init with no activity nor application: " + HMSAgent.Init ((Activity) null));
Console.WriteLine ("init with the activity: " + HMSAgent.Init (activity));
HMSAgent.Connect (activity, new Handler ("connect"));
Console.WriteLine ("connect with no handler (its code is logged):");
// With a null handler no Handler.OnResult line can appear, so any report of this connect comes
// only through the log callback.
HMSAgent.Connect (activity, null);
HMSAgent.CheckUpdate (activity, new Handler ("checkUpdate"));

HMSAgent.Push.GetToken (new Handler ("getToken"));
HMSAgent.Push.DeleteToken ("a token", new Handler ("deleteToken"));
// An empty token sits next to the normal call above, so the two codes can be compared.
HMSAgent.Push.DeleteToken ("", new Handler ("deleteToken of an empty token"));
// Calls the Api class directly rather than through HMSAgent.Push, using the same handler type.
new DeleteTokenApi ().DeleteToken ("a token", new Handler ("DeleteTokenApi.deleteToken"));
HMSAgent.Push.GetPushState (new Handler ("getPushState"));
HMSAgent.Push.EnableReceiveNormalMsg (false, new Handler ("enableReceiveNormalMsg(false)"));
new EnableReceiveNormalMsgApi ().EnableReceiveNormalMsg (true, new Handler ("EnableReceiveNormalMsgApi(true)"));
HMSAgent.Push.EnableReceiveNotifyMsg (false, new Handler ("enableReceiveNotifyMsg(false)"));
HMSAgent.Push.QueryAgreement (new Handler ("queryAgreement"));

HMSAgentLog.D ("a debug line");
HMSAgentLog.E ("an error line");
HMSAgentLog.I ("an info line");
HMSAgentLog.V ("a verbose line");
HMSAgentLog.W ("a warning line");

// The same mgr object receives every lifecycle call below, so its last activity and registered
// callbacks carry over from step to step until Release.
var mgr = ActivityMgr.Inst;
var second = new HMSAgentActivity ();
// Must be set before any Activities.Name call, because Name searches this array and throws for an
// activity that is not in it.
Activities.Names = new[] { (activity, "the first activity"), ((Activity) second, "the HMSAgentActivity") };
var callbacks = new ActivityCallbacks ();
// One ActivityCallbacks object is registered for all three events, so each printed callback line
// names the event that reached it.
mgr.RegisterActivitDestroyedEvent (callbacks);
mgr.RegisterActivitPauseEvent (callbacks);
mgr.RegisterActivitResumeEvent (callbacks);
Console.WriteLine ("last activity: " + Activities.Name (mgr.LastActivity));
// Null is passed for the saved-instance Bundle of a fresh creation.
mgr.OnActivityCreated (second, null);
Console.WriteLine ("created the HMSAgentActivity; last activity: " + Activities.Name (mgr.LastActivity));
mgr.OnActivityPaused (activity);
mgr.OnActivityResumed (second);
mgr.OnActivityDestroyed (second);
Console.WriteLine ("destroyed it; last activity: " + Activities.Name (mgr.LastActivity));
// After this call and the two Clear calls below, none of this program's callbacks remain
// registered, so the following pause and destroy are shown only by the last-activity line.
mgr.UnRegisterActivitDestroyedEvent (callbacks);
mgr.ClearActivitPauseCallbacks ();
mgr.ClearActivitResumeCallbacks ();
mgr.OnActivityPaused (activity);
mgr.OnActivityDestroyed (activity);
Console.WriteLine ("with the callbacks gone, paused and destroyed the first; last activity: " + Activities.Name (mgr.LastActivity));
mgr.Init (activity.Application, activity);
Console.WriteLine ("ActivityMgr init with the first activity; last activity: " + Activities.Name (mgr.LastActivity));
mgr.Release ();
Console.WriteLine ("released; last activity: " + Activities.Name (mgr.LastActivity));

// Run is called directly, not posted, so the handler's line prints before the next step; code 0
// goes straight to Handler.OnResult.
new CallbackCodeRunnable (new Handler ("CallbackCodeRunnable(0).run"), 0).Run ();
// The result is a plain Java.Lang.Object, which ResultCallback prints by its full type name.
new CallbackResultRunnable (new ResultCallback (), HMSAgent.AgentResultCode.OnActivityResultError, new Java.Lang.Object ()).Run ();

// GetClassNameFromInstance reads the Java class behind each peer's handle, showing which Java
// class each binding type maps to.
foreach (Java.Lang.Object peer in new Java.Lang.Object [] { new EmptyConnectCallback ("unused: "), new HMSAgent.Push (), new HMSAgentLog () })
	Console.WriteLine ("new " + peer.GetType ().Name + ": a Java " + JNIEnv.GetClassNameFromInstance (peer.Handle));

// After Destroy, the connect shows the torn-down state; Init then uses the Application overload,
// and CheckUpdate is given a null activity.
HMSAgent.Destroy ();
HMSAgent.Connect (activity, new Handler ("connect after destroy"));
Console.WriteLine ("init with the application only: " + HMSAgent.Init (activity.Application));
HMSAgent.CheckUpdate (null, new Handler ("checkUpdate with no activity"));
HMSAgent.Destroy ();

static class Codes
{
	public static string Name (int code)
	{
		// Only constant fields of AgentResultCode match (IsLiteral); a code that no constant has,
		// for example 12345, prints as the number "12345".
		var field = typeof (HMSAgent.AgentResultCode).GetFields ().FirstOrDefault (f => f.IsLiteral && (int) f.GetValue (null) == code);
		return field == null ? code.ToString () : field.Name;
	}
}

static class Activities
{
	public static (Activity Activity, string Name) [] Names;

	public static string Name (Activity activity)
	{
		// A null activity gives "none"; any other must be in Names, because First throws
		// InvalidOperationException when nothing matches.
		return activity == null ? "none" : Names.First (n => n.Activity == activity).Name;
	}
}

/// <summary>
/// One class serves every handler interface, because each of them only extends ICallbackCode, so
/// the single OnResult answers all of them and step labels each line.
/// </summary>
class Handler : Java.Lang.Object, IConnectHandler, ICheckUpdateHandler, IGetTokenHandler, IDeleteTokenHandler, IGetPushStateHandler,
	IEnableReceiveNormalMsgHandler, IEnableReceiveNotifyMsgHandler, IQueryAgreementHandler
{
	readonly string step;

	public Handler (string step)
	{
		this.step = step;
	}

	public void OnResult (int code)
	{
		Console.WriteLine (step + ": " + Codes.Name (code));
	}
}

class ResultCallback : Java.Lang.Object, ICallbackResult
{
	public void OnResult (int code, Java.Lang.Object result)
	{
		// result?. avoids a throw on a null result; the type name then prints as empty text.
		Console.WriteLine ("CallbackResultRunnable.run: " + Codes.Name (code) + " with a " + result?.GetType ().FullName);
	}
}

/// <summary>
/// Each method prints its level letter ahead of the tag and message the agent passes in.
/// </summary>
class LogCallback : Java.Lang.Object, HMSAgentLog.IHMSAgentLogCallback
{
	public void LogD (string tag, string msg) => Console.WriteLine ("  log D " + tag + ": " + msg);

	public void LogE (string tag, string msg) => Console.WriteLine ("  log E " + tag + ": " + msg);

	public void LogI (string tag, string msg) => Console.WriteLine ("  log I " + tag + ": " + msg);

	public void LogV (string tag, string msg) => Console.WriteLine ("  log V " + tag + ": " + msg);

	public void LogW (string tag, string msg) => Console.WriteLine ("  log W " + tag + ": " + msg);
}

class ActivityCallbacks : Java.Lang.Object, IActivityDestroyedCallback, IActivityPauseCallback, IActivityResumeCallback
{
	/// <summary>
	/// last is the activity the manager reports as last once the destroyed one is gone.
	/// </summary>
	public void OnActivityDestroyed (Activity destroyed, Activity last)
	{
		Console.WriteLine ("  destroyed callback: " + Activities.Name (destroyed) + ", last now " + Activities.Name (last));
	}

	public void OnActivityPause (Activity activity)
	{
		Console.WriteLine ("  pause callback: " + Activities.Name (activity));
	}

	public void OnActivityResume (Activity activity)
	{
		Console.WriteLine ("  resume callback: " + Activities.Name (activity));
	}
}
