namespace SelneNor.Win.UI.Templates {
	/// <summary>
	/// A stored state of a command bar strip (Button is null) or of one of its buttons, kept per
	/// toolbar key by each hosted screen and applied by the container while the screen is active.
	/// </summary>
	internal class ToolbarState {

		public string Strip;

		public string Button;

		/// <summary>Empty text keeps the button's own text.</summary>
		public string Text;

		public bool Enabled;

		public bool Visible;
	}
}
