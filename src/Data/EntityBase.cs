namespace SelneNor.Data {
	/// <summary>
	/// Base of the stored entities: a Modified flag that reports its change to true.
	/// </summary>
	public abstract class EntityBase {

		public delegate void ModifiedHandler(EntityBase obj);

		/// <summary>
		/// Raised, with this object as argument, when Modified changes from false to true.
		/// </summary>
		public event ModifiedHandler ObjectModified;

		private bool _Modified;

		/// <summary>
		/// Transient: false after a load; callers set it when they change a value and clear it after a save.
		/// </summary>
		public bool Modified {
			get { return _Modified; }
			set {
				bool raise = value && !_Modified;
				_Modified = value;
				if (raise) {
					ModifiedHandler handler = ObjectModified;
					if (handler != null) handler(this);
				}
			}
		}
	}
}
