/*
 * Binds Java EnableReceiveNormalMsgHandler, whose result code arrives through the inherited
 * OnResult(int).
 */
using Android.Runtime;
using GalvoRio.HMS.Agent.Common.Handler;

namespace GalvoRio.HMS.Agent.Push.Handler
{
	[Register ("com/galvorio/android/hms/agent/push/handler/EnableReceiveNormalMsgHandler")]
	public interface IEnableReceiveNormalMsgHandler : ICallbackCode
	{
	}
}
