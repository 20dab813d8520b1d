/*
 * Holds a job's run schedule: a frequency with weekday flags or a monthly choice, plus either one
 * run time or a repeating interval starting at that time. GetSummary turns these fields into one
 * English sentence. Copy gives a memberwise clone, and every property is a value type, so changing
 * the copy leaves the original alone.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace SelneNor.Data.TransferAutomation.Entities {
	/// <summary>
	/// When a job should run.
	/// </summary>
	public class SchedulingInfo {
		public bool Enabled { get; set; }
		public Frequency Frequency { get; set; } = Frequency.Daily;
		public bool Monday { get; set; }
		public bool Tuesday { get; set; }
		public bool Wednesday { get; set; }
		public bool Thursday { get; set; }
		public bool Friday { get; set; }
		public bool Saturday { get; set; }
		public bool Sunday { get; set; }
		public Monthly Monthly { get; set; } = Monthly.First;
		/// <summary>The day of the month for Monthly.Day.</summary>
		public int Other { get; set; } = 1;
		public Daily Daily { get; set; } = Daily.Once;
		/// <summary>Only the time of day is used.</summary>
		public DateTime DailyRunTime { get; set; } = DateTime.Today;
		public int IntervalFrequency { get; set; } = 1;
		public Interval Interval { get; set; } = Interval.Hours;

		/// <summary>
		/// The schedule as a sentence, e.g. "Occurs every week on Monday, Friday at 08:30."
		/// </summary>
		public string GetSummary() {
			// A disabled schedule gets fixed text whatever the other fields hold.
			if (!Enabled) return "Schedule is disabled.";
			string when;
			switch (Frequency) {
				case Frequency.Weekly:
					List<string> days = new List<string>();
					if (Monday) days.Add("Monday");
					if (Tuesday) days.Add("Tuesday");
					if (Wednesday) days.Add("Wednesday");
					if (Thursday) days.Add("Thursday");
					if (Friday) days.Add("Friday");
					if (Saturday) days.Add("Saturday");
					if (Sunday) days.Add("Sunday");
					// With no day selected the sentence says so instead of ending in an empty
					// list.
					when = days.Count == 0 ? "Occurs every week (no day selected)" : "Occurs every week on " + string.Join(", ", days);
					break;
				case Frequency.Monthly:
					// Any Monthly value other than First or Last uses the day number in Other.
					if (Monthly == Monthly.First) when = "Occurs on the first day of every month";
					else if (Monthly == Monthly.Last) when = "Occurs on the last day of every month";
					else when = "Occurs on day " + Other + " of every month";
					break;
				// Any frequency other than Weekly or Monthly is described as daily.
				default:
					when = "Occurs every day";
					break;
			}
			// Invariant culture and the 24-hour pattern give the same text, e.g. 08:30 or 17:05,
			// on every machine.
			string time = DailyRunTime.ToString("HH:mm", CultureInfo.InvariantCulture);
			if (Daily == Daily.Every) {
				string unit = Interval == Interval.Hours ? "hour" : "minute";
				// Example: daily frequency, IntervalFrequency 2, Interval Hours, run time 08:30
				// gives "Occurs every day, every 2 hours starting at 08:30."; a value of 1 keeps
				// the unit singular, and any interval other than Hours is called minute.
				return when + ", every " + IntervalFrequency + " " + unit + (IntervalFrequency == 1 ? "" : "s") + " starting at " + time + ".";
			}
			return when + " at " + time + ".";
		}

		internal SchedulingInfo Copy() {
			return (SchedulingInfo)MemberwiseClone();
		}
	}
}
