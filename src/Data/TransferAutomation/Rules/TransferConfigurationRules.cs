/*
 * Describes each TransferConfigurationKey in one static table with a kind, a default text, a
 * description and, for numbers, an inclusive range. GetDefaultValue and GetDefaultSetting read
 * that table to seed settings. Format cleans a setting's value in place and checks it against the
 * rule for its key, recording problems through the RulesBase message methods. Format clears
 * earlier messages first, so they must be read before the next call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using SelneNor.Data.Entities;
using SelneNor.Data.Validation;

namespace SelneNor.Data.TransferAutomation.Rules {
	/// <summary>
	/// Defaults, descriptions and checks of the configuration keys.
	/// </summary>
	public class TransferConfigurationRules : RulesBase {

		/// <summary>
		/// The kind selects which branch of Format checks a value.
		/// </summary>
		private enum Kind { Integer, Boolean, List, Folder }

		/// <summary>
		/// Min and Max are inclusive and are used only for Integer keys.
		/// </summary>
		private class KeyRule {
			public Kind Kind;
			public string Default;
			public string Description;
			public int Min;
			public int Max;
		}

		/// <summary>
		/// Each default is already in the form Format produces and lies within its range, so a
		/// default passes its own check unchanged.
		/// </summary>
		private static readonly Dictionary<TransferConfigurationKey, KeyRule> _Rules = new Dictionary<TransferConfigurationKey, KeyRule> {
			{ TransferConfigurationKey.SkipFirstLines, Int("1", 1, 10, "Number of lines skipped at the start of a monitored file before lines are checked (1-10).") },
			{ TransferConfigurationKey.LinesToCheckIfStop, Int("3", 1, 10, "Number of lines checked to decide whether a monitored process has stopped (1-10).") },
			{ TransferConfigurationKey.ConsecutiveMismatchesToIgnoreLines, Int("0", 0, 100, "Number of consecutive mismatching lines ignored before a change is reported (0-100).") },
			{ TransferConfigurationKey.LinesRefreshFrequency, Int("5000", 1000, 300000, "Milliseconds between two line checks (1000-300000).") },
			{ TransferConfigurationKey.LightsToCheckIfStop, Int("3", 0, 100, "Number of status lights checked to decide whether a monitored process has stopped (0-100).") },
			{ TransferConfigurationKey.LightsRefreshFrequency, Int("5000", 1000, 300000, "Milliseconds between two status light checks (1000-300000).") },
			{ TransferConfigurationKey.ExpectRunForever, new KeyRule { Kind = Kind.Boolean, Default = "False", Description = "True when monitored processes are expected to run without end (True or False)." } },
			{ TransferConfigurationKey.RowsToCheckPerThread, Int("100", 1, int.MaxValue, "Number of rows each worker thread checks (1 or more).") },
			{ TransferConfigurationKey.GlobalFolderExclusions, new KeyRule { Kind = Kind.List, Default = "", Description = "Folder names excluded from every job, separated by | (e.g. Temp|Backup)." } },
			{ TransferConfigurationKey.ExcludedFiles, new KeyRule { Kind = Kind.List, Default = "*.tmp|*.part", Description = "File masks excluded from every transfer, separated by | (e.g. *.tmp|*.bak). Job exclusions are added to these." } },
			{ TransferConfigurationKey.MaxTransfer, Int("3", 1, 10, "Number of files transferred at the same time (1-10).") },
			{ TransferConfigurationKey.MaxZips, Int("2", 1, 10, "Number of packages compressed at the same time (1-10).") },
			{ TransferConfigurationKey.ConnectionRetries, Int("3", 0, 10, "Number of times a failed connection is tried again (0-10).") },
			{ TransferConfigurationKey.ConnectionRetriesWait, Int("5", 0, 300000, "Seconds to wait before a connection is tried again.") },
			{ TransferConfigurationKey.FileRetries, Int("2", 0, 10, "Number of times a failed file transfer is tried again (0-10).") },
			{ TransferConfigurationKey.FileRetriesWait, Int("5", 0, 300000, "Seconds to wait before a file transfer is tried again.") },
			{ TransferConfigurationKey.StagingFolder, new KeyRule { Kind = Kind.Folder, Default = "", Description = "Folder for files held between source and destination. Empty uses the temporary folder. Environment variables are expanded." } }
		};

		private static KeyRule Int(string def, int min, int max, string description) {
			return new KeyRule { Kind = Kind.Integer, Default = def, Min = min, Max = max, Description = description };
		}

		public string GetDefaultValue(TransferConfigurationKey key) {
			// A key with no table entry throws KeyNotFoundException from the dictionary indexer.
			return _Rules[key].Default;
		}

		/// <summary>A new setting with the key name, its default value and its description.</summary>
		public ConfigSetting GetDefaultSetting(TransferConfigurationKey key) {
			KeyRule rule = _Rules[key];
			// AppId is not set here.
			return new ConfigSetting { UniqueSubId = key.ToString(), KeyValue = rule.Default, KeyDescription = rule.Description };
		}

		/// <summary>
		/// Normalises the value (trimmed, lists without empty entries, booleans as True/False) and
		/// records a message when it is not valid for its key; GetRequiredFieldMessages gives them.
		/// </summary>
		public void Format(ConfigSetting setting) {
			ClearMessages();
			// A null setting gives one message and nothing else happens.
			if (setting == null) {
				AddMessage("No setting given.");
				return;
			}
			string value = (setting.KeyValue ?? "").Trim();
			TransferConfigurationKey key;
			// An unrecognised name, or a defined key without a rule, is only trimmed and raises no
			// message. Parsing is case-sensitive and also accepts numeric text; ContainsKey then
			// turns away numbers that have no rule.
			if (!Enum.TryParse(setting.UniqueSubId ?? "", false, out key) || !_Rules.ContainsKey(key)) {
				setting.KeyValue = value;
				return;
			}
			KeyRule rule = _Rules[key];
			switch (rule.Kind) {
				case Kind.Integer:
					int number;
					// Example: " 0042 " is trimmed to "0042", parsed as 42 and stored as "42". For
					// LinesRefreshFrequency, "500" is below 1000, so it gets the between message
					// and the trimmed text stays.
					if (!int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number)) {
						AddMessage("A whole number is required.");
					} else if (number < rule.Min || number > rule.Max) {
						// A Max of int.MaxValue gets a message that names only the lower bound.
						AddMessage(rule.Max == int.MaxValue ? "The value must be " + rule.Min + " or more." : "The value must be between " + rule.Min + " and " + rule.Max + ".");
					} else {
						value = number.ToString(CultureInfo.InvariantCulture);
					}
					break;
				case Kind.Boolean:
					bool flag;
					// bool.TryParse ignores case, so "true" is stored as "True"; text such as
					// "yes" or "1" gets the message.
					if (!bool.TryParse(value, out flag)) AddMessage("True or False is required.");
					else value = flag.ToString();
					break;
				case Kind.List:
					// Example: " a| |b | " trims to "a| |b |", splits into "a", " ", "b ", "", and
					// becomes "a|b"; a list of only separators becomes empty.
					value = string.Join("|", value.Split('|').Select(x => x.Trim()).Where(x => x != ""));
					break;
				case Kind.Folder:
					// Variables are expanded before the path check, and the expanded text is what
					// gets stored; an empty value stays empty.
					value = Environment.ExpandEnvironmentVariables(value);
					if (value.IndexOfAny(System.IO.Path.GetInvalidPathChars()) >= 0) AddMessage("The folder contains characters not allowed in a path.");
					break;
			}
			// The value is written back even when a message was added, so after an error the
			// setting holds the trimmed (for folders, expanded) input.
			setting.KeyValue = value;
		}
	}
}
