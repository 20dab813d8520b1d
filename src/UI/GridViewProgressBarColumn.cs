/*
 * Draws each cell of a read-only grid column as a progress bar. The column's cell template is a
 * text-box cell whose Paint fills the background (in the selection colour when selected) and draws
 * the border if asked. It then turns the value into a 0-100 percent with ToPercent and draws a
 * light frame, a green bar whose width is that share of the frame, and the rounded number centred
 * on it.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace SelneNor.Win.UI {
	/// <summary>
	/// A grid column that shows a percentage (0-100) as a bar with the number on it. Read-only.
	/// </summary>
	public class GridViewProgressBarColumn : GridViewDataColumn {
		public GridViewProgressBarColumn(string uniqueName, string fieldName) : base(uniqueName, fieldName) {
			ReadOnly = true;
			TextAlignment = ContentAlignment.MiddleCenter;
		}

		protected override DataGridViewCell CreateCellTemplate() {
			return new ProgressBarCell();
		}

		/// <summary>
		/// The cell: a frame, a bar as wide as the share of the value, and the value as "NN%".
		/// </summary>
		private class ProgressBarCell : DataGridViewTextBoxCell {
			public ProgressBarCell() {
				ValueType = typeof(object);
			}

			protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts) {
				bool selected = (cellState & DataGridViewElementStates.Selected) != 0;
				using (SolidBrush back = new SolidBrush(selected ? cellStyle.SelectionBackColor : cellStyle.BackColor)) {
					graphics.FillRectangle(back, cellBounds);
				}
				if ((paintParts & DataGridViewPaintParts.Border) != 0) {
					PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
				}

				decimal percent = ToPercent(value);
				// The frame is inset 3 px at left and top and is 8 px narrower and shorter than
				// the cell, so 5 px stay free at right and bottom; Math.Max stops negative sizes
				// in tiny cells.
				Rectangle frame = new Rectangle(cellBounds.X + 3, cellBounds.Y + 3, Math.Max(0, cellBounds.Width - 8), Math.Max(0, cellBounds.Height - 8));
				// A cell too small for a frame shows only its background and border, with no bar
				// or text.
				if (frame.Width <= 0 || frame.Height <= 0) {
					return;
				}
				graphics.FillRectangle(Brushes.WhiteSmoke, frame);
				// For a 100 px frame at 37.5 percent, 100 * 37.5 / 100 = 37.5 rounds to even,
				// giving a 38 px bar.
				int barWidth = (int)Math.Round(frame.Width * percent / 100m);
				if (barWidth > 0) {
					using (SolidBrush bar = new SolidBrush(Color.FromArgb(108, 182, 76))) {
						graphics.FillRectangle(bar, new Rectangle(frame.X, frame.Y, barWidth, frame.Height));
					}
				}
				graphics.DrawRectangle(Pens.Silver, frame);
				string text = Math.Round(percent, 0).ToString(CultureInfo.CurrentCulture) + "%";
				TextRenderer.DrawText(graphics, text, cellStyle.Font, frame, Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
			}

			/// <summary>The value clamped to 0-100; null, DBNull and text that is not a number give 0.</summary>
			private static decimal ToPercent(object value) {
				if (value == null || value is DBNull) {
					return 0m;
				}
				decimal d;
				try {
					// Text is parsed with the current culture, so "12,5" is read as twelve and a
					// half where the comma is the decimal separator.
					d = Convert.ToDecimal(value, CultureInfo.CurrentCulture);
				} catch (FormatException) {
					return 0m;
				} catch (InvalidCastException) {
					return 0m;
				} catch (OverflowException) {
					return 0m;
				}
				return Math.Max(0m, Math.Min(100m, d));
			}
		}
	}
}
