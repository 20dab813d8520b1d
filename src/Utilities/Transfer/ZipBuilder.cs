/*
 * Turns a file list into named package plans and writes each package with SharpZipLib, reporting
 * progress through the source connection's events. Plan only decides names and contents and never
 * touches the disk. Build writes one ZipOwner, reading each file through a ProgressStream so that
 * pause and cancel act mid-file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using ICSharpCode.SharpZipLib.Zip;

namespace SelneNor.Utilities.Transfer
{
	/// <summary>
	/// Plans and writes the packages of a compressed run through SharpZipLib. A password gives
	/// AES-256 encrypted entries.
	/// </summary>
	internal static class ZipBuilder {
		/// <summary>
		/// Splits the files into packages of FilesPerPackage (0 = one package) and names each from
		/// the name parts plus ".zip". Names are made unique with "_2", "_3", ...
		/// </summary>
		public static ZipOwner[] Plan(string sourceFolder, List<ListedFile> files, CompressionParams options, string folder) {
			List<ZipOwner> result = new List<ZipOwner>();
			// No files means no packages, not one empty package.
			if (files.Count == 0) { return result.ToArray(); }

			// E.g. 7 files with FilesPerPackage 3 give packages of 3, 3 and 1 files; 0 or less
			// puts all 7 in one package.
			int size = options.FilesPerPackage <= 0 ? files.Count : options.FilesPerPackage;
			// One timestamp serves the whole plan, so date parts are equal across packages and
			// only the uniqueness suffix tells them apart.
			DateTime now = DateTime.Now;
			// Trailing separators are trimmed first, so a folder given as in/ still yields the
			// name in.
			string folderName = new DirectoryInfo(sourceFolder.TrimEnd('/', '\\')).Name;
			HashSet<string> names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

			for (int index = 0; index * size < files.Count; index++) {
				List<ListedFile> items = files.Skip(index * size).Take(size).ToList();
				string name = "";
				foreach (ZipNamePart part in options.NameParts) {
					switch (part.PartType) {
						case PartType.Folder:
							name += folderName;
							break;
						case PartType.FileName:
							name += Path.GetFileNameWithoutExtension(items[0].RelativePath);
							break;
						case PartType.Constant:
							name += part.Value;
							break;
						case PartType.Counter:
							name += (part.Counter ?? new CounterData(1, 0)).Format(index);
							break;
						case PartType.DateTimeStamp:
							name += String.IsNullOrEmpty(part.Value) ? now.ToString("yyyyMMddHHmmss") : now.ToString(part.Value);
							break;
					}
				}
				foreach (char c in Path.GetInvalidFileNameChars()) {
					name = name.Replace(c, '_');
				}
				// A name that is empty or only blanks falls back to package.
				if (name.Trim() == "") { name = "package"; }

				string unique = name;
				// Case-insensitive, so report, Report and report become report, Report_2 and
				// report_3.
				for (int n = 2; !names.Add(unique); n++) {
					unique = name + "_" + n;
				}

				result.Add(new ZipOwner { FileName = unique + ".zip", Path = folder, Items = items, Files = items.Select(x => x.FullPath).ToList() });
			}
			return result.ToArray();
		}

		/// <summary>
		/// Writes one package and raises ZipFileProgress per file; the last file's Completed
		/// (ZipPercentCompleted 100) is raised after the zip is closed. False when the package failed.
		/// </summary>
		public static bool Build(ZipOwner package, CompressionParams options, TransferConnectionBase source, Action waitIfPaused, CancellationToken token) {
			string zipPath = package.FullPath;
			int count = package.Items.Count;
			HashSet<string> entries = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			ListedFile current = null;
			try {
				using (FileStream output = new FileStream(zipPath, FileMode.Create, FileAccess.Write))
				using (ZipOutputStream zip = new ZipOutputStream(output)) {
					zip.SetLevel(6);
					bool encrypt = !String.IsNullOrEmpty(options.Password);
					if (encrypt) { zip.Password = options.Password; }

					for (int i = 0; i < count; i++) {
						current = package.Items[i];
						ListedFile file = current;
						// The share of files already done, e.g. the second of 4 files starts at
						// 25.
						decimal zipPercent = Math.Round(i * 100m / count, 2);
						source.RaiseZipFileProgress(Progress(file, ProgressState.Compressing, 0, zipPercent, zipPath));

						string entryName = options.KeepFolders ? file.RelativePath : Path.GetFileName(file.RelativePath);
						string unique = entryName;
						for (int n = 2; !entries.Add(unique); n++) {
							unique = Path.Combine(Path.GetDirectoryName(entryName) ?? "", Path.GetFileNameWithoutExtension(entryName) + "_" + n + Path.GetExtension(entryName)).Replace('\\', '/');
						}

						ZipEntry entry = new ZipEntry(ZipEntry.CleanName(unique));
						entry.DateTime = File.GetLastWriteTime(file.FullPath);
						entry.Size = file.Size;
						if (encrypt) { entry.AESKeySize = 256; }
						zip.PutNextEntry(entry);
						// The file's own percent comes from the ProgressStream byte count, which
						// also waits while paused and throws once the token is cancelled.
						using (FileStream input = new FileStream(file.FullPath, FileMode.Open, FileAccess.Read, FileShare.Read))
						using (ProgressStream tracked = new ProgressStream(input, done => source.RaiseZipFileProgress(Progress(file, ProgressState.Compressing, file.Size > 0 ? Math.Min(100, Math.Round(done * 100m / file.Size, 2)) : 0, zipPercent, zipPath)), waitIfPaused, token)) {
							tracked.CopyTo(zip, 81920);
						}
						zip.CloseEntry();

						// Files other than the last report Completed with the package percent
						// capped at 99, e.g. the second of 3 gives 66.67. So 100 appears only
						// after the zip is closed.
						if (i < count - 1) {
							source.RaiseZipFileProgress(Progress(file, ProgressState.Completed, 100, Math.Min(99, Math.Round((i + 1) * 100m / count, 2)), zipPath));
						}
					}
					zip.Finish();
				}
				source.RaiseZipFileProgress(Progress(package.Items[count - 1], ProgressState.Completed, 100, 100, zipPath));
				source.RaiseDetails(package.FullPath.ToLower(), package.FullPath, $"Compressed {count} files into [{zipPath}]", ActionResult.Success);
				return true;
			}
			catch (Exception ex) {
				// The partial package is deleted, ignoring errors, so no broken zip is left
				// behind.
				try { if (File.Exists(zipPath)) { File.Delete(zipPath); } } catch (Exception) { }
				// A cancelled run leaves as OperationCanceledException instead of being reported
				// as a failed package.
				if (token.IsCancellationRequested) { throw new OperationCanceledException(token); }
				source.RaiseZipFileProgress(new FileProgressInfo { CurrentFile = zipPath, FileProgressState = ProgressState.Failed, ZipFile = zipPath });
				// current names the file in progress, and is null when the output could not even
				// be opened.
				string file = current != null ? $" at [{current.FullPath}]" : "";
				source.RaiseDetails(package.FullPath.ToLower(), package.FullPath, $"Compression failed{file}: {ex.Message}", ActionResult.Failure);
				return false;
			}
		}

		private static FileProgressInfo Progress(ListedFile file, ProgressState state, decimal filePercent, decimal zipPercent, string zipPath) {
			return new FileProgressInfo { CurrentFile = file.FullPath, FileProgressState = state, CurrentFileSize = file.Size, FilePercentCompleted = filePercent, ZipPercentCompleted = zipPercent, ZipFile = zipPath };
		}
	}
}
