using System;
using System.Collections.Generic;
using System.Text;

namespace SelneNor.Common {
	/// <summary>
	/// Builds user-readable error text.
	/// </summary>
	public static class Formatting {

		/// <summary>
		/// The exception's message followed by the messages of its inner exceptions, one per line.
		/// </summary>
		public static string FormatErrorMessage(Exception ex) {
			if (ex == null) return "";
			List<string> lines = new List<string>();
			Collect(ex, lines);
			return string.Join(Environment.NewLine, lines);
		}

		private static void Collect(Exception ex, List<string> lines) {
			AggregateException agg = ex as AggregateException;
			if (agg != null) {
				foreach (Exception inner in agg.Flatten().InnerExceptions) Collect(inner, lines);
				return;
			}
			if (!string.IsNullOrEmpty(ex.Message) && !lines.Contains(ex.Message)) lines.Add(ex.Message);
			if (ex.InnerException != null) Collect(ex.InnerException, lines);
		}
	}
}
