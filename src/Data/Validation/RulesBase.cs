using System.Collections.Generic;

namespace SelneNor.Data.Validation {
	/// <summary>
	/// Holds the messages of the last check made by a rules object.
	/// </summary>
	public abstract class RulesBase {

		private readonly List<string> _Messages = new List<string>();

		/// <summary>The messages of the last check; empty when it passed.</summary>
		public string[] GetRequiredFieldMessages() {
			return _Messages.ToArray();
		}

		/// <summary>The messages of the last check joined with the separator.</summary>
		public string Messages(string separator) {
			return string.Join(separator ?? "", _Messages);
		}

		protected void ClearMessages() {
			_Messages.Clear();
		}

		protected void AddMessage(string message) {
			_Messages.Add(message);
		}

		protected bool HasMessages {
			get { return _Messages.Count > 0; }
		}
	}
}
