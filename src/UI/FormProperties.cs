using System;
using System.Drawing;
using SelneNor.Win.UI.Templates;

namespace SelneNor.Win.UI {
	/// <summary>
	/// Describes a launchable screen: who owns it, how it is listed and how its window caption
	/// is built.
	/// </summary>
	public class FormProperties {

		public Guid OwnerId { get; private set; }

		public string Name { get; private set; }

		public string Title { get; private set; }

		public string Description { get; private set; }

		public Image Image { get; private set; }

		public string Category { get; private set; }

		/// <summary>
		/// When false, launching a screen that is already open activates the open one.
		/// </summary>
		public bool AllowMultipleInstances { get; private set; }

		/// <summary>
		/// Only listed screens get a tile in the panorama and an entry in the menu.
		/// </summary>
		public bool ShowInListing { get; private set; }

		/// <summary>
		/// The screen is left out of the groups the container builds; the application lists it
		/// itself (for example in its own panorama group).
		/// </summary>
		public bool CustomListing { get; private set; }

		public TitleDisplayFormat TitleDisplayFormat { get; set; }

		public FormProperties(Guid ownerId, string name, string title, string description, Image image, string category, bool allowMultipleInstances, bool showInListing, bool customListing = false) {
			OwnerId = ownerId;
			Name = name;
			Title = title;
			Description = description;
			Image = image;
			Category = category;
			AllowMultipleInstances = allowMultipleInstances;
			ShowInListing = showInListing;
			CustomListing = customListing;
			TitleDisplayFormat = TitleDisplayFormat.Default;
		}
	}
}
