/*
 * Verifies that each HMSAgentLog level reaches the registered callback, in call order and under
 * the tag "HMSAgent". It also checks that clearing the callback stops delivery to it.
 */
using GalvoRio.HMS.Agent.Common;
using Xunit;

namespace HMS.Agent.Tests
{
	public class LogTests : AgentTest
	{
		[Fact]
		public void EachLevelReachesTheAppsCallbackWithTagAndMessage ()
		{
			HMSAgentLog.D ("d message");
			HMSAgentLog.E ("e message");
			HMSAgentLog.I ("i message");
			HMSAgentLog.V ("v message");
			HMSAgentLog.W ("w message");

			Assert.Equal (new [] {
				("D", "HMSAgent", "d message"), ("E", "HMSAgent", "e message"), ("I", "HMSAgent", "i message"),
				("V", "HMSAgent", "v message"), ("W", "HMSAgent", "w message"),
			}, Log.Lines);
		}

		[Fact]
		public void AClearedCallbackGetsNothingMore ()
		{
			// Only the recorder is checked here: after clearing, the warning must not reach it.
			HMSAgentLog.SetHMSAgentLogCallback (null);
			HMSAgentLog.W ("to standard error");

			Assert.Empty (Log.Lines);
		}
	}
}
