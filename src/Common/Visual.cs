using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace SelneNor.Common {
	/// <summary>
	/// Image helpers for toolbar, tile and window icons.
	/// </summary>
	public static class Visual {

		/// <summary>
		/// Returns a new image of the given size drawn from the source image.
		/// </summary>
		public static Image ResizeImage(this Image img, Size size) {
			if (img == null) throw new ArgumentNullException("img");
			Bitmap result = new Bitmap(Math.Max(1, size.Width), Math.Max(1, size.Height), PixelFormat.Format32bppArgb);
			using (Graphics g = Graphics.FromImage(result)) {
				g.InterpolationMode = InterpolationMode.HighQualityBicubic;
				g.SmoothingMode = SmoothingMode.HighQuality;
				g.PixelOffsetMode = PixelOffsetMode.HighQuality;
				g.Clear(Color.Transparent);
				g.DrawImage(img, new Rectangle(0, 0, result.Width, result.Height));
			}
			return result;
		}

		/// <summary>
		/// Builds an icon from the image by writing a one-entry 32-bit ICO (DIB) stream.
		/// </summary>
		public static Icon ConvertImageToIcon(Image img) {
			if (img == null) throw new ArgumentNullException("img");
			int w = Math.Min(256, img.Width);
			int h = Math.Min(256, img.Height);
			using (Bitmap bmp = new Bitmap(img, new Size(w, h)))
			using (MemoryStream ms = new MemoryStream())
			using (BinaryWriter bw = new BinaryWriter(ms)) {
				int maskStride = ((w + 31) / 32) * 4;
				int xorSize = w * h * 4;
				int andSize = maskStride * h;
				// ICONDIR
				bw.Write((short)0);
				bw.Write((short)1);
				bw.Write((short)1);
				// ICONDIRENTRY
				bw.Write((byte)(w == 256 ? 0 : w));
				bw.Write((byte)(h == 256 ? 0 : h));
				bw.Write((byte)0);
				bw.Write((byte)0);
				bw.Write((short)1);
				bw.Write((short)32);
				bw.Write(40 + xorSize + andSize);
				bw.Write(6 + 16);
				// BITMAPINFOHEADER (height doubled for the AND mask)
				bw.Write(40);
				bw.Write(w);
				bw.Write(h * 2);
				bw.Write((short)1);
				bw.Write((short)32);
				bw.Write(0);
				bw.Write(xorSize + andSize);
				bw.Write(0);
				bw.Write(0);
				bw.Write(0);
				bw.Write(0);
				// pixels bottom-up, BGRA
				for (int y = h - 1; y >= 0; y--) {
					for (int x = 0; x < w; x++) {
						Color c = bmp.GetPixel(x, y);
						bw.Write(c.B);
						bw.Write(c.G);
						bw.Write(c.R);
						bw.Write(c.A);
					}
				}
				// AND mask: transparent where alpha is 0
				for (int y = h - 1; y >= 0; y--) {
					byte[] row = new byte[maskStride];
					for (int x = 0; x < w; x++) {
						if (bmp.GetPixel(x, y).A == 0) row[x / 8] |= (byte)(0x80 >> (x % 8));
					}
					bw.Write(row);
				}
				bw.Flush();
				ms.Position = 0;
				return new Icon(ms);
			}
		}
	}
}
