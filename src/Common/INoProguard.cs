/*
 * Binds the Java INoProguard interface, which declares no members here.
 */
using Android.Runtime;

namespace GalvoRio.HMS.Agent.Common
{
	[Register ("com/galvorio/android/hms/agent/common/INoProguard")]
	public interface INoProguard : IJavaObject
	{
	}
}
