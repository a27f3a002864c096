/*
 * Runs each push operation on an initialised agent and expects HmsagentSuccess as the single
 * result. Calls go through HMSAgent.Push, and for delete token and normal messages also through
 * the Api classes. The constructor runs after the base constructor's Destroy, so every test starts
 * initialised with Activity recorded.
 */
using GalvoRio.HMS.Agent;
using GalvoRio.HMS.Agent.Push;
using Xunit;
using static GalvoRio.HMS.Agent.HMSAgent.AgentResultCode;

namespace HMS.Agent.Tests
{
	public class PushTests : AgentTest
	{
		public PushTests ()
		{
			HMSAgent.Init (Activity);
		}

		[Fact]
		public void GetToken ()
		{
			Assert.Equal (HmsagentSuccess, Code (h => HMSAgent.Push.GetToken (h)));
		}

		[Fact]
		public void DeleteTokenThroughThePushClassAndTheApi ()
		{
			Assert.Equal (HmsagentSuccess, Code (h => HMSAgent.Push.DeleteToken ("token", h)));
			Assert.Equal (HmsagentSuccess, Code (h => new DeleteTokenApi ().DeleteToken ("token", h)));
		}

		[Fact]
		public void DeleteTokenOfAnEmptyOrNullTokenIsEmptyParamWithoutConnecting ()
		{
			// An empty string and null both count as an empty token, through either entry point.
			Assert.Equal (EmptyParam, Code (h => HMSAgent.Push.DeleteToken ("", h)));
			Assert.Equal (EmptyParam, Code (h => new DeleteTokenApi ().DeleteToken (null, h)));

			HMSAgent.Destroy ();
			// After Destroy a null token still answers EmptyParam, not NoInit, so the parameter
			// check comes before the init check.
			Assert.Equal (EmptyParam, Code (h => HMSAgent.Push.DeleteToken (null, h)));
		}

		[Fact]
		public void GetPushState ()
		{
			Assert.Equal (HmsagentSuccess, Code (h => HMSAgent.Push.GetPushState (h)));
		}

		[Fact]
		public void EnableReceiveNormalMsgThroughThePushClassAndTheApi ()
		{
			Assert.Equal (HmsagentSuccess, Code (h => HMSAgent.Push.EnableReceiveNormalMsg (false, h)));
			Assert.Equal (HmsagentSuccess, Code (h => new EnableReceiveNormalMsgApi ().EnableReceiveNormalMsg (true, h)));
		}

		[Fact]
		public void EnableReceiveNotifyMsg ()
		{
			Assert.Equal (HmsagentSuccess, Code (h => HMSAgent.Push.EnableReceiveNotifyMsg (false, h)));
		}

		[Fact]
		public void QueryAgreement ()
		{
			Assert.Equal (HmsagentSuccess, Code (h => HMSAgent.Push.QueryAgreement (h)));
		}
	}
}
