namespace SelneNor.Common {
	/// <summary>
	/// Reserved connection names.
	/// </summary>
	public enum RestrictedNames {
		SelneNor
	}
}
