// Stand-in for the bound Java library (the jar that a binding embeds): the Java classes and handler
// interfaces of com.galvorio.android.hms.agent.push, as Java classes of the stand-in VM of
// stubs/Mono.Android. Each API connects, then asks the push service stand-in (PushService.cs).
using Java.Interop;
using HMSAgentJava.Common;
using HMSAgentJava.Common.Handler;

namespace HMSAgentJava.Push.Handler
{
	[StandInClass ("com/galvorio/android/hms/agent/push/handler/GetTokenHandler")]
	public interface GetTokenHandler : ICallbackCode
	{
	}

	[StandInClass ("com/galvorio/android/hms/agent/push/handler/DeleteTokenHandler")]
	public interface DeleteTokenHandler : ICallbackCode
	{
	}

	[StandInClass ("com/galvorio/android/hms/agent/push/handler/GetPushStateHandler")]
	public interface GetPushStateHandler : ICallbackCode
	{
	}

	[StandInClass ("com/galvorio/android/hms/agent/push/handler/EnableReceiveNormalMsgHandler")]
	public interface EnableReceiveNormalMsgHandler : ICallbackCode
	{
	}

	[StandInClass ("com/galvorio/android/hms/agent/push/handler/EnableReceiveNotifyMsgHandler")]
	public interface EnableReceiveNotifyMsgHandler : ICallbackCode
	{
	}

	[StandInClass ("com/galvorio/android/hms/agent/push/handler/QueryAgreementHandler")]
	public interface QueryAgreementHandler : ICallbackCode
	{
	}
}

namespace HMSAgentJava.Push
{
	[StandInClass ("com/galvorio/android/hms/agent/push/DeleteTokenApi")]
	public class DeleteTokenApi : BaseApiAgent
	{
		string token;
		object handler;

		[StandInMember ("<init>", "()V")]
		public DeleteTokenApi ()
		{
		}

		/// <summary>
		/// An empty or null token is EMPTY_PARAM, without connecting.
		/// </summary>
		[StandInMember ("deleteToken", "(Ljava/lang/String;Lcom/galvorio/android/hms/agent/push/handler/DeleteTokenHandler;)V")]
		public void DeleteToken (string token, object handler)
		{
			if (string.IsNullOrEmpty (token)) {
				new CallbackCodeRunnable (handler, HMSAgent.AgentResultCode.EMPTY_PARAM).Run ();
				return;
			}
			this.token = token;
			this.handler = handler;
			Connect ();
		}

		public override void OnConnect (int rst, PushService client)
		{
			new CallbackCodeRunnable (handler, rst != 0 ? rst : client.DeleteToken (token)).Run ();
		}
	}

	[StandInClass ("com/galvorio/android/hms/agent/push/EnableReceiveNormalMsgApi")]
	public class EnableReceiveNormalMsgApi : BaseApiAgent
	{
		bool enable;
		object handler;

		[StandInMember ("<init>", "()V")]
		public EnableReceiveNormalMsgApi ()
		{
		}

		[StandInMember ("enableReceiveNormalMsg", "(ZLcom/galvorio/android/hms/agent/push/handler/EnableReceiveNormalMsgHandler;)V")]
		public void EnableReceiveNormalMsg (bool enable, object handler)
		{
			this.enable = enable;
			this.handler = handler;
			Connect ();
		}

		public override void OnConnect (int rst, PushService client)
		{
			new CallbackCodeRunnable (handler, rst != 0 ? rst : client.EnableReceiveNormalMsg (enable)).Run ();
		}
	}
}
