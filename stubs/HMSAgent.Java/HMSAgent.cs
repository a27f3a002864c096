// Stand-in for the bound Java library (the jar that a binding embeds): the Java class
// com.galvorio.android.hms.agent.HMSAgent with its nested AgentResultCode and Push, as a Java class of the
// stand-in VM of stubs/Mono.Android. It talks to the push service stand-in (PushService.cs).
using System;
using Java.Interop;
using HMSAgentJava.Common;
using HMSAgentJava.Push;

namespace HMSAgentJava
{
	[StandInClass ("com/galvorio/android/hms/agent/HMSAgent")]
	public sealed class HMSAgent : INoProguard
	{
		public const string CURVER = "020603300";

		// The application of the initialised agent; null while it is not initialised.
		static StandInApplication application;

		HMSAgent ()
		{
		}

		[StandInMember ("init", "(Landroid/app/Activity;)Z")]
		public static bool Init (StandInActivity activity)
		{
			return Init (null, activity);
		}

		[StandInMember ("init", "(Landroid/app/Application;)Z")]
		public static bool Init (StandInApplication app)
		{
			return Init (app, null);
		}

		[StandInMember ("init", "(Landroid/app/Application;Landroid/app/Activity;)Z")]
		public static bool Init (StandInApplication app, StandInActivity activity)
		{
			if (app == null && activity == null) {
				HMSAgentLog.E ("init: the application and the activity are both null");
				return false;
			}
			app ??= activity.GetApplication ();
			ActivityMgr.INST.Init (app, activity);
			HMSAgentLog.I ("init HMSAgent " + CURVER);
			application = app;
			return true;
		}

		[StandInMember ("destroy", "()V")]
		public static void Destroy ()
		{
			HMSAgentLog.I ("destroy HMSAgent");
			ActivityMgr.INST.Release ();
			if (application != null)
				PushService.Of (application).Disconnect ();
			application = null;
		}

		/// <summary>
		/// Connects to the push service: HMSAGENT_NO_INIT before init, else the service's answer.
		/// </summary>
		internal static int ConnectCode ()
		{
			return application == null ? AgentResultCode.HMSAGENT_NO_INIT : PushService.Of (application).Connect ();
		}

		/// <summary>
		/// The connected client that a connect callback gets with a code of 0.
		/// </summary>
		internal static PushService Client (int rst)
		{
			return rst == 0 ? PushService.Of (application) : null;
		}

		[StandInMember ("connect", "(Landroid/app/Activity;Lcom/galvorio/android/hms/agent/common/handler/ConnectHandler;)V")]
		public static void Connect (StandInActivity activity, object handler)
		{
			int rst = ConnectCode ();
			if (handler == null)
				new EmptyConnectCallback ("connect: ").OnConnect (rst, Client (rst));
			else
				new CallbackCodeRunnable (handler, rst).Run ();
		}

		[StandInMember ("checkUpdate", "(Landroid/app/Activity;Lcom/galvorio/android/hms/agent/common/handler/CheckUpdateHandler;)V")]
		public static void CheckUpdate (StandInActivity activity, object handler)
		{
			int rst;
			if (application == null)
				rst = AgentResultCode.HMSAGENT_NO_INIT;
			else if ((activity ??= ActivityMgr.INST.GetLastActivity ()) == null)
				rst = AgentResultCode.NO_ACTIVITY_FOR_USE;
			else if ((rst = ConnectCode ()) == 0)
				rst = Client (rst).CheckUpdate (activity);
			new CallbackCodeRunnable (handler, rst).Run ();
		}

		[StandInClass ("com/galvorio/android/hms/agent/HMSAgent$AgentResultCode")]
		public sealed class AgentResultCode
		{
			public const int HMSAGENT_NO_INIT = -1000;
			public const int NO_ACTIVITY_FOR_USE = -1001;
			public const int EMPTY_PARAM = -1009;

			[StandInMember ("<init>", "()V")]
			public AgentResultCode ()
			{
			}
		}

		[StandInClass ("com/galvorio/android/hms/agent/HMSAgent$Push")]
		public sealed class Push
		{
			[StandInMember ("<init>", "()V")]
			public Push ()
			{
			}

			[StandInMember ("getToken", "(Lcom/galvorio/android/hms/agent/push/handler/GetTokenHandler;)V")]
			public static void GetToken (object handler)
			{
				Request (handler, service => service.GetToken ());
			}

			[StandInMember ("deleteToken", "(Ljava/lang/String;Lcom/galvorio/android/hms/agent/push/handler/DeleteTokenHandler;)V")]
			public static void DeleteToken (string token, object handler)
			{
				new DeleteTokenApi ().DeleteToken (token, handler);
			}

			[StandInMember ("getPushState", "(Lcom/galvorio/android/hms/agent/push/handler/GetPushStateHandler;)V")]
			public static void GetPushState (object handler)
			{
				Request (handler, service => service.GetPushState ());
			}

			[StandInMember ("enableReceiveNormalMsg", "(ZLcom/galvorio/android/hms/agent/push/handler/EnableReceiveNormalMsgHandler;)V")]
			public static void EnableReceiveNormalMsg (bool enable, object handler)
			{
				new EnableReceiveNormalMsgApi ().EnableReceiveNormalMsg (enable, handler);
			}

			[StandInMember ("enableReceiveNotifyMsg", "(ZLcom/galvorio/android/hms/agent/push/handler/EnableReceiveNotifyMsgHandler;)V")]
			public static void EnableReceiveNotifyMsg (bool enable, object handler)
			{
				Request (handler, service => service.EnableReceiveNotifyMsg (enable));
			}

			[StandInMember ("queryAgreement", "(Lcom/galvorio/android/hms/agent/push/handler/QueryAgreementHandler;)V")]
			public static void QueryAgreement (object handler)
			{
				Request (handler, service => service.QueryAgreement ());
			}

			// Connects, then hands the handler the service's answer to the request.
			static void Request (object handler, Func<PushService, int> request)
			{
				int rst = ConnectCode ();
				new CallbackCodeRunnable (handler, rst == 0 ? request (Client (rst)) : rst).Run ();
			}
		}
	}
}
