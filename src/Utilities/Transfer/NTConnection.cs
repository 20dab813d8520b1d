/*
 * Runs the transfer operations directly on the file system with System.IO. Location is the root,
 * and there is no session to open or close.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace SelneNor.Utilities.Transfer
{
	/// <summary>
	/// A folder on the local file system or a share. The path is used as given.
	/// </summary>
	public class NTConnection : TransferConnectionBase {
		public NTConnection(string uncPath) : this(uncPath, null, null, null) { }

		/// <summary>
		/// Host is empty and the user is the current account; the path goes in unchanged as
		/// Location.
		/// </summary>
		public NTConnection(string uncPath, CompressionParams compression, FileListSearchParams search, TransferActions actions)
			: base("", Environment.UserName, uncPath, search, actions, CancellationToken.None) {
			Compression = compression;
		}

		internal CompressionParams Compression { get; }

		internal override bool IsLocal { get { return true; } }

		internal override string RootPath { get { return Location; } }

		internal override void Connect(bool isDestination) {
			// A destination root is created with any missing parents, and an existing one is
			// accepted; a source root must already exist.
			if (isDestination) {
				Directory.CreateDirectory(Location);
			}
			else if (!Directory.Exists(Location)) {
				throw new DirectoryNotFoundException($"Folder [{Location}] does not exist.");
			}
		}

		internal override IEnumerable<Tuple<string, bool, long>> ListFolder(string folder) {
			// Yields lazily, so a missing or unreadable folder fails only when the caller
			// enumerates. Folders come before files, though ListFiles sorts them anyway.
			DirectoryInfo info = new DirectoryInfo(folder);
			foreach (DirectoryInfo dir in info.GetDirectories()) {
				yield return Tuple.Create(dir.Name, true, 0L);
			}
			foreach (FileInfo file in info.GetFiles()) {
				yield return Tuple.Create(file.Name, false, file.Length);
			}
		}

		internal override void Download(string path, Stream target) {
			using (FileStream source = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read)) {
				source.CopyTo(target, 81920);
			}
		}

		internal override void Upload(Stream source, string path) {
			// FileMode.Create truncates an existing target file.
			using (FileStream target = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None)) {
				source.CopyTo(target, 81920);
			}
		}

		internal override void DeleteItem(string path) {
			File.Delete(path);
		}

		internal override void MoveItem(string path, string newPath) {
			// File.Move refuses an existing target, so the target is deleted first to get an
			// overwrite.
			if (File.Exists(newPath)) { File.Delete(newPath); }
			File.Move(path, newPath);
		}

		internal override void CreateFolder(string path) {
			Directory.CreateDirectory(path);
		}

		internal override void Disconnect() { }

		internal override string CombinePath(string folder, string relative) {
			// Turns the "/" separated relative path into native separators, e.g. folder C:\in with
			// a/b.txt gives C:\in\a\b.txt on Windows.
			return Path.Combine(folder, relative.Replace('/', Path.DirectorySeparatorChar));
		}

		internal override string GetParent(string path) {
			return Path.GetDirectoryName(path);
		}
	}
}
