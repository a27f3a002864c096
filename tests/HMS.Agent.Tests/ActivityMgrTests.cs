/*
 * Exercises the process-wide ActivityMgr singleton. It checks which activity is reported as last
 * across lifecycle notifications. It also checks how registered destroyed, pause and resume
 * callbacks are invoked, cleared and unregistered. Every test uses the same ActivityMgr.Inst and
 * starts after the base class has destroyed the agent.
 */
using Android.App;
using Android.OS;
using GalvoRio.HMS.Agent.Common;
using Xunit;

namespace HMS.Agent.Tests
{
	public class ActivityMgrTests : AgentTest
	{
		/// <summary>
		/// The shared singleton: every test instance sees the same object, which is why Helpers
		/// disables test parallelization.
		/// </summary>
		readonly ActivityMgr mgr = ActivityMgr.Inst;
		/// <summary>
		/// A second, distinct activity, so the assertions can tell which of the two is reported as
		/// last.
		/// </summary>
		readonly Activity second = new HMSAgentActivity ();
		readonly ActivityRecorder callbacks = new ActivityRecorder ();

		[Fact]
		public void TracksTheLastActivityAndTellsTheDestroyedCallbackTheNextOne ()
		{
			mgr.Init (Activity.Application, Activity);
			mgr.RegisterActivitDestroyedEvent (callbacks);
			Assert.Same (Activity, mgr.LastActivity);

			mgr.OnActivityCreated (second, null);
			Assert.Same (second, mgr.LastActivity);
			mgr.OnActivityResumed (Activity);
			Assert.Same (Activity, mgr.LastActivity);
			// Started, paused, stopped and save-instance-state leave LastActivity alone: after
			// starting second, Activity is still reported.
			mgr.OnActivityStarted (second);
			mgr.OnActivityPaused (Activity);
			mgr.OnActivityStopped (Activity);
			mgr.OnActivitySaveInstanceState (second, new Bundle ());
			Assert.Same (Activity, mgr.LastActivity);

			// Destroying the last activity falls back to the other recorded one. The destroyed
			// callback gets both the destroyed activity and the new last one, or null once none is
			// left.
			mgr.OnActivityDestroyed (Activity);
			Assert.Same (second, mgr.LastActivity);
			mgr.OnActivityDestroyed (second);
			Assert.Null (mgr.LastActivity);
			Assert.Equal (new [] { ("destroyed", Activity, second), ("destroyed", second, (Activity) null) }, callbacks.Events);
		}

		[Fact]
		public void PauseAndResumeCallbacksAreCalledOnceEachUntilClearedOrUnregistered ()
		{
			mgr.RegisterActivitPauseEvent (callbacks);
			// The callback is registered twice, yet the expected events hold only one pause entry,
			// so a duplicate registration must not double the calls.
			mgr.RegisterActivitPauseEvent (callbacks);
			mgr.RegisterActivitResumeEvent (callbacks);
			mgr.OnActivityPaused (Activity);
			mgr.OnActivityResumed (second);
			Assert.Equal (new [] { ("pause", Activity, (Activity) null), ("resume", second, (Activity) null) }, callbacks.Events);

			callbacks.Events.Clear ();
			// After clearing, and registering then unregistering, no pause, resume or destroyed
			// event may reach the recorder.
			mgr.ClearActivitPauseCallbacks ();
			mgr.ClearActivitResumeCallbacks ();
			mgr.RegisterActivitDestroyedEvent (callbacks);
			mgr.UnRegisterActivitDestroyedEvent (callbacks);
			mgr.OnActivityPaused (Activity);
			mgr.OnActivityResumed (Activity);
			mgr.OnActivityDestroyed (Activity);
			Assert.Empty (callbacks.Events);

			mgr.RegisterActivitPauseEvent (callbacks);
			mgr.RegisterActivitResumeEvent (callbacks);
			mgr.UnRegisterActivitPauseEvent (callbacks);
			mgr.UnRegisterActivitResumeEvent (callbacks);
			mgr.OnActivityPaused (Activity);
			mgr.OnActivityResumed (Activity);
			Assert.Empty (callbacks.Events);
		}

		[Fact]
		public void InitAndReleaseForgetEarlierActivitiesAndReleaseForgetsCallbacks ()
		{
			mgr.OnActivityCreated (second, null);
			// Init with a null activity must discard second, which was recorded before Init.
			mgr.Init (Activity.Application, null);
			Assert.Null (mgr.LastActivity);

			mgr.OnActivityResumed (second);
			mgr.RegisterActivitDestroyedEvent (callbacks);
			// Release must forget both the last activity and the destroyed callback registered
			// just before.
			mgr.Release ();
			Assert.Null (mgr.LastActivity);

			mgr.OnActivityDestroyed (second);
			Assert.Empty (callbacks.Events);
		}
	}
}
