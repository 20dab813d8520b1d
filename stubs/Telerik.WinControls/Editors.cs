// Stand-in for Telerik UI for WinForms, which can't be had here: text box, buttons, toggles, spin editor and date picker
// over the matching WinForms controls.
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI {
	/// <summary>A button element; shown as a WinForms button where its owner hosts it (text box, wizard).</summary>
	public class RadButtonElement : RadItem {
		private readonly Button button;

		public RadButtonElement() {
			button = new Button();
			button.FlatStyle = FlatStyle.System;
			button.AutoSize = true;
			button.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			button.Click += delegate { PerformClick(); };
		}

		public RadButtonElement(string text) : this() {
			Text = text;
		}

		public RadButtonElement(string text, Image image) : this(text) {
			Image = image;
		}

		/// <summary>The WinForms button that shows the element.</summary>
		internal Button Button {
			get { return button; }
		}

		protected override void OnPropertyChanged(string propertyName) {
			switch (propertyName) {
				case "Name":
					button.Name = Name;
					break;
				case "Text":
					button.Text = Text;
					break;
				case "Enabled":
					button.Enabled = Enabled;
					break;
				case "Visibility":
					button.Visible = Visibility == ElementVisibility.Visible;
					break;
				case "Image":
					button.Image = Image;
					if (Image != null) {
						button.FlatStyle = FlatStyle.Standard;
						button.TextImageRelation = TextImageRelation.ImageBeforeText;
					}
					break;
				case "Font":
					button.Font = Font;
					break;
			}
		}
	}

	/// <summary>
	/// The main element of a RadTextBox. Button elements added to its Children show as buttons at the
	/// right end of the text box.
	/// </summary>
	public class RadTextBoxElement : RadElement {
		private readonly RadTextBox owner;

		internal RadTextBoxElement(RadTextBox owner) {
			this.owner = owner;
		}

		internal protected override void OnChildAdded(RadElement child) {
			owner.AttachElement(child, true);
		}

		internal protected override void OnChildRemoved(RadElement child) {
			owner.AttachElement(child, false);
		}
	}

	/// <summary>A single-line (or multi-line) text box with placeholder text and embeddable buttons.</summary>
	public class RadTextBox : RadControl {
		private readonly TextBox textBox;
		private readonly Label nullLabel;
		private readonly FlowLayoutPanel buttonPanel;
		private string nullText = "";

		public RadTextBox() {
			SetStyle(ControlStyles.Selectable, false);
			textBox = new TextBox();
			textBox.Dock = DockStyle.Fill;
			textBox.TextChanged += delegate (object sender, EventArgs e) {
				UpdateNullText();
				OnTextChanged(e);
			};
			textBox.GotFocus += delegate { UpdateNullText(); };
			textBox.LostFocus += delegate { UpdateNullText(); };
			textBox.KeyDown += delegate (object sender, KeyEventArgs e) { OnKeyDown(e); };
			textBox.KeyPress += delegate (object sender, KeyPressEventArgs e) { OnKeyPress(e); };
			textBox.KeyUp += delegate (object sender, KeyEventArgs e) { OnKeyUp(e); };
			textBox.Click += delegate (object sender, EventArgs e) { OnClick(e); };
			textBox.DoubleClick += delegate (object sender, EventArgs e) { OnDoubleClick(e); };
			nullLabel = new Label();
			nullLabel.AutoSize = false;
			nullLabel.ForeColor = SystemColors.GrayText;
			nullLabel.BackColor = SystemColors.Window;
			nullLabel.Visible = false;
			nullLabel.Click += delegate { textBox.Focus(); };
			buttonPanel = new FlowLayoutPanel();
			buttonPanel.Dock = DockStyle.Right;
			buttonPanel.AutoSize = true;
			buttonPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			buttonPanel.WrapContents = false;
			buttonPanel.Padding = new Padding(0);
			buttonPanel.Margin = new Padding(0);
			buttonPanel.Visible = false;
			Controls.Add(textBox);
			Controls.Add(buttonPanel);
			Controls.Add(nullLabel);
			nullLabel.BringToFront();
			Height = textBox.PreferredHeight;
		}

		protected override Size DefaultSize {
			get { return new Size(100, 20); }
		}

		protected override RadElement CreateMainElement() {
			return new RadTextBoxElement(this);
		}

		public RadTextBoxElement TextBoxElement {
			get { return (RadTextBoxElement)GetChildAt(0); }
		}

		public override string Text {
			get { return textBox.Text; }
			set { textBox.Text = value; }
		}

		public string NullText {
			get { return nullText; }
			set { nullText = value ?? ""; nullLabel.Text = nullText; UpdateNullText(); }
		}

		public char PasswordChar {
			get { return textBox.PasswordChar; }
			set { textBox.PasswordChar = value; }
		}

		public bool ReadOnly {
			get { return textBox.ReadOnly; }
			set { textBox.ReadOnly = value; }
		}

		public bool Multiline {
			get { return textBox.Multiline; }
			set {
				textBox.Multiline = value;
				if (!value) {
					Height = textBox.PreferredHeight;
				}
			}
		}

		protected override void OnGotFocus(EventArgs e) {
			base.OnGotFocus(e);
			textBox.Focus();
		}

		protected override void OnFontChanged(EventArgs e) {
			base.OnFontChanged(e);
			if (!textBox.Multiline) {
				Height = textBox.PreferredHeight;
			}
		}

		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified) {
			if (textBox != null && !textBox.Multiline) {
				height = textBox.PreferredHeight;
			}
			base.SetBoundsCore(x, y, width, height, specified);
		}

		protected override void OnLayout(LayoutEventArgs e) {
			base.OnLayout(e);
			Rectangle r = textBox.Bounds;
			nullLabel.Bounds = new Rectangle(r.Left + 3, r.Top + 2, Math.Max(0, r.Width - 6), Math.Max(0, r.Height - 4));
		}

		private void UpdateNullText() {
			nullLabel.Visible = nullText.Length > 0 && textBox.Text.Length == 0 && !textBox.Focused;
		}

		/// <summary>Shows (or removes) the buttons of an element added to the text box element.</summary>
		internal void AttachElement(RadElement element, bool add) {
			RadButtonElement be = element as RadButtonElement;
			if (be != null) {
				if (add) {
					be.Button.Margin = new Padding(0);
					be.Button.Padding = new Padding(0);
					be.Button.Height = Math.Max(1, textBox.PreferredHeight);
					be.Button.AutoSize = false;
					be.Button.Width = TextRenderer.MeasureText(be.Text ?? "", Font).Width + 16 + (be.Image != null ? be.Image.Width : 0);
					buttonPanel.Controls.Add(be.Button);
				} else {
					buttonPanel.Controls.Remove(be.Button);
				}
				buttonPanel.Visible = buttonPanel.Controls.Count > 0;
			}
			foreach (RadElement child in element.Children) {
				AttachElement(child, add);
			}
		}
	}

	/// <summary>A push button.</summary>
	public class RadButton : RadControl {
		private readonly Button button;

		public RadButton() {
			SetStyle(ControlStyles.Selectable, false);
			// A native WinForms Button draws this control, so its look follows the system style,
			// not a Telerik theme.
			button = new Button();
			button.Dock = DockStyle.Fill;
			button.UseVisualStyleBackColor = true;
			button.Click += delegate (object sender, EventArgs e) { OnClick(e); };
			Controls.Add(button);
		}

		protected override Size DefaultSize {
			get { return new Size(110, 24); }
		}

		public override string Text {
			get { return button.Text; }
			set { button.Text = value; base.Text = value; }
		}

		public Image Image {
			get { return button.Image; }
			set { button.Image = value; }
		}

		public TextImageRelation TextImageRelation {
			get { return button.TextImageRelation; }
			set { button.TextImageRelation = value; }
		}

		protected override void OnGotFocus(EventArgs e) {
			base.OnGotFocus(e);
			button.Focus();
		}
	}

	/// <summary>A check box; ToggleStateChanged fires on every change, from code or user.</summary>
	public class RadCheckBox : RadControl {
		private readonly CheckBox checkBox;
		private ToggleState toggleState = ToggleState.Off;

		public event StateChangedEventHandler ToggleStateChanged;

		public RadCheckBox() {
			SetStyle(ControlStyles.Selectable, false);
			checkBox = new CheckBox();
			checkBox.Dock = DockStyle.Fill;
			checkBox.CheckStateChanged += delegate { SetState(FromCheckState(checkBox.CheckState)); };
			checkBox.Click += delegate (object sender, EventArgs e) { OnClick(e); };
			Controls.Add(checkBox);
		}

		protected override Size DefaultSize {
			get { return new Size(100, 18); }
		}

		public override string Text {
			get { return checkBox.Text; }
			set { checkBox.Text = value; base.Text = value; }
		}

		public bool Checked {
			get { return toggleState == ToggleState.On; }
			set { ToggleState = value ? ToggleState.On : ToggleState.Off; }
		}

		public bool IsChecked {
			get { return Checked; }
			set { Checked = value; }
		}

		public CheckState CheckState {
			get { return checkBox.CheckState; }
			set { ToggleState = FromCheckState(value); }
		}

		public ToggleState ToggleState {
			get { return toggleState; }
			set {
				checkBox.CheckState = value == ToggleState.On ? CheckState.Checked : value == ToggleState.Indeterminate ? CheckState.Indeterminate : CheckState.Unchecked;
				SetState(value);
			}
		}

		private static ToggleState FromCheckState(CheckState state) {
			return state == CheckState.Checked ? ToggleState.On : state == CheckState.Indeterminate ? ToggleState.Indeterminate : ToggleState.Off;
		}

		private void SetState(ToggleState state) {
			if (state == toggleState) {
				return;
			}
			toggleState = state;
			OnToggleStateChanged(new StateChangedEventArgs(state));
		}

		protected virtual void OnToggleStateChanged(StateChangedEventArgs args) {
			ToggleStateChanged?.Invoke(this, args);
		}

		protected override void OnGotFocus(EventArgs e) {
			base.OnGotFocus(e);
			checkBox.Focus();
		}
	}

	/// <summary>
	/// A radio button; the RadRadioButtons with the same parent are exclusive. Turning one on first turns
	/// the others off (each raising ToggleStateChanged with Off), then raises its own On.
	/// </summary>
	public class RadRadioButton : RadControl {
		private readonly RadioButton radio;
		private ToggleState toggleState = ToggleState.Off;

		public event StateChangedEventHandler ToggleStateChanged;

		public RadRadioButton() {
			SetStyle(ControlStyles.Selectable, false);
			radio = new RadioButton();
			radio.AutoCheck = false;
			radio.Dock = DockStyle.Fill;
			radio.Click += delegate (object sender, EventArgs e) {
				IsChecked = true;
				OnClick(e);
			};
			Controls.Add(radio);
		}

		protected override Size DefaultSize {
			get { return new Size(110, 18); }
		}

		public override string Text {
			get { return radio.Text; }
			set { radio.Text = value; base.Text = value; }
		}

		public bool IsChecked {
			get { return toggleState == ToggleState.On; }
			set { ToggleState = value ? ToggleState.On : ToggleState.Off; }
		}

		public CheckState CheckState {
			get { return toggleState == ToggleState.On ? CheckState.Checked : toggleState == ToggleState.Indeterminate ? CheckState.Indeterminate : CheckState.Unchecked; }
			set { ToggleState = value == CheckState.Checked ? ToggleState.On : value == CheckState.Indeterminate ? ToggleState.Indeterminate : ToggleState.Off; }
		}

		public ToggleState ToggleState {
			get { return toggleState; }
			set {
				if (value == toggleState) {
					return;
				}
				if (value == ToggleState.On && Parent != null) {
					foreach (Control c in Parent.Controls) {
						RadRadioButton other = c as RadRadioButton;
						if (other != null && other != this && other.toggleState == ToggleState.On) {
							other.ToggleState = ToggleState.Off;
						}
					}
				}
				toggleState = value;
				radio.Checked = value == ToggleState.On;
				OnToggleStateChanged(new StateChangedEventArgs(value));
			}
		}

		protected virtual void OnToggleStateChanged(StateChangedEventArgs args) {
			ToggleStateChanged?.Invoke(this, args);
		}

		protected override void OnGotFocus(EventArgs e) {
			base.OnGotFocus(e);
			radio.Focus();
		}
	}

	/// <summary>A numeric up-down editor; values outside Minimum/Maximum are clamped.</summary>
	public class RadSpinEditor : RadControl {
		private readonly NumericUpDown spin;

		public event EventHandler ValueChanged;

		public RadSpinEditor() {
			SetStyle(ControlStyles.Selectable, false);
			spin = new NumericUpDown();
			spin.Dock = DockStyle.Fill;
			spin.ValueChanged += delegate (object sender, EventArgs e) { OnValueChanged(e); };
			spin.TextChanged += delegate (object sender, EventArgs e) { OnTextChanged(e); };
			// Mono's NumericUpDown keeps typed text uncommitted when Tab leaves it; commit it on leave.
			spin.Leave += delegate (object sender, EventArgs e) { decimal v; if (decimal.TryParse(spin.Text, out v)) Value = v; };
			Controls.Add(spin);
			Height = spin.PreferredHeight;
		}

		protected override Size DefaultSize {
			get { return new Size(100, 20); }
		}

		public decimal Value {
			get { return spin.Value; }
			set { spin.Value = Math.Max(spin.Minimum, Math.Min(spin.Maximum, value)); }
		}

		public decimal Minimum {
			get { return spin.Minimum; }
			set { spin.Minimum = value; }
		}

		public decimal Maximum {
			get { return spin.Maximum; }
			set { spin.Maximum = value; }
		}

		public bool ReadOnly {
			get { return spin.ReadOnly; }
			set { spin.ReadOnly = value; }
		}

		public override string Text {
			get { return spin.Text; }
			set { spin.Text = value; }
		}

		protected virtual void OnValueChanged(EventArgs e) {
			ValueChanged?.Invoke(this, e);
		}

		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified) {
			if (spin != null) {
				height = spin.PreferredHeight;
			}
			base.SetBoundsCore(x, y, width, height, specified);
		}

		protected override void OnGotFocus(EventArgs e) {
			base.OnGotFocus(e);
			spin.Focus();
		}
	}

	/// <summary>A date/time picker.</summary>
	public class RadDateTimePicker : RadControl {
		private readonly DateTimePicker picker;

		public event EventHandler ValueChanged;

		public RadDateTimePicker() {
			SetStyle(ControlStyles.Selectable, false);
			picker = new DateTimePicker();
			picker.Dock = DockStyle.Fill;
			picker.ValueChanged += delegate (object sender, EventArgs e) { OnValueChanged(e); };
			Controls.Add(picker);
			Height = picker.PreferredHeight;
		}

		protected override Size DefaultSize {
			get { return new Size(164, 20); }
		}

		public DateTime Value {
			get { return picker.Value; }
			set { picker.Value = value < picker.MinDate ? picker.MinDate : value > picker.MaxDate ? picker.MaxDate : value; }
		}

		public DateTimePickerFormat Format {
			get { return picker.Format; }
			set { picker.Format = value; }
		}

		public string CustomFormat {
			get { return picker.CustomFormat; }
			set { picker.CustomFormat = value; }
		}

		public bool ShowUpDown {
			get { return picker.ShowUpDown; }
			set { picker.ShowUpDown = value; }
		}

		public override string Text {
			get { return picker.Text; }
			set { picker.Text = value; }
		}

		protected virtual void OnValueChanged(EventArgs e) {
			ValueChanged?.Invoke(this, e);
		}

		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified) {
			if (picker != null) {
				height = picker.PreferredHeight;
			}
			base.SetBoundsCore(x, y, width, height, specified);
		}

		protected override void OnGotFocus(EventArgs e) {
			base.OnGotFocus(e);
			picker.Focus();
		}
	}
}
