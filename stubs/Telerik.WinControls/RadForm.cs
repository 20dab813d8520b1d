// Stand-in for Telerik UI for WinForms, which can't be had here: a themed form is a plain WinForms form here.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI {
	/// <summary>
	/// A WinForms Form with the element tree and ISupportInitialize of the other controls. IsInitializing is
	/// true between BeginInit and EndInit.
	/// </summary>
	public class RadForm : Form, ISupportInitialize {
		private ComponentThemableElementTree elementTree;
		private volatile int initCount;

		public ComponentThemableElementTree ElementTree {
			get {
				if (elementTree == null) {
					elementTree = new ComponentThemableElementTree(this, null);
					RadElement main = new RadElement();
					main.Children.Add(new FillPrimitive());
					elementTree.RootElement.Children.Add(main);
				}
				return elementTree;
			}
		}

		public RootRadElement RootElement {
			get { return ElementTree.RootElement; }
		}

		public RadElement GetChildAt(int index) {
			return RootElement.GetChildAt(index);
		}

		public string ThemeName { get; set; }

		public virtual bool IsInitializing {
			get { return initCount > 0; }
		}

		public virtual void BeginInit() {
			initCount++;
		}

		public virtual void EndInit() {
			if (initCount > 0) {
				initCount--;
			}
		}
	}
}
