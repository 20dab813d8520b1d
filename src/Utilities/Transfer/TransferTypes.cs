/*
 * Declares the enums, event delegates and data objects passed between the connections, the
 * packaging code and subscribers. Event payloads have internal setters, so subscribers can read
 * them but not change them. CompressionParams and its name parts describe how ZipBuilder names and
 * fills packages. ZipOwner and ListedFile carry the planned packages and the listed files.
 */
using System;
using System.Collections.Generic;

namespace SelneNor.Utilities.Transfer
{
	public enum ConnectionState {
		Ready,
		ResolvingHost,
		HostResolved,
		OpeningConnection,
		ConnectionOpened,
		AccessingDirectory,
		DirectoryAccessed,
		ListingFiles,
		TransferingData,
		CleaningUp,
		Connecting,
		Connected,
		Create,
		ScalarRetrieval,
		DataRetrieval,
		FileMove,
		Zip,
		Disconnecting,
		Cancelled,
		Error
	}

	public enum TransferState {
		Queued,
		Download,
		Upload,
		Move,
		Rename,
		Transfering,
		Completed,
		Failed,
		Cancelled
	}

	public enum ProgressState {
		Queued,
		Compressing,
		Completed,
		Failed,
		Cancelled
	}

	public enum ActionResult {
		Success,
		Warning,
		Failure
	}

	public enum CleanupAction {
		None,
		Delete,
		Archive
	}

	public enum CompressionType {
		Zip
	}

	public enum PartType {
		Folder,
		FileName,
		Constant,
		Counter,
		DateTimeStamp
	}

	public delegate void ConnectionStateHandler(ConnectionStateInfo info);
	public delegate void FileListHandler(string[] files);
	public delegate void ZipListHandler(ZipOwner[] packages);
	public delegate void ZipFileProgressHandler(FileProgressInfo info);
	public delegate void TransferStatusHandler(TransferProgress progress);
	public delegate void CleanupActionHandler(CleanupActionInfo info);
	public delegate void DetailsHandler(DetailsInfo info);
	public delegate void FingerprintHandler(ref bool accept, string fingerprint);

	/// <summary>
	/// The raising connection as it was when the state was raised.
	/// </summary>
	public class ConnectionData {
		public ConnectionState ConnectionState { get; internal set; }
		public string HostName { get; internal set; }
		public string Location { get; internal set; }
		public string User { get; internal set; }
	}

	public class ConnectionStateInfo {
		public ConnectionData ObjectData { get; internal set; }
		public string MessageData { get; internal set; }
		public Exception Exception { get; internal set; }
	}

	/// <summary>
	/// Id is the lower-cased source path (or package path) the row is keyed by.
	/// </summary>
	public class TransferProgress {
		/// <summary>
		/// Typed as object, though the connections shown set it from a string.
		/// </summary>
		public object Id { get; internal set; }
		public decimal ProgressPercentage { get; internal set; }
		public long BytesTotal { get; internal set; }
		public long BytesTransferred { get; internal set; }
		public bool Finished { get; internal set; }
		public TransferState State { get; internal set; }
	}

	public class FileProgressInfo {
		public string CurrentFile { get; internal set; }
		public ProgressState FileProgressState { get; internal set; }
		public long CurrentFileSize { get; internal set; }
		/// <summary>
		/// FilePercentCompleted covers the current file and ZipPercentCompleted the whole package;
		/// both run from 0 to 100.
		/// </summary>
		public decimal FilePercentCompleted { get; internal set; }
		public decimal ZipPercentCompleted { get; internal set; }
		public string ZipFile { get; internal set; }
	}

	public class CleanupActionInfo {
		public string SourcePath { get; internal set; }
		public string Owner { get; internal set; }
		public ActionResult CleanupActionResult { get; internal set; }
		public Exception Exception { get; internal set; }
	}

	public class DetailsInfo {
		public string Id { get; internal set; }
		public string Owner { get; internal set; }
		public DateTime Timestamp { get; internal set; }
		public string Message { get; internal set; }
		public ActionResult ActionResult { get; internal set; }
	}

	public class TransferActions {
		public CleanupAction Action { get; }
		public string ArchiveLocation { get; }

		public TransferActions(CleanupAction action, string archiveLocation) {
			Action = action;
			ArchiveLocation = archiveLocation ?? "";
		}
	}

	public class CounterData {
		public int Start { get; }
		public int Padding { get; }

		public CounterData(int start, int padding) {
			Start = start;
			// Negative padding is treated as none.
			Padding = padding < 0 ? 0 : padding;
		}

		public string Format(int index) {
			// Start plus the zero-based package index, left-padded with zeros. E.g. start 1,
			// padding 3 and index 4 give "005"; a longer number is never cut.
			return (Start + index).ToString().PadLeft(Padding, '0');
		}
	}

	public class ZipNamePart {
		public PartType PartType { get; }
		public string Value { get; }
		public CounterData Counter { get; }

		public ZipNamePart(PartType partType, string value) : this(partType, value, null) { }

		public ZipNamePart(PartType partType, string value, CounterData counter) {
			PartType = partType;
			// Value is a literal for Constant parts and a date format for DateTimeStamp parts;
			// null becomes empty.
			Value = value ?? "";
			// Counter may be null, and ZipBuilder then counts from 1 with no padding.
			Counter = counter;
		}
	}

	public class CompressionParams {
		/// <summary>
		/// Parts are kept in the order added, which is the order they are joined into a package
		/// name.
		/// </summary>
		private readonly List<ZipNamePart> _NameParts = new List<ZipNamePart>();

		public CompressionType CompressionType { get; set; } = CompressionType.Zip;
		/// <summary>0 puts every file in one package.</summary>
		public int FilesPerPackage { get; set; }
		/// <summary>
		/// True keeps each file's relative folders inside the package. False stores only the file
		/// name and renames clashes.
		/// </summary>
		public bool KeepFolders { get; set; }
		public bool ExcludeEmptyFiles { get; set; }
		/// <summary>"" means no password.</summary>
		public string Password { get; set; } = "";
		/// <summary>
		/// A read-only view of the list, so parts are added only through AddZipNamePart.
		/// </summary>
		public IReadOnlyList<ZipNamePart> NameParts { get { return _NameParts; } }

		public void AddZipNamePart(ZipNamePart part) {
			_NameParts.Add(part);
		}
	}

	/// <summary>
	/// One package: its file name, the folder it is written to and the full source paths it holds.
	/// </summary>
	public class ZipOwner {
		public string FileName { get; internal set; }
		public string Path { get; internal set; }
		/// <summary>
		/// A materialized list, so enumerating it again does not re-run the selection.
		/// </summary>
		public IEnumerable<string> Files { get; internal set; }
		/// <summary>
		/// The listed files behind Files, kept because ZipBuilder needs their relative paths and
		/// sizes.
		/// </summary>
		internal List<ListedFile> Items { get; set; }
		/// <summary>
		/// Path.Combine of the output folder and the file name, e.g. C:\out and a.zip give
		/// C:\out\a.zip.
		/// </summary>
		internal string FullPath { get { return System.IO.Path.Combine(Path, FileName); } }
	}

	/// <summary>
	/// A listed file: the full path as reported, the path relative to the listed root ("/" separated) and its size.
	/// </summary>
	internal class ListedFile {
		public string FullPath;
		public string RelativePath;
		public long Size;
	}
}
