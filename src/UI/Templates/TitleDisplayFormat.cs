namespace SelneNor.Win.UI.Templates {
	/// <summary>
	/// How the caption of a hosted screen's window is built from its FormProperties.
	/// Default: "Title - Application"; FormTitle: "Application - Title"; TitleOnly: "Title".
	/// </summary>
	public enum TitleDisplayFormat {
		Default,
		FormTitle,
		TitleOnly
	}
}
