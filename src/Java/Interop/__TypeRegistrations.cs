/*
 * Tells the runtime how to map Java class names in three packages to managed binding types.
 * RegisterPackages gives TypeManager a list of package prefixes and a parallel list of lookup
 * functions. When a Java class from one of those packages needs a managed type, the matching
 * function builds its table of name pairs on first use and resolves the entry through Lookup.
 */
using System;
using Android.Runtime;

namespace Java.Interop {

	class __TypeRegistrations {

		static string[] package_com_galvorio_android_hms_agent_mappings;
		static string[] package_com_galvorio_android_hms_agent_common_mappings;
		static string[] package_com_galvorio_android_hms_agent_push_mappings;

		public static void RegisterPackages ()
		{
			// The two arrays are matched by position: the first package goes with the first lookup
			// function, and so on, so adding a package means adding both entries at the same
			// index.
			TypeManager.RegisterPackages (
					new string[] {
						"com/galvorio/android/hms/agent",
						"com/galvorio/android/hms/agent/common",
						"com/galvorio/android/hms/agent/push",
					},
					new Converter<string, Type>[] {
						lookup_com_galvorio_android_hms_agent_package,
						lookup_com_galvorio_android_hms_agent_common_package,
						lookup_com_galvorio_android_hms_agent_push_package,
					}
			);
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			// Each entry reads Java name, colon, managed type name; a Java name with no entry
			// gives null here, and null is returned instead of a type.
			var t = TypeManager.LookupTypeMapping (mappings, javaType);
			if (t == null) return null;
			// Type.GetType returns null, not an exception, when the named managed type cannot be
			// loaded.
			return Type.GetType (t);
		}

		static Type lookup_com_galvorio_android_hms_agent_package (string klass)
		{
			// The table is built on the first call and kept in the static field; for example the
			// Java name ending in HMSAgent$Push maps to the nested Push type, written with a slash
			// between outer and inner class.
			if (package_com_galvorio_android_hms_agent_mappings == null)
				package_com_galvorio_android_hms_agent_mappings = new string [] {
					"com/galvorio/android/hms/agent/HMSAgent:GalvoRio.HMS.Agent.HMSAgent",
					"com/galvorio/android/hms/agent/HMSAgent$AgentResultCode:GalvoRio.HMS.Agent.HMSAgent/AgentResultCode",
					"com/galvorio/android/hms/agent/HMSAgent$Push:GalvoRio.HMS.Agent.HMSAgent/Push",
				};
			return Lookup (package_com_galvorio_android_hms_agent_mappings, klass);
		}

		static Type lookup_com_galvorio_android_hms_agent_common_package (string klass)
		{
			if (package_com_galvorio_android_hms_agent_common_mappings == null)
				package_com_galvorio_android_hms_agent_common_mappings = new string [] {
					"com/galvorio/android/hms/agent/common/ActivityMgr:GalvoRio.HMS.Agent.Common.ActivityMgr",
					"com/galvorio/android/hms/agent/common/BaseAgentActivity:GalvoRio.HMS.Agent.Common.BaseAgentActivity",
					"com/galvorio/android/hms/agent/common/BaseApiAgent:GalvoRio.HMS.Agent.Common.BaseApiAgent",
					"com/galvorio/android/hms/agent/common/CallbackCodeRunnable:GalvoRio.HMS.Agent.Common.CallbackCodeRunnable",
					"com/galvorio/android/hms/agent/common/CallbackResultRunnable:GalvoRio.HMS.Agent.Common.CallbackResultRunnable",
					"com/galvorio/android/hms/agent/common/EmptyConnectCallback:GalvoRio.HMS.Agent.Common.EmptyConnectCallback",
					"com/galvorio/android/hms/agent/common/HMSAgentActivity:GalvoRio.HMS.Agent.Common.HMSAgentActivity",
					"com/galvorio/android/hms/agent/common/HMSAgentLog:GalvoRio.HMS.Agent.Common.HMSAgentLog",
					"com/galvorio/android/hms/agent/common/IOUtils:GalvoRio.HMS.Agent.Common.IOUtils",
					"com/galvorio/android/hms/agent/common/StrUtils:GalvoRio.HMS.Agent.Common.StrUtils",
					"com/galvorio/android/hms/agent/common/ThreadUtil:GalvoRio.HMS.Agent.Common.ThreadUtil",
					"com/galvorio/android/hms/agent/common/UIUtils:GalvoRio.HMS.Agent.Common.UIUtils",
				};
			return Lookup (package_com_galvorio_android_hms_agent_common_mappings, klass);
		}

		static Type lookup_com_galvorio_android_hms_agent_push_package (string klass)
		{
			if (package_com_galvorio_android_hms_agent_push_mappings == null)
				package_com_galvorio_android_hms_agent_push_mappings = new string [] {
					"com/galvorio/android/hms/agent/push/DeleteTokenApi:GalvoRio.HMS.Agent.Push.DeleteTokenApi",
					"com/galvorio/android/hms/agent/push/EnableReceiveNormalMsgApi:GalvoRio.HMS.Agent.Push.EnableReceiveNormalMsgApi",
					"com/galvorio/android/hms/agent/push/EnableReceiveNotifyMsgApi:GalvoRio.HMS.Agent.Push.EnableReceiveNotifyMsgApi",
					"com/galvorio/android/hms/agent/push/GetPushStateApi:GalvoRio.HMS.Agent.Push.GetPushStateApi",
					"com/galvorio/android/hms/agent/push/GetTokenApi:GalvoRio.HMS.Agent.Push.GetTokenApi",
					"com/galvorio/android/hms/agent/push/QueryAgreementApi:GalvoRio.HMS.Agent.Push.QueryAgreementApi",
				};
			return Lookup (package_com_galvorio_android_hms_agent_push_mappings, klass);
		}
	}
}
