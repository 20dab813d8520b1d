using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using SelneNor.Common;

namespace SelneNor.Data.Repositories {
	/// <summary>
	/// One XML file in a connection's data folder. Reads and writes of the same file are
	/// serialised by one lock per full path, shared by every instance.
	/// </summary>
	internal class XmlDataFile {

		private static readonly Dictionary<string, object> _Locks = new Dictionary<string, object>(StringComparer.Ordinal);

		private readonly string _RootName;

		public XmlDataFile(ConnectionInfo connection, string fileName, string rootName) {
			if (connection == null) throw new ArgumentNullException("connection");
			Directory.CreateDirectory(connection.DataFolder);
			FilePath = Path.GetFullPath(Path.Combine(connection.DataFolder, fileName));
			_RootName = rootName;
			lock (_Locks) {
				if (!_Locks.ContainsKey(FilePath)) _Locks[FilePath] = new object();
				Lock = _Locks[FilePath];
			}
		}

		public string FilePath { get; private set; }

		/// <summary>Hold this while calling Load and Save for a read-modify-write.</summary>
		public object Lock { get; private set; }

		/// <summary>The file's root element, or a new empty one when the file does not exist yet.</summary>
		public XElement Load() {
			lock (Lock) {
				if (!File.Exists(FilePath)) return new XElement(_RootName);
				return XDocument.Load(FilePath).Root;
			}
		}

		/// <summary>Writes to a temporary file first, then replaces the data file.</summary>
		public void Save(XElement root) {
			lock (Lock) {
				string tmp = FilePath + ".tmp";
				new XDocument(new XDeclaration("1.0", "utf-8", null), root).Save(tmp);
				if (File.Exists(FilePath)) File.Delete(FilePath);
				File.Move(tmp, FilePath);
			}
		}

		public static string Str(XElement e, string name) {
			XAttribute a = e == null ? null : e.Attribute(name);
			return a == null ? "" : a.Value;
		}

		public static int Int(XElement e, string name) {
			int v;
			return int.TryParse(Str(e, name), out v) ? v : 0;
		}

		public static bool Bool(XElement e, string name) {
			bool v;
			return bool.TryParse(Str(e, name), out v) && v;
		}

		public static Guid Guid(XElement e, string name) {
			Guid v;
			return System.Guid.TryParse(Str(e, name), out v) ? v : System.Guid.Empty;
		}

		public static DateTime Date(XElement e, string name) {
			DateTime v;
			return DateTime.TryParse(Str(e, name), System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.RoundtripKind, out v) ? v : DateTime.Today;
		}

		public static T Enum<T>(XElement e, string name) where T : struct {
			T v;
			return System.Enum.TryParse<T>(Str(e, name), false, out v) ? v : default(T);
		}
	}
}
