using System;

namespace SelneNor.Win.UI.Templates {
	/// <summary>
	/// A query for open hosted screens. Id and Name match FormProperties.OwnerId and Name; an empty
	/// Guid or name matches any. Results is filled by the search and is never null afterwards.
	/// </summary>
	public class FormSearchParams {

		public Guid Id { get; set; }

		public string Name { get; set; }

		/// <summary>
		/// When set, only screens whose window caption equals it match.
		/// </summary>
		public string Caption { get; set; }

		/// <summary>
		/// When true, the first match is brought to the front.
		/// </summary>
		public bool ActivateFirst { get; set; }

		public FormContainer[] Results { get; set; }

		public FormSearchParams() : this(Guid.Empty, "", "", false) {
		}

		public FormSearchParams(Guid id, string name, string caption, bool activateFirst) {
			Id = id;
			Name = name;
			Caption = caption;
			ActivateFirst = activateFirst;
			Results = new FormContainer[0];
		}
	}
}
