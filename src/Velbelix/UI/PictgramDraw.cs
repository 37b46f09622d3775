using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Velbelix.UI
{
	public class PictgramDraw
	{
		public static Size drawString(Graphics g, string str, Point pos, Color color)
		{
			Size size = TextRenderer.MeasureText(str, SystemFonts.DefaultFont);
			TextRenderer.DrawText(g, str, SystemFonts.DefaultFont, pos, color);
			return size;
		}

		public static Point drawPictureString(Graphics g, List<object> list, Point pos, Color color)
		{
			Type type;
			string text;
			Size size;
			foreach (object current in list)
			{
				// Exact type matching means only plain strings and Bitmaps are handled. Subclasses
				// and other items are skipped.
				type = current.GetType();
				if (type == typeof(string))
				{
					text = (string)current;
					// Line breaks are removed because this draws everything on one line.
					text = text.Replace("\r\n", "");
					// A null Graphics only measures, so callers can learn the end position without
					// drawing.
					if (g != null)
						TextRenderer.DrawText(g, text, SystemFonts.DefaultFont, pos, color);
					size = TextRenderer.MeasureText(text, SystemFonts.DefaultFont);
					pos.X += size.Width;
				}
				else if (type == typeof(Bitmap))
				{
					Image image = (Image)current;
					if (g != null)
						g.DrawImage(image, pos);
					pos.X += image.Width;
				}
			}
			return pos;
		}

		public static Size drawPictureStringFix(Graphics g, List<object> list, Rectangle rect, Color color)
		{
			int num = rect.Left;
			Point point = new Point(rect.Left, rect.Top);
			Size result = new Size(0, 0);
			foreach (object current in list)
			{
				Type type = current.GetType();
				Size result2 = new Size(0, 0);
				if (type == typeof(string))
				{
					string text = (string)current;
					string text2 = text;
					int num2 = 0;
					int num3 = text.Length;
					// An empty string draws nothing.
					while (num2 < text.Length)
					{
						if (text2.Length > 0)
						{
							result2 = TextRenderer.MeasureText(text2, SystemFonts.DefaultFont);
							// Shrinks from the end one character per pass until the rest fits.
							// After the first miss, text2 spans num2 up to num3 + 1, so the next
							// line starts at num3 + 1. At the line start one character is drawn
							// even when it is wider than the rectangle, so the text moves on.
							if (point.X + result2.Width <= rect.Right || (point.X == num && text2.Length == 1))
							{
								if (g != null)
									TextRenderer.DrawText(g, text2, SystemFonts.DefaultFont, point, color);
								point.X += result2.Width;
								// num3 only equals the full length when the whole remainder
								// fitted, so nothing is left to wrap.
								if (num3 == text.Length)
									break;
								point.Y += result2.Height;
								point.X = num;
								num2 = num3 + 1;
								num3 = text.Length;
								text2 = text.Substring(num2, num3 - num2);
							}
							else
							{
								text2 = text.Substring(num2, num3 - num2);
								num3--;
							}
						}
						else
						{
							point.Y += result2.Height;
							point.X = num;
							num2 = num3 + 1;
							num3 = text.Length;
							text2 = text.Substring(num2, num3 - num2);
						}
					}
				}
				else if (type == typeof(Bitmap))
				{
					Image image = (Image)current;
					result2 = image.Size;
					if (point.X + image.Width <= rect.Right)
					{
						if (g != null)
							g.DrawImage(image, point);
						point.X += image.Width;
					}
					else
					{
						// An image that does not fit moves down by its own height, not by the text
						// line height.
						point.Y += image.Height;
						point.X = num;
						if (g != null)
							g.DrawImage(image, point);
						point.X += image.Width;
					}
				}
				// result holds absolute coordinates: Height is the bottom of the lowest item and
				// Width the furthest X reached. For example, rect.Top 10 and one 13-pixel line
				// give Height 23.
				if (result.Height < point.Y + result2.Height)
					result.Height = point.Y + result2.Height;
				if (result.Width < point.X)
					result.Width = point.X;
			}
			return result;
		}

		public static string createHtmlString(List<object> list)
		{
			string text = "<body topmargin=\"0\" leftmargin=\"0\" marginheight=\"0\" marginwidth=\"0\">";
			Font defaultFont = SystemFonts.DefaultFont;
			string text2 = "<Font Face=\"" + defaultFont.Name + "\" Font Size=\"2\">";
			foreach (object current in list)
			{
				Type type = current.GetType();
				if (type == typeof(string))
				{
					string text3 = (string)current;
					string text4 = string.Concat(new string[]
					{
						text2,
						text3,
						"</Font>"
					});
					text += text4;
				}
				else if (type == typeof(Bitmap))
				{
					Image image = (Image)current;
					// Tag must hold the image's source path as a string.
					string text5 = (string)image.Tag;
					text = text + "<img src=\"" + text5 + "\">";
				}
			}
			text += "</body>";
			return text;
		}
	}
}
