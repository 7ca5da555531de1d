/*
 * Log lines for ObjectLocking, in their plainest working form: each call writes one line through
 * System.Diagnostics.Trace, so any TraceListener the host adds receives it.
 */
using System;
using System.Diagnostics;

namespace Elsazo.CF.BusinessRules {
	public enum LOG_LEVEL {
		INFO,
		ERROR
	}

	public class DebugUtility {
		public static void LogMessage(string message) {
			LogMessage(message, LOG_LEVEL.INFO);
		}

		public static void LogMessage(string message, LOG_LEVEL level) {
			Trace.WriteLine(level + ": " + message);
		}

		public static void LogMessage(string message, string category, LOG_LEVEL level) {
			Trace.WriteLine(level + ": " + category + ": " + message);
		}

		public static void LogError(string title, string type, string message, string detail, string data, string source, int code) {
			Trace.WriteLine(LOG_LEVEL.ERROR + ": " + title + ": " + type + ": " + message + " (" + source + ", " + code + ") " + detail + data);
		}
	}

	public class Common {
		/// <summary>
		/// Write a timed performance line: object, action, log type, stage (START/END) and comment.
		/// </summary>
		public static void WritePerfLog(string objectName, string action, string logType, string stage, string comment) {
			Trace.WriteLine("PERF: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + objectName + " " + action + " " + logType + " " + stage + " " + comment);
		}
	}
}
