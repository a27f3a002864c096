/*
 * Checks HMSAgent's static entry points. It covers the Init overloads and what they record in
 * ActivityMgr, and the result codes of Connect and CheckUpdate before and after Init. It also
 * covers logging when no handler is given and Destroy returning every service to HmsagentNoInit.
 * Codes are read through the base class's Code helper, which demands exactly one callback per
 * call.
 */
using Android.App;
using GalvoRio.HMS.Agent;
using GalvoRio.HMS.Agent.Common;
using GalvoRio.HMS.Agent.Push;
using Xunit;
using static GalvoRio.HMS.Agent.HMSAgent.AgentResultCode;

namespace HMS.Agent.Tests
{
	public class AgentTests : AgentTest
	{
		[Fact]
		public void InitWithAnActivityMakesItTheLastActivity ()
		{
			Assert.True (HMSAgent.Init (Activity));

			Assert.Same (Activity, ActivityMgr.Inst.LastActivity);
		}

		[Fact]
		public void InitOverloadsTakeTheApplicationOrBothAndRefuseNull ()
		{
			Assert.True (HMSAgent.Init (Activity.Application));
			// Init with only the application records no last activity, yet the agent counts as
			// initialised, since Connect then succeeds.
			Assert.Null (ActivityMgr.Inst.LastActivity);
			Assert.Equal (HmsagentSuccess, Code (h => HMSAgent.Connect (Activity, h)));

			Assert.True (HMSAgent.Init (Activity.Application, Activity));
			Assert.Same (Activity, ActivityMgr.Inst.LastActivity);

			// Destroy first so the refused Init calls below start from an uninitialised agent. The
			// log is then cleared so only their lines are counted.
			HMSAgent.Destroy ();
			Log.Lines.Clear ();
			Assert.False (HMSAgent.Init ((Activity) null));
			Assert.False (HMSAgent.Init ((Application) null));
			Assert.False (HMSAgent.Init (null, null));
			// Each refused Init must log exactly one error, three in all, and leave the agent
			// answering NoInit.
			Assert.Equal (3, Log.Lines.FindAll (l => l.Level == "E").Count);
			Assert.Equal (HmsagentNoInit, Code (h => HMSAgent.Connect (Activity, h)));
		}

		[Fact]
		public void ConnectAnswersNoInitBeforeInitAndTheServicesAnswerAfter ()
		{
			Assert.Equal (HmsagentNoInit, Code (h => HMSAgent.Connect (Activity, h)));

			HMSAgent.Init (Activity);
			Assert.Equal (HmsagentSuccess, Code (h => HMSAgent.Connect (Activity, h)));
		}

		[Fact]
		public void ConnectWithANullHandlerLogsItsCode ()
		{
			HMSAgent.Connect (Activity, null);
			HMSAgent.Init (Activity);
			HMSAgent.Connect (Activity, null);

			var lines = Log.Lines.FindAll (l => l.Level == "D");
			Assert.Equal (2, lines.Count);
			Assert.EndsWith (HmsagentNoInit.ToString (), lines [0].Message);
			// The debug line is a fixed prefix followed by the code. Stripping the NoInit code
			// from the first line gives the prefix, and that prefix plus the Success code must
			// equal the second line exactly.
			string text = lines [0].Message.Substring (0, lines [0].Message.Length - HmsagentNoInit.ToString ().Length);
			Assert.Equal (text + HmsagentSuccess, lines [1].Message);
		}

		[Fact]
		public void CheckUpdateOnAnActivity ()
		{
			HMSAgent.Init (Activity);

			Assert.Equal (HmsagentSuccess, Code (h => HMSAgent.CheckUpdate (Activity, h)));
		}

		[Fact]
		public void CheckUpdateFallsBackToTheLastActivityAndNeedsOne ()
		{
			Assert.Equal (HmsagentNoInit, Code (h => HMSAgent.CheckUpdate (Activity, h)));
			HMSAgent.Init (Activity.Application);

			// With no activity passed and none recorded, CheckUpdate answers NoActivityForUse
			// rather than NoInit.
			Assert.Equal (NoActivityForUse, Code (h => HMSAgent.CheckUpdate (null, h)));

			// A created notification fed straight to ActivityMgr gives CheckUpdate a last activity
			// to fall back on.
			ActivityMgr.Inst.OnActivityCreated (Activity, null);
			Assert.Equal (HmsagentSuccess, Code (h => HMSAgent.CheckUpdate (null, h)));
		}

		[Fact]
		public void DestroyMakesEveryCallAnswerNoInitAndForgetsActivities ()
		{
			HMSAgent.Init (Activity);
			HMSAgent.Destroy ();

			Assert.Null (ActivityMgr.Inst.LastActivity);
			Assert.Equal (HmsagentNoInit, Code (h => HMSAgent.Connect (Activity, h)));
			Assert.Equal (HmsagentNoInit, Code (h => HMSAgent.CheckUpdate (Activity, h)));
			Assert.Equal (HmsagentNoInit, Code (h => HMSAgent.Push.GetToken (h)));
			Assert.Equal (HmsagentNoInit, Code (h => HMSAgent.Push.GetPushState (h)));
			Assert.Equal (HmsagentNoInit, Code (h => HMSAgent.Push.QueryAgreement (h)));
			Assert.Equal (HmsagentNoInit, Code (h => HMSAgent.Push.EnableReceiveNotifyMsg (true, h)));
			Assert.Equal (HmsagentNoInit, Code (h => HMSAgent.Push.EnableReceiveNormalMsg (true, h)));
			// A non-empty token is used, because an empty or null one answers EmptyParam even
			// after Destroy.
			Assert.Equal (HmsagentNoInit, Code (h => new DeleteTokenApi ().DeleteToken ("token", h)));
		}
	}
}
