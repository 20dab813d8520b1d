namespace SelneNor.Data.TransferAutomation {

	/// <summary>
	/// Where one side of a job lives: the local file system (Win) or a remote host. The remote
	/// names equal AccountType's names, because the code maps one to the other by name.
	/// </summary>
	public enum LocationType {
		Win,
		FTP,
		SFTP
	}

	public enum AccountType {
		FTP,
		SFTP
	}

	/// <summary>
	/// The pieces a compressed package name is built from. Names match the transfer engine's PartType.
	/// </summary>
	public enum PartType {
		Folder,
		FileName,
		Constant,
		Counter,
		DateTimeStamp
	}

	/// <summary>
	/// Names match the transfer engine's CompressionType.
	/// </summary>
	public enum CompressionType {
		Zip
	}

	/// <summary>
	/// What happens to source files after a transfer. Names match the transfer engine's CleanupAction.
	/// </summary>
	public enum JobCompletionAction {
		None,
		Delete,
		Archive
	}

	public enum Frequency {
		Daily,
		Weekly,
		Monthly
	}

	public enum Interval {
		Hours,
		Minutes
	}

	/// <summary>
	/// Which day of the month a monthly schedule runs: the first, the last, or a given day.
	/// </summary>
	public enum Monthly {
		First,
		Last,
		Day
	}

	/// <summary>
	/// A daily schedule runs once at a time of day, or every N hours or minutes.
	/// </summary>
	public enum Daily {
		Once,
		Every
	}
}
