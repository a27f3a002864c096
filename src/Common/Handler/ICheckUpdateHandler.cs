/*
 * Binds Java CheckUpdateHandler, whose result comes through the inherited OnResult(int).
 */
using Android.Runtime;

namespace GalvoRio.HMS.Agent.Common.Handler
{
	[Register ("com/galvorio/android/hms/agent/common/handler/CheckUpdateHandler")]
	public interface ICheckUpdateHandler : ICallbackCode
	{
	}
}
