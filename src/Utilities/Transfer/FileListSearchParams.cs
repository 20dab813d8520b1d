using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace SelneNor.Utilities.Transfer
{
	/// <summary>
	/// Filters a file listing. Null or empty lists and a size of 0 mean no filter.
	/// Folder exclusions match a folder name or a relative folder path; extensions are compared
	/// without the leading dot; excluded files may use the wildcards * and ?.
	/// </summary>
	public class FileListSearchParams {
		public bool RecurseFolders { get; }
		public IReadOnlyList<string> ExcludedFolders { get; }
		public IReadOnlyList<string> AllowedExtensions { get; }
		public IReadOnlyList<string> ExcludedFiles { get; }
		public int MaxFileSizeMB { get; }

		private readonly List<Regex> _ExcludedFilePatterns;

		public FileListSearchParams(bool recurseFolders, IEnumerable<string> excludedFolders, IEnumerable<string> allowedExtensions, IEnumerable<string> excludedFiles, int maxFileSizeMB) {
			RecurseFolders = recurseFolders;
			ExcludedFolders = Clean(excludedFolders).Select(x => x.Replace('\\', '/').Trim('/')).Where(x => x != "").ToList();
			AllowedExtensions = Clean(allowedExtensions).Select(x => x.TrimStart('*').TrimStart('.').ToLowerInvariant()).Where(x => x != "").ToList();
			ExcludedFiles = Clean(excludedFiles).ToList();
			MaxFileSizeMB = maxFileSizeMB < 0 ? 0 : maxFileSizeMB;
			_ExcludedFilePatterns = ExcludedFiles.Select(x => new Regex("^" + Regex.Escape(x).Replace(@"\*", ".*").Replace(@"\?", ".") + "$", RegexOptions.IgnoreCase)).ToList();
		}

		private static IEnumerable<string> Clean(IEnumerable<string> values) {
			if (values == null) { return Enumerable.Empty<string>(); }
			return values.Where(x => x != null).Select(x => x.Trim()).Where(x => x != "");
		}

		/// <summary>
		/// True when a folder, given by its path relative to the listed root ("/" separated), is skipped.
		/// </summary>
		public bool IsFolderExcluded(string relativeFolder) {
			string rel = (relativeFolder ?? "").Replace('\\', '/').Trim('/');
			string name = rel.Contains("/") ? rel.Substring(rel.LastIndexOf('/') + 1) : rel;
			foreach (string excluded in ExcludedFolders) {
				if (String.Equals(excluded, name, StringComparison.OrdinalIgnoreCase) || String.Equals(excluded, rel, StringComparison.OrdinalIgnoreCase)) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// True when a file with this name and size passes the extension, exclusion and size rules.
		/// </summary>
		public bool IsFileIncluded(string fileName, long size) {
			if (AllowedExtensions.Count > 0) {
				string ext = Path.GetExtension(fileName).TrimStart('.').ToLowerInvariant();
				if (!AllowedExtensions.Contains(ext)) { return false; }
			}
			if (_ExcludedFilePatterns.Any(x => x.IsMatch(fileName))) { return false; }
			if (MaxFileSizeMB > 0 && size > (long)MaxFileSizeMB * 1024 * 1024) { return false; }
			return true;
		}
	}
}
