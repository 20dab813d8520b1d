using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace SelneNor.Common {
	/// <summary>
	/// File system path helpers.
	/// </summary>
	public static class FileSystem {

		[DllImport("mpr.dll", CharSet = CharSet.Unicode)]
		private static extern int WNetGetConnection(string localName, StringBuilder remoteName, ref int length);

		/// <summary>
		/// A path on a mapped network drive becomes its UNC path; any other path passes through unchanged.
		/// </summary>
		public static string GetUNCPath(this string path) {
			if (string.IsNullOrEmpty(path)) return path ?? "";
			if (Environment.OSVersion.Platform != PlatformID.Win32NT) return path;
			if (path.Length < 2 || path[1] != ':' || !char.IsLetter(path[0])) return path;
			try {
				string drive = path.Substring(0, 2);
				StringBuilder sb = new StringBuilder(512);
				int length = sb.Capacity;
				if (WNetGetConnection(drive, sb, ref length) == 0) {
					string rest = path.Substring(2).TrimStart(Path.DirectorySeparatorChar);
					return Path.Combine(sb.ToString().TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, rest);
				}
			} catch (DllNotFoundException) {
			} catch (EntryPointNotFoundException) {
			}
			return path;
		}
	}
}
