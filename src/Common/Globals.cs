namespace SelneNor.Common {
	/// <summary>
	/// Program-wide shared objects.
	/// </summary>
	public static class Globals {
		public static ConnectionInfoManager ConnectionInfoManager { get; set; }
	}
}
