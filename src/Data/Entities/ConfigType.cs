namespace SelneNor.Data.Entities {
	/// <summary>
	/// The kind of value a configuration key holds.
	/// </summary>
	public enum ConfigType {
		PositiveInteger
	}
}
