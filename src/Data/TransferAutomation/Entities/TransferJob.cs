using System;

namespace SelneNor.Data.TransferAutomation.Entities {
	/// <summary>
	/// A stored transfer: where from, where to, and the rules, compression, logging and schedule
	/// that go with it. A new job holds "" rather than null strings.
	/// </summary>
	public class TransferJob : EntityBase {
		public Guid UniqueId { get; set; }
		public string TransferName { get; set; } = "";
		public string TransferGroup { get; set; } = "";
		public bool IsActive { get; set; }
		public LocationInfo SourceInfo { get; set; } = new LocationInfo();
		public LocationInfo DestinationInfo { get; set; } = new LocationInfo();
		public RulesInfo RulesInfo { get; private set; } = new RulesInfo();
		public CompressionInfo CompressionInfo { get; private set; } = new CompressionInfo();
		public LoggingInfo LoggingInfo { get; private set; } = new LoggingInfo();
		public SchedulingInfo SchedulingInfo { get; private set; } = new SchedulingInfo();

		/// <summary>
		/// A deep copy with the same values; Modified flags and event subscribers are not copied.
		/// </summary>
		public TransferJob Copy() {
			TransferJob job = new TransferJob {
				UniqueId = UniqueId,
				TransferName = TransferName,
				TransferGroup = TransferGroup,
				IsActive = IsActive,
				SourceInfo = SourceInfo.Copy(),
				DestinationInfo = DestinationInfo.Copy()
			};
			job.RulesInfo = RulesInfo.Copy();
			job.CompressionInfo = CompressionInfo.Copy();
			job.LoggingInfo = LoggingInfo.Copy();
			job.SchedulingInfo = SchedulingInfo.Copy();
			return job;
		}
	}

	/// <summary>
	/// Which source files a job takes and what happens to them afterwards.
	/// </summary>
	public class RulesInfo {
		public bool RecurseFolders { get; set; }
		/// <summary>'|'-separated folder names.</summary>
		public string ExcludedFolders { get; set; } = "";
		/// <summary>'|'-separated file masks, e.g. "*.tmp|*.bak".</summary>
		public string ExcludedFiles { get; set; } = "";
		/// <summary>Largest file taken, in MB; 0 = no limit.</summary>
		public int MaxFileSize { get; set; }
		/// <summary>Extensions separated by ',' or '|'; "" = all.</summary>
		public string AllowedExtensions { get; set; } = "";
		public JobCompletionAction JobCompletionAction { get; set; } = JobCompletionAction.None;
		public string ArchiveLocation { get; set; } = "";

		internal RulesInfo Copy() {
			return (RulesInfo)MemberwiseClone();
		}
	}

	/// <summary>
	/// Logging options of a job.
	/// </summary>
	public class LoggingInfo {
		public bool Enabled { get; set; }
		public string LogFilePath { get; set; } = "";
		public string Email { get; set; } = "";
		public string SMTPServer { get; set; } = "";
		public bool ShowFileTransferPercentage { get; set; }

		internal LoggingInfo Copy() {
			return (LoggingInfo)MemberwiseClone();
		}
	}
}
