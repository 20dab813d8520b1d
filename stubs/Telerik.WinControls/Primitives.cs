// Stand-in for Telerik UI for WinForms, which can't be had here: the fill primitive of a control's element tree.
using System.Drawing;

namespace Telerik.WinControls.Primitives {
	/// <summary>
	/// The background fill of an element. Setting BackColor on the fill of a control's main element colours
	/// the control; the extra gradient colours are only stored.
	/// </summary>
	public class FillPrimitive : RadElement {
		public Color BackColor2 { get; set; }

		public Color BackColor3 { get; set; }

		public Color BackColor4 { get; set; }

		public int NumberOfColors { get; set; } = 1;

		public float GradientPercentage { get; set; }

		public float GradientAngle { get; set; }

		protected override void OnPropertyChanged(string propertyName) {
			if (propertyName == "BackColor" && Parent != null && Parent.Parent is RootRadElement) {
				System.Windows.Forms.Control c = ElementTree != null ? ElementTree.Control : null;
				if (c != null && !BackColor.IsEmpty) {
					try {
						c.BackColor = BackColor;
					} catch (System.ArgumentException) {
						// A control that does not take transparent colours keeps its own.
					}
				}
			}
		}
	}
}
