using System;
using System.Collections.Generic;
using System.Linq;

namespace SelneNor.Data.TransferAutomation.Entities {
	/// <summary>
	/// Packs the source files before the transfer (local sources only), named from the file name parts.
	/// </summary>
	public class CompressionInfo {
		private readonly List<FileNamePart> _Parts = new List<FileNamePart>();
		private readonly object _Lock = new object();

		public bool Enabled { get; set; }
		public bool KeepFolders { get; set; }
		public bool ExcludeEmptyFiles { get; set; }
		public CompressionType CompressionType { get; set; } = CompressionType.Zip;
		/// <summary>Files per package; 0 = all files in one package.</summary>
		public int FilesPerPackage { get; set; }
		public string Password { get; set; } = "";
		public bool PasswordEncrypted { get; set; }

		/// <summary>The parts in SortOrder.</summary>
		public IEnumerable<FileNamePart> GetFileNameParts() {
			lock (_Lock) {
				return _Parts.OrderBy(x => x.SortOrder).ToList();
			}
		}

		public FileNamePart GetFileNamePart(Guid id) {
			lock (_Lock) {
				return _Parts.FirstOrDefault(x => x.UniqueId == id);
			}
		}

		/// <summary>Adds the part; a part without a SortOrder goes last.</summary>
		public void AddFileNamePart(FileNamePart part) {
			if (part == null) throw new ArgumentNullException("part");
			lock (_Lock) {
				if (part.SortOrder <= 0) part.SortOrder = _Parts.Count == 0 ? 1 : _Parts.Max(x => x.SortOrder) + 1;
				_Parts.Add(part);
			}
		}

		/// <summary>True when the part was found and removed.</summary>
		public bool RemoveFileNamePart(Guid id) {
			lock (_Lock) {
				return _Parts.RemoveAll(x => x.UniqueId == id) > 0;
			}
		}

		public bool HasModifiedFileNameParts() {
			lock (_Lock) {
				return _Parts.Any(x => x.Modified);
			}
		}

		/// <summary>Clears the parts' Modified flags.</summary>
		public void ResetModifiedFlags() {
			lock (_Lock) {
				foreach (FileNamePart part in _Parts) part.Modified = false;
			}
		}

		internal CompressionInfo Copy() {
			CompressionInfo copy = new CompressionInfo {
				Enabled = Enabled,
				KeepFolders = KeepFolders,
				ExcludeEmptyFiles = ExcludeEmptyFiles,
				CompressionType = CompressionType,
				FilesPerPackage = FilesPerPackage,
				Password = Password,
				PasswordEncrypted = PasswordEncrypted
			};
			lock (_Lock) {
				foreach (FileNamePart part in _Parts) copy._Parts.Add(part.Copy());
			}
			return copy;
		}
	}
}
