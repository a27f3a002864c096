// Stand-in for the mobile-services push service on the device that the Java library talks to. It keeps, per
// application, whether it is connected, the token it issued and the normal / notify message flags, and
// answers 0 to each request it can serve.
using System;
using System.Collections.Generic;
using Java.Interop;

namespace HMSAgentJava
{
	public sealed class PushService
	{
		/// <summary>
		/// The answer to a request from a client that is not connected.
		/// </summary>
		public const int NotConnected = 1;

		static readonly Dictionary<StandInApplication, PushService> services = new Dictionary<StandInApplication, PushService> ();

		bool connected;
		string token;
		bool receiveNormalMsg = true;
		bool receiveNotifyMsg = true;

		PushService ()
		{
		}

		public static PushService Of (StandInApplication application)
		{
			if (!services.TryGetValue (application, out PushService service))
				services.Add (application, service = new PushService ());
			return service;
		}

		public int Connect ()
		{
			connected = true;
			return 0;
		}

		public void Disconnect ()
		{
			connected = false;
		}

		public int CheckUpdate (StandInActivity activity)
		{
			return Serve (() => { });
		}

		public int GetToken ()
		{
			return Serve (() => token ??= Guid.NewGuid ().ToString ("N"));
		}

		public int DeleteToken (string token)
		{
			return Serve (() => {
				if (token == this.token)
					this.token = null;
			});
		}

		public int GetPushState ()
		{
			return Serve (() => { });
		}

		public int QueryAgreement ()
		{
			return Serve (() => { });
		}

		public int EnableReceiveNormalMsg (bool enable)
		{
			return Serve (() => receiveNormalMsg = enable);
		}

		public int EnableReceiveNotifyMsg (bool enable)
		{
			return Serve (() => receiveNotifyMsg = enable);
		}

		int Serve (Action request)
		{
			if (!connected)
				return NotConnected;
			request ();
			return 0;
		}
	}
}
