using System;

namespace SelneNor.Data.Entities {
	/// <summary>
	/// One configuration value of an application, identified by (AppId, UniqueSubId).
	/// </summary>
	public class ConfigSetting {
		public Guid AppId { get; set; }
		/// <summary>The key name.</summary>
		public string UniqueSubId { get; set; } = "";
		public string KeyValue { get; set; } = "";
		public string KeyDescription { get; set; } = "";
	}
}
