using System;

namespace SelneNor.Data.TransferAutomation.Entities {
	/// <summary>
	/// One side (source or destination) of a transfer job.
	/// </summary>
	public class LocationInfo : EntityBase {
		public LocationType LocationType { get; set; } = LocationType.Win;
		public string HostName { get; set; } = "";
		public int Port { get; set; } = 21;
		public string Path { get; set; } = "";
		/// <summary>The host-key fingerprint accepted by the connection test; "" when none.</summary>
		public string Fingerprint { get; set; } = "";
		/// <summary>AcctId of the account used for a remote side; 0 or less for none.</summary>
		public int UserId { get; set; }

		/// <summary>
		/// True when both sides point at the same place: the same type, host, port (remote only) and
		/// path, ignoring case, outer spaces and a trailing separator.
		/// </summary>
		public bool CompareHostPath(LocationInfo other) {
			if (other == null || other.LocationType != LocationType) return false;
			if (LocationType != LocationType.Win) {
				if (!string.Equals((HostName ?? "").Trim(), (other.HostName ?? "").Trim(), StringComparison.OrdinalIgnoreCase)) return false;
				if (Port != other.Port) return false;
			}
			return string.Equals(NormalisePath(Path), NormalisePath(other.Path), StringComparison.OrdinalIgnoreCase);
		}

		private static string NormalisePath(string path) {
			string p = (path ?? "").Trim().Replace('\\', '/');
			return p.Length > 1 ? p.TrimEnd('/') : p;
		}

		internal LocationInfo Copy() {
			return new LocationInfo {
				LocationType = LocationType,
				HostName = HostName,
				Port = Port,
				Path = Path,
				Fingerprint = Fingerprint,
				UserId = UserId
			};
		}
	}
}
