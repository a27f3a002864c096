/*
 * Shared fixtures for the agent tests. A base class resets the agent and routes its log into a
 * recorder around each test. One handler class records result codes for any call, and recorders
 * capture log lines and activity callbacks. All of them subclass Java.Lang.Object, as the bound
 * Java interfaces they implement require.
 */
using System;
using System.Collections.Generic;
using Android.App;
using GalvoRio.HMS.Agent;
using GalvoRio.HMS.Agent.Common;
using GalvoRio.HMS.Agent.Common.Handler;
using GalvoRio.HMS.Agent.Push.Handler;
using Xunit;

// The agent, its log callback and the activity tracking are one per process.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

namespace HMS.Agent.Tests
{
	/// <summary>
	/// Each test starts with the agent destroyed and its log going to Log.
	/// </summary>
	public abstract class AgentTest : IDisposable
	{
		protected readonly Activity Activity = new Activity ();
		protected readonly LogRecorder Log = new LogRecorder ();

		protected AgentTest ()
		{
			// The recorder is attached before Destroy, and the clear that follows discards
			// whatever Destroy logged. Each test therefore sees only its own lines.
			HMSAgentLog.SetHMSAgentLogCallback (Log);
			HMSAgent.Destroy ();
			Log.Lines.Clear ();
		}

		public void Dispose ()
		{
			// Detaching the recorder keeps later logging out of this test's list.
			HMSAgent.Destroy ();
			HMSAgentLog.SetHMSAgentLogCallback (null);
		}

		/// <summary>
		/// The one result code that the call hands its handler.
		/// </summary>
		protected static int Code (Action<Handler> call)
		{
			var handler = new Handler ();
			call (handler);
			// Assert.Single fails the test when the handler got no code or more than one, so a
			// code delivered only after the call returns also fails.
			return Assert.Single (handler.Codes);
		}
	}

	public class Handler : Java.Lang.Object, IConnectHandler, ICheckUpdateHandler, IGetTokenHandler, IDeleteTokenHandler,
		IGetPushStateHandler, IEnableReceiveNormalMsgHandler, IEnableReceiveNotifyMsgHandler, IQueryAgreementHandler
	{
		public readonly List<int> Codes = new List<int> ();

		/// <summary>
		/// A single OnResult(int) satisfies all eight handler interfaces, so one instance can be
		/// handed to any call.
		/// </summary>
		public void OnResult (int code) => Codes.Add (code);
	}

	public class LogRecorder : Java.Lang.Object, HMSAgentLog.IHMSAgentLogCallback
	{
		/// <summary>
		/// Level is a one-letter tag naming the method called, which the tests filter on.
		/// </summary>
		public readonly List<(string Level, string Tag, string Message)> Lines = new List<(string, string, string)> ();

		public void LogD (string tag, string message) => Lines.Add (("D", tag, message));

		public void LogE (string tag, string message) => Lines.Add (("E", tag, message));

		public void LogI (string tag, string message) => Lines.Add (("I", tag, message));

		public void LogV (string tag, string message) => Lines.Add (("V", tag, message));

		public void LogW (string tag, string message) => Lines.Add (("W", tag, message));
	}

	public class ActivityRecorder : Java.Lang.Object, IActivityDestroyedCallback, IActivityPauseCallback, IActivityResumeCallback
	{
		/// <summary>
		/// Last is filled only for destroyed events; pause and resume record null there.
		/// </summary>
		public readonly List<(string Event, Activity Activity, Activity Last)> Events = new List<(string, Activity, Activity)> ();

		public void OnActivityDestroyed (Activity destroyed, Activity last) => Events.Add (("destroyed", destroyed, last));

		public void OnActivityPause (Activity activity) => Events.Add (("pause", activity, null));

		public void OnActivityResume (Activity activity) => Events.Add (("resume", activity, null));
	}
}
