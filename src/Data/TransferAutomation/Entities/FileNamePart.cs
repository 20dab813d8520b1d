using System;

namespace SelneNor.Data.TransferAutomation.Entities {
	/// <summary>
	/// One piece of a compressed package name.
	/// </summary>
	public class FileNamePart : EntityBase {
		public Guid UniqueId { get; set; }
		public PartType PartType { get; set; }
		private string _Value = "";
		/// <summary>Never null: null is stored as "".</summary>
		public string Value {
			get { return _Value; }
			set { _Value = value ?? ""; }
		}
		/// <summary>Position in the name, from 1.</summary>
		public int SortOrder { get; set; }

		internal FileNamePart Copy() {
			return new FileNamePart { UniqueId = UniqueId, PartType = PartType, Value = Value, SortOrder = SortOrder };
		}
	}
}
