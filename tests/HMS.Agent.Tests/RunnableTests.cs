/*
 * Checks the runnables that deliver results to a callback. CallbackCodeRunnable passes its code,
 * and CallbackResultRunnable passes its code with the very same result object. Neither throws when
 * given a null callback. Also checks that constructing managed peers of the library's other
 * classes creates Java objects of the expected class names.
 */
using Android.Runtime;
using GalvoRio.HMS.Agent;
using GalvoRio.HMS.Agent.Common;
using GalvoRio.HMS.Agent.Common.Handler;
using Xunit;

namespace HMS.Agent.Tests
{
	public class RunnableTests : AgentTest
	{
		class ResultRecorder : Java.Lang.Object, ICallbackResult
		{
			/// <summary>
			/// Null until OnResult runs, so a missing call shows up when Value is read.
			/// </summary>
			public (int Code, Java.Lang.Object Result)? Got;

			public void OnResult (int code, Java.Lang.Object result) => Got = (code, result);
		}

		[Fact]
		public void CallbackCodeRunnableHandsItsCodeToTheCallback ()
		{
			Assert.Equal (HMSAgent.AgentResultCode.StartActivityError,
				Code (h => new CallbackCodeRunnable (h, HMSAgent.AgentResultCode.StartActivityError).Run ()));
		}

		[Fact]
		public void CallbackResultRunnableHandsItsCodeAndTheSameResultToTheCallback ()
		{
			var callback = new ResultRecorder ();
			var result = new Java.Lang.Object ();

			new CallbackResultRunnable (callback, 7, result).Run ();
			Assert.Equal (7, callback.Got.Value.Code);
			Assert.Same (result, callback.Got.Value.Result);

			new CallbackResultRunnable (callback, 8, null).Run ();
			// A null result passes through unchanged with the new code, overwriting the earlier
			// record.
			Assert.Equal ((8, (Java.Lang.Object) null), callback.Got.Value);
		}

		[Fact]
		public void RunnablesWithoutACallbackDoNothing ()
		{
			// There is no assertion: the test passes as long as Run with a null callback throws
			// nothing.
			new CallbackCodeRunnable (null, 1).Run ();
			new CallbackResultRunnable (null, 1, null).Run ();
		}

		[Fact]
		public void PeersOfTheLibrarysOtherClassesCreateTheirJavaObjects ()
		{
			// GetClassNameFromInstance reads the Java class behind each peer's handle, confirming
			// that each binding creates an object of the named Java class.
			Assert.Equal ("com.galvorio.android.hms.agent.common.HMSAgentActivity", JNIEnv.GetClassNameFromInstance (new HMSAgentActivity ().Handle));
			Assert.Equal ("com.galvorio.android.hms.agent.common.EmptyConnectCallback", JNIEnv.GetClassNameFromInstance (new EmptyConnectCallback ("msg").Handle));
			Assert.Equal ("com.galvorio.android.hms.agent.HMSAgent$Push", JNIEnv.GetClassNameFromInstance (new HMSAgent.Push ().Handle));
			Assert.Equal ("com.galvorio.android.hms.agent.common.HMSAgentLog", JNIEnv.GetClassNameFromInstance (new HMSAgentLog ().Handle));
		}
	}
}
