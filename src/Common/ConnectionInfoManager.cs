using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;

namespace SelneNor.Common {
	/// <summary>
	/// Registry of the named connections read from the program's configuration file.
	/// </summary>
	public class ConnectionInfoManager {

		private readonly Dictionary<string, ConnectionInfo> _Connections = new Dictionary<string, ConnectionInfo>(StringComparer.OrdinalIgnoreCase);
		private readonly object _Lock = new object();

		public ConnectionInfoManager() {
		}

		/// <summary>
		/// Reads the connection string of that name from the exe's config file and registers it.
		/// The value is a folder: environment variables are expanded and a relative path is taken
		/// from the exe's folder. createFolder creates the folder when it is missing (otherwise a
		/// missing folder throws); replaceExisting allows registering a name again.
		/// </summary>
		public void AddConnection(string name, bool createFolder, bool replaceExisting) {
			if (string.IsNullOrEmpty(name)) throw new ArgumentException("A connection name is required.", "name");
			string exePath = typeof(ConnectionInfoManager).Assembly.Location;
			Configuration config = ConfigurationManager.OpenExeConfiguration(exePath);
			ConnectionStringSettings setting = config.ConnectionStrings.ConnectionStrings[name];
			if (setting == null || string.IsNullOrWhiteSpace(setting.ConnectionString)) {
				throw new ConfigurationErrorsException("No connection named '" + name + "' is defined in " + config.FilePath + ".");
			}
			string folder = Environment.ExpandEnvironmentVariables(setting.ConnectionString.Trim());
			if (!Path.IsPathRooted(folder)) {
				folder = Path.Combine(Path.GetDirectoryName(exePath), folder);
			}
			folder = Path.GetFullPath(folder);
			if (!Directory.Exists(folder)) {
				if (!createFolder) throw new DirectoryNotFoundException("The data folder '" + folder + "' of connection '" + name + "' does not exist.");
				Directory.CreateDirectory(folder);
			}
			lock (_Lock) {
				if (_Connections.ContainsKey(name) && !replaceExisting) {
					throw new InvalidOperationException("A connection named '" + name + "' is already registered.");
				}
				_Connections[name] = new ConnectionInfo(name, folder);
			}
		}

		/// <summary>
		/// The registered connection of that name; throws when it was never added.
		/// </summary>
		public ConnectionInfo GetConnectionInfo(string name) {
			lock (_Lock) {
				ConnectionInfo info;
				if (name != null && _Connections.TryGetValue(name, out info)) return info;
			}
			throw new KeyNotFoundException("No connection named '" + name + "' has been registered.");
		}
	}
}
