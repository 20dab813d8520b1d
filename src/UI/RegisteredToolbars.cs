using System.Collections.Generic;
using System.Linq;
using Telerik.WinControls.UI;

namespace SelneNor.Win.UI {
	/// <summary>
	/// The command bar of the main window: rows by name and strips by key. The main window
	/// registers row "MainRow" with strips "MainStrip" and "EditStrip" before the application adds
	/// its own strips and items.
	/// </summary>
	public static class RegisteredToolbars {

		private static readonly object _Lock = new object();

		private static readonly Dictionary<string, CommandBarRowElement> _Rows = new Dictionary<string, CommandBarRowElement>();

		private static readonly List<KeyValuePair<string, CommandBarStripElement>> _Strips = new List<KeyValuePair<string, CommandBarStripElement>>();

		internal static void Reset() {
			lock (_Lock) {
				_Rows.Clear();
				_Strips.Clear();
			}
		}

		internal static void AddRow(string rowName, CommandBarRowElement row) {
			lock (_Lock) {
				_Rows[rowName] = row;
			}
		}

		/// <summary>
		/// Adds a strip named elementName to a registered row, under the given key.
		/// </summary>
		public static void AddStripElement(string rowName, string elementName, string key) {
			CommandBarRowElement row;
			lock (_Lock) {
				if (!_Rows.TryGetValue(rowName, out row)) throw new KeyNotFoundException("No command bar row is registered under [" + rowName + "].");
				if (_Strips.Any(x => x.Key == key)) throw new System.ArgumentException("A strip is already registered under [" + key + "].");
			}
			CommandBarStripElement strip = new CommandBarStripElement();
			strip.Name = elementName;
			row.Strips.Add(strip);
			lock (_Lock) {
				_Strips.Add(new KeyValuePair<string, CommandBarStripElement>(key, strip));
			}
		}

		public static void AddCommandItem(string stripKey, RadCommandBarBaseItem item) {
			GetStripElement(stripKey).Items.Add(item);
		}

		public static CommandBarStripElement GetStripElement(string key) {
			lock (_Lock) {
				foreach (KeyValuePair<string, CommandBarStripElement> strip in _Strips) {
					if (strip.Key == key) return strip.Value;
				}
			}
			throw new KeyNotFoundException("No command bar strip is registered under [" + key + "].");
		}

		internal static KeyValuePair<string, CommandBarStripElement>[] GetStrips() {
			lock (_Lock) {
				return _Strips.ToArray();
			}
		}
	}
}
