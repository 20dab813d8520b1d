/*
 * Log message levels; their underlying values rise from Trace (0) to Error (5).
 */
namespace SelneNor.Common.Logging {
	public enum LogLevel {
		Trace,
		Debug,
		Verbose,
		Information,
		Warning,
		Error
	}
}
