using System.Collections.Generic;
using System.Drawing;

namespace SelneNor.Win.UI.Templates {
	/// <summary>
	/// Keeps one message per key, e.g. the validation message of each grid row.
	/// </summary>
	public class MessageContainer<TKey> {

		private readonly Dictionary<TKey, MessageData> _Messages = new Dictionary<TKey, MessageData>();

		private readonly object _Lock = new object();

		public void AddMessage(TKey key, NotificationIcon icon, Image image, string title, string text) {
			lock (_Lock) {
				_Messages[key] = new MessageData(null, icon, image, title, text);
			}
		}

		public bool ContainsKey(TKey key) {
			lock (_Lock) {
				return _Messages.ContainsKey(key);
			}
		}

		public void ClearMessages() {
			lock (_Lock) {
				_Messages.Clear();
			}
		}

		/// <summary>
		/// Returns null when no message is stored for the key.
		/// </summary>
		public MessageData GetMessage(TKey key) {
			lock (_Lock) {
				MessageData data;
				return _Messages.TryGetValue(key, out data) ? data : null;
			}
		}
	}
}
