using System;

namespace SelneNor.Common {
	/// <summary>
	/// A named data connection: the folder that holds the XML data files.
	/// </summary>
	public class ConnectionInfo {

		public ConnectionInfo(string name, string dataFolder) {
			if (string.IsNullOrEmpty(dataFolder)) throw new ArgumentException("A data folder is required.", "dataFolder");
			Name = name ?? "";
			DataFolder = dataFolder;
		}

		public string Name { get; private set; }

		/// <summary>
		/// Full path of the folder that holds the data files.
		/// </summary>
		public string DataFolder { get; private set; }
	}
}
