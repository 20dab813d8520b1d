using System;
using System.Collections.Generic;
using System.Linq;
using SelneNor.Win.UI;

namespace SelneNor.Win {
	/// <summary>
	/// The registry of launchable screens. It sits in SelneNor.Win so that every file under
	/// SelneNor.Win.* sees it without a using.
	/// </summary>
	public static class RegisteredForms {

		private static readonly object _Lock = new object();

		private static readonly List<FormProperties> _Forms = new List<FormProperties>();

		/// <summary>
		/// A form registered again under the same owner and name replaces the earlier entry.
		/// </summary>
		public static void AddForm(FormProperties property) {
			if (property == null) throw new ArgumentNullException("property");
			lock (_Lock) {
				_Forms.RemoveAll(x => x.OwnerId == property.OwnerId && x.Name == property.Name);
				_Forms.Add(property);
			}
		}

		public static FormProperties GetFormProperty(Guid ownerId, string name) {
			lock (_Lock) {
				FormProperties p = _Forms.FirstOrDefault(x => x.OwnerId == ownerId && x.Name == name);
				if (p == null) throw new KeyNotFoundException("No form is registered under the name [" + name + "].");
				return p;
			}
		}

		public static IEnumerable<FormProperties> GetFormProperties(string category) {
			lock (_Lock) {
				return _Forms.Where(x => x.Category == category).ToArray();
			}
		}

		internal static FormProperties[] GetAll() {
			lock (_Lock) {
				return _Forms.ToArray();
			}
		}
	}
}
