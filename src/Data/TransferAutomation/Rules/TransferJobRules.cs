using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using SelneNor.Common;
using SelneNor.Data.TransferAutomation.Entities;
using SelneNor.Data.Validation;
using SelneNor.Utilities.Transfer;

namespace SelneNor.Data.TransferAutomation.Rules {
	/// <summary>
	/// Checks, defaults and derived values of transfer jobs.
	/// </summary>
	public class TransferJobRules : RulesBase {

		/// <summary>Link to the .NET date and time format documentation, shown with DateTimeStamp errors.</summary>
		public string DateTimeFormatLink { get; set; } = "";

		/// <summary>
		/// Checks what a job needs before it can be saved. Win paths and the archive folder are first
		/// normalised (UNC form, outer spaces removed), so callers may show them back.
		/// </summary>
		public bool HasRequiredFields(TransferJob job) {
			ClearMessages();
			if (job == null) {
				AddMessage("No job given.");
				return false;
			}
			NormalisePaths(job);
			if (string.IsNullOrWhiteSpace(job.TransferName)) AddMessage("Transfer name is required.");
			CheckLocation("Source", job.SourceInfo);
			CheckLocation("Destination", job.DestinationInfo);
			if (job.RulesInfo.MaxFileSize < 0) AddMessage("Maximum file size cannot be negative.");
			if (job.RulesInfo.JobCompletionAction == JobCompletionAction.Archive && string.IsNullOrWhiteSpace(job.RulesInfo.ArchiveLocation)) {
				AddMessage("Archive location is required when completed files are archived.");
			}
			if (job.CompressionInfo.Enabled && job.SourceInfo.LocationType == LocationType.Win) {
				if (job.CompressionInfo.FilesPerPackage < 0) AddMessage("Files per package cannot be negative.");
				List<FileNamePart> parts = job.CompressionInfo.GetFileNameParts().ToList();
				if (parts.Count == 0) AddMessage("Compression needs at least one file name part.");
				foreach (FileNamePart part in parts) {
					string msg = ValidateFileNamePart(part);
					if (msg != "") AddMessage(msg);
				}
			}
			return !HasMessages;
		}

		private void CheckLocation(string side, LocationInfo info) {
			if (info == null) {
				AddMessage(side + " location is required.");
				return;
			}
			if (info.LocationType == LocationType.Win) {
				if (string.IsNullOrWhiteSpace(info.Path)) AddMessage(side + " folder is required.");
				return;
			}
			if (string.IsNullOrWhiteSpace(info.HostName)) AddMessage(side + " host name is required.");
			if (info.Port < 1 || info.Port > 65535) AddMessage(side + " port must be between 1 and 65535.");
			if (info.UserId <= 0) AddMessage(side + " user account is required.");
		}

		/// <summary>
		/// True when another job (a different UniqueId) has the same name, ignoring case and outer spaces.
		/// </summary>
		public bool HasExistingMatch(TransferJob probe, IEnumerable<TransferJob> jobs) {
			if (probe == null || jobs == null) return false;
			string name = (probe.TransferName ?? "").Trim();
			return jobs.Any(x => x != null && x.UniqueId != probe.UniqueId &&
				string.Equals((x.TransferName ?? "").Trim(), name, StringComparison.OrdinalIgnoreCase));
		}

		public void GenerateUniqueId(TransferJob job) {
			job.UniqueId = Guid.NewGuid();
		}

		public void GenerateUniqueId(FileNamePart part) {
			part.UniqueId = Guid.NewGuid();
		}

		/// <summary>
		/// Gives a job without name parts the default package name {Folder}_{yyyyMMddHHmmss}.
		/// </summary>
		public void CreateDefaultCompressionFileNameParts(TransferJob job) {
			if (job.CompressionInfo.GetFileNameParts().Any()) return;
			AddDefaultPart(job, PartType.Folder, "", 1);
			AddDefaultPart(job, PartType.Constant, "_", 2);
			AddDefaultPart(job, PartType.DateTimeStamp, "yyyyMMddHHmmss", 3);
		}

		private void AddDefaultPart(TransferJob job, PartType type, string value, int order) {
			FileNamePart part = new FileNamePart { PartType = type, Value = value, SortOrder = order };
			GenerateUniqueId(part);
			part.Modified = true;
			job.CompressionInfo.AddFileNamePart(part);
		}

		/// <summary>The readable compression password.</summary>
		public string RetrieveCompressionPassword(TransferJob job) {
			CompressionInfo c = job.CompressionInfo;
			return c.PasswordEncrypted ? SecretCipher.Decrypt(c.Password) : (c.Password ?? "");
		}

		/// <summary>
		/// "" when the part is valid, otherwise a message. Folder and FileName take no value; Constant
		/// needs text valid in a file name; Counter is "start" or "start|padding"; DateTimeStamp is a
		/// .NET date and time format giving text valid in a file name.
		/// </summary>
		public string ValidateFileNamePart(FileNamePart part) {
			if (part == null) return "Name part is missing.";
			string value = part.Value ?? "";
			switch (part.PartType) {
				case PartType.Folder:
				case PartType.FileName:
					return "";
				case PartType.Constant:
					if (value == "") return "Constant name part requires a value.";
					if (value.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || value.IndexOfAny(new[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }) >= 0) {
						return "Constant name part [" + value + "] contains characters not allowed in a file name.";
					}
					return "";
				case PartType.Counter:
					if (!IsValidCounter(value)) {
						return "Counter name part [" + value + "] must be <Starting Value> or <Starting Value>|<Padding>, e.g. 1|3.";
					}
					return "";
				case PartType.DateTimeStamp:
					string help = string.IsNullOrEmpty(DateTimeFormatLink) ? "" : " See " + DateTimeFormatLink;
					if (value.Trim() == "") return "DateTimeStamp name part requires a date and time format." + help;
					string sample;
					try {
						sample = DateTime.Now.ToString(value, CultureInfo.CurrentCulture);
					} catch (FormatException) {
						return "DateTimeStamp name part [" + value + "] is not a valid date and time format." + help;
					}
					if (sample.IndexOfAny(new[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }) >= 0 || sample.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0) {
						return "DateTimeStamp name part [" + value + "] gives characters not allowed in a file name." + help;
					}
					return "";
				default:
					return "Unknown name part type.";
			}
		}

		private static bool IsValidCounter(string value) {
			string[] pieces = (value ?? "").Split('|');
			if (pieces.Length > 2) return false;
			int start, padding;
			if (!int.TryParse(pieces[0].Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out start)) return false;
			if (pieces.Length == 2) {
				if (!int.TryParse(pieces[1].Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out padding)) return false;
				if (padding > 20) return false;
			}
			return true;
		}

		/// <summary>
		/// Normalises a job before it is saved or run: trims the text, puts Win paths and the archive
		/// folder in UNC form, gives remote sides their default port, renumbers the name parts from 1
		/// and encrypts a plain compression password once.
		/// </summary>
		public void Format(TransferJob job) {
			if (job == null) throw new ArgumentNullException("job");
			job.TransferName = (job.TransferName ?? "").Trim();
			job.TransferGroup = (job.TransferGroup ?? "").Trim();
			NormalisePaths(job);
			FormatLocation(job.SourceInfo);
			FormatLocation(job.DestinationInfo);
			RulesInfo r = job.RulesInfo;
			r.ExcludedFolders = (r.ExcludedFolders ?? "").Trim();
			r.ExcludedFiles = (r.ExcludedFiles ?? "").Trim();
			r.AllowedExtensions = (r.AllowedExtensions ?? "").Trim();
			if (r.MaxFileSize < 0) r.MaxFileSize = 0;
			CompressionInfo c = job.CompressionInfo;
			if (c.FilesPerPackage < 0) c.FilesPerPackage = 0;
			int order = 0;
			foreach (FileNamePart part in c.GetFileNameParts()) {
				order++;
				if (part.SortOrder != order) part.SortOrder = order;
				if (part.PartType != PartType.Constant) part.Value = part.Value.Trim();
			}
			if (c.Password == null) c.Password = "";
			if (!c.PasswordEncrypted && c.Password != "") {
				c.Password = SecretCipher.Encrypt(c.Password);
				c.PasswordEncrypted = true;
			}
		}

		private static void FormatLocation(LocationInfo info) {
			info.HostName = (info.HostName ?? "").Trim();
			info.Path = (info.Path ?? "").Trim();
			info.Fingerprint = info.Fingerprint ?? "";
			if (info.LocationType == LocationType.Win) {
				info.UserId = 0;
			} else if (info.Port <= 0) {
				info.Port = info.LocationType == LocationType.SFTP ? 22 : 21;
			}
		}

		private static void NormalisePaths(TransferJob job) {
			foreach (LocationInfo info in new[] { job.SourceInfo, job.DestinationInfo }) {
				if (info != null && info.LocationType == LocationType.Win) {
					info.Path = FileSystem.GetUNCPath((info.Path ?? "").Trim());
				}
			}
			job.RulesInfo.ArchiveLocation = FileSystem.GetUNCPath((job.RulesInfo.ArchiveLocation ?? "").Trim());
		}

		/// <summary>The start of a counter value "start|padding"; 0 when it is not a number.</summary>
		public static int GetCounterStartingValue(string value) {
			int start;
			string first = (value ?? "").Split('|')[0].Trim();
			return int.TryParse(first, NumberStyles.Integer, CultureInfo.InvariantCulture, out start) ? start : 0;
		}

		/// <summary>The padding of a counter value "start|padding"; 0 when there is none.</summary>
		public static int GetPaddingValue(string value) {
			string[] pieces = (value ?? "").Split('|');
			int padding;
			if (pieces.Length < 2) return 0;
			return int.TryParse(pieces[1].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out padding) && padding > 0 ? padding : 0;
		}

		/// <summary>The counter as text, zero-padded to the value's padding: ("1|3", 1) gives "001".</summary>
		public static string FormatCounter(string value, int counter) {
			return counter.ToString(CultureInfo.InvariantCulture).PadLeft(GetPaddingValue(value), '0');
		}

		/// <summary>
		/// The file-list filter of a job: its recursion, allowed extensions (',' or '|'), maximum size
		/// in MB, and the excluded files and folders given ('|') together with the job's own.
		/// </summary>
		public static FileListSearchParams CreateFileListSearchParams(TransferJob job, string excludedFiles, string excludedFolders = "") {
			RulesInfo r = job.RulesInfo;
			List<string> folders = Join(excludedFolders, r.ExcludedFolders);
			List<string> extensions = Split(r.AllowedExtensions, ',', '|');
			List<string> files = Join(excludedFiles, r.ExcludedFiles);
			return new FileListSearchParams(r.RecurseFolders, folders, extensions, files, r.MaxFileSize);
		}

		private static List<string> Split(string value, params char[] separators) {
			return (value ?? "").Split(separators, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).Where(x => x != "").ToList();
		}

		/// <summary>The given '|' list followed by the job's own entries that it lacks.</summary>
		private static List<string> Join(string given, string own) {
			List<string> result = Split(given, '|');
			foreach (string f in Split(own, '|')) {
				if (!result.Contains(f, StringComparer.OrdinalIgnoreCase)) result.Add(f);
			}
			return result;
		}

		/// <summary>The job described in a few lines for the run screen.</summary>
		public static string BuildSummary(TransferJob job, string excludedFiles, string excludedFolders = "") {
			StringBuilder sb = new StringBuilder();
			RulesInfo r = job.RulesInfo;
			sb.AppendLine("Job: " + job.TransferName + (string.IsNullOrEmpty(job.TransferGroup) ? "" : " (" + job.TransferGroup + ")"));
			sb.AppendLine("Source: " + DescribeLocation(job.SourceInfo));
			sb.AppendLine("Destination: " + DescribeLocation(job.DestinationInfo));
			sb.AppendLine("Recurse folders: " + (r.RecurseFolders ? "Yes" : "No"));
			List<string> folders = Join(excludedFolders, r.ExcludedFolders);
			sb.AppendLine("Excluded folders: " + (folders.Count == 0 ? "None" : string.Join(", ", folders)));
			List<string> files = Join(excludedFiles, r.ExcludedFiles);
			sb.AppendLine("Excluded files: " + (files.Count == 0 ? "None" : string.Join(", ", files)));
			List<string> extensions = Split(r.AllowedExtensions, ',', '|');
			sb.AppendLine("Allowed extensions: " + (extensions.Count == 0 ? "All" : string.Join(", ", extensions)));
			sb.AppendLine("Maximum file size: " + (r.MaxFileSize > 0 ? r.MaxFileSize + " MB" : "No limit"));
			string completion = r.JobCompletionAction.ToString();
			if (r.JobCompletionAction == JobCompletionAction.Archive) completion += " to " + r.ArchiveLocation;
			sb.AppendLine("On completion: " + completion);
			if (job.CompressionInfo.Enabled && job.SourceInfo.LocationType == LocationType.Win) {
				CompressionInfo c = job.CompressionInfo;
				sb.Append("Compression: " + c.CompressionType + ", " + (c.FilesPerPackage > 0 ? c.FilesPerPackage + " files per package" : "one package") +
					(c.Password != "" ? ", password protected" : ""));
			} else {
				sb.Append("Compression: None");
			}
			return sb.ToString();
		}

		private static string DescribeLocation(LocationInfo info) {
			if (info.LocationType == LocationType.Win) return "Win " + info.Path;
			return info.LocationType + " " + info.HostName + ":" + info.Port + " " + info.Path;
		}
	}
}
