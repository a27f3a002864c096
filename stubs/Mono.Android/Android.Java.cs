// Stand-in for the Java classes of the Android platform that the Java library uses, on the stand-in Java VM
// (StandInVM.cs): java.lang.Runnable, android.os.Bundle, android.app.Activity, android.app.Application and
// its ActivityLifecycleCallbacks. The process has one Application; every activity's getApplication()
// returns it.
namespace Java.Interop
{
	[StandInClass ("java/lang/Runnable")]
	public interface IStandInRunnable
	{
	}

	[StandInClass ("android/os/Bundle")]
	public sealed class StandInBundle
	{
		[StandInMember ("<init>", "()V")]
		public StandInBundle ()
		{
		}
	}

	[StandInClass ("android/app/Application")]
	public sealed class StandInApplication
	{
		internal StandInApplication ()
		{
		}
	}

	[StandInClass ("android/app/Application$ActivityLifecycleCallbacks")]
	public interface IStandInActivityLifecycleCallbacks
	{
	}

	[StandInClass ("android/app/Activity")]
	public class StandInActivity
	{
		static readonly StandInApplication application = new StandInApplication ();

		[StandInMember ("<init>", "()V")]
		public StandInActivity ()
		{
		}

		[StandInMember ("getApplication", "()Landroid/app/Application;")]
		public StandInApplication GetApplication ()
		{
			return application;
		}
	}
}
