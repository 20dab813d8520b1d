namespace SelneNor.Win.UI.Templates {
	/// <summary>A child control asks for new status or count text.</summary>
	public delegate void TextChangingHandler(object sender, string text);

	/// <summary>A child control asks to show a notification.</summary>
	public delegate void MessageChangingHandler(MessageData data);

	/// <summary>A child control asks to close its notification.</summary>
	public delegate void MessageClosingHandler(object sender);
}
