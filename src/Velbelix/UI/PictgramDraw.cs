/*
 * Draws lists that mix strings and Bitmap images from left to right in the default system font,
 * either on one unbroken row or wrapped inside a rectangle, and can also turn the same kind of
 * list into an HTML body. Both list-drawing methods skip drawing when the Graphics is null but
 * still move the position forward, so they can also be used just to measure. Items that are
 * neither strings nor Bitmaps are skipped.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Velbelix.UI
{
	public class PictgramDraw
	{
		/// <summary>
		/// Draws the text at pos and returns its measured size, so callers can place the next piece
		/// of text.
		/// </summary>
		public static Size drawString(Graphics g, string str, Point pos, Color color)
		{
			Size size = TextRenderer.MeasureText(str, SystemFonts.DefaultFont);
			TextRenderer.DrawText(g, str, SystemFonts.DefaultFont, pos, color);
			return size;
		}

		/// <summary>
		/// Returns the point just after the last item. Y never changes, and each "\r\n" is removed
		/// so the text stays on one row. For example, starting at (0,0), a 16-pixel-wide image
		/// followed by text 40 pixels wide returns (56,0).
		/// </summary>
		public static Point drawPictureString(Graphics g, List<object> list, Point pos, Color color)
		{
			Type type;
			string text;
			Size size;
			foreach (object item in list)
			{
				type = item.GetType();
				if (type == typeof(string))
				{
					text = (string)item;
					text = text.Replace("\r\n", "");
					if (g != null)
						TextRenderer.DrawText(g, text, SystemFonts.DefaultFont, pos, color);
					size = TextRenderer.MeasureText(text, SystemFonts.DefaultFont);
					pos.X += size.Width;
				}
				else if (type == typeof(Bitmap))
				{
					Image image = (Image)item;
					if (g != null)
						g.DrawImage(image, pos);
					pos.X += image.Width;
				}
			}
			return pos;
		}

		/// <summary>
		/// Returns the far edges reached, in the same coordinates as rect, not sizes relative to
		/// it. For example, a single 30x15 image in a rect at (10,20) gives (40,35).
		/// </summary>
		public static Size drawPictureStringFix(Graphics g, List<object> list, Rectangle rect, Color color)
		{
			int left = rect.Left;
			Point point = new Point(rect.Left, rect.Top);
			Size result = new Size(0, 0);
			foreach (object item in list)
			{
				Type type = item.GetType();
				Size itemSize = new Size(0, 0);
				if (type == typeof(string))
				{
					string text = (string)item;
					string line = text;
					int start = 0;
					int end = text.Length;
					// An empty string draws nothing.
					while (start < text.Length)
					{
						if (line.Length > 0)
						{
							itemSize = TextRenderer.MeasureText(line, SystemFonts.DefaultFont);
							// Shrinks from the end one character per pass until the rest fits.
							// After the first miss, line spans start up to end + 1, so the next
							// one starts at end + 1. At the line start one character is drawn
							// even when it is wider than the rectangle, so the text moves on.
							if (point.X + itemSize.Width <= rect.Right || (point.X == left && line.Length == 1))
							{
								if (g != null)
									TextRenderer.DrawText(g, line, SystemFonts.DefaultFont, point, color);
								point.X += itemSize.Width;
								// end only equals the full length when the whole remainder
								// fitted, so nothing is left to wrap.
								if (end == text.Length)
									break;
								point.Y += itemSize.Height;
								point.X = left;
								start = end + 1;
								end = text.Length;
								line = text.Substring(start, end - start);
							}
							else
							{
								line = text.Substring(start, end - start);
								end--;
							}
						}
						else
						{
							point.Y += itemSize.Height;
							point.X = left;
							start = end + 1;
							end = text.Length;
							line = text.Substring(start, end - start);
						}
					}
				}
				else if (type == typeof(Bitmap))
				{
					Image image = (Image)item;
					itemSize = image.Size;
					// An image that doesn't fit moves down by its own height, not the row's
					// height, and is drawn there even if it is wider than rect.
					if (point.X + image.Width <= rect.Right)
					{
						if (g != null)
							g.DrawImage(image, point);
						point.X += image.Width;
					}
					else
					{
						point.Y += image.Height;
						point.X = left;
						if (g != null)
							g.DrawImage(image, point);
						point.X += image.Width;
					}
				}
				// Widens the running extent to take in this item.
				if (result.Height < point.Y + itemSize.Height)
					result.Height = point.Y + itemSize.Height;
				if (result.Width < point.X)
					result.Width = point.X;
			}
			return result;
		}

		/// <summary>
		/// Strings are copied in as they are. Each image's Tag must hold a string, which becomes
		/// the src. A null Tag gives an empty src.
		/// </summary>
		public static string createHtmlString(List<object> list)
		{
			string html = "<body topmargin=\"0\" leftmargin=\"0\" marginheight=\"0\" marginwidth=\"0\">";
			string fontTag = "<Font Face=\"" + SystemFonts.DefaultFont.Name + "\" Font Size=\"2\">";
			foreach (object item in list)
			{
				Type type = item.GetType();
				if (type == typeof(string))
				{
					html += fontTag + (string)item + "</Font>";
				}
				else if (type == typeof(Bitmap))
				{
					html += "<img src=\"" + (string)((Image)item).Tag + "\">";
				}
			}
			html += "</body>";
			return html;
		}
	}
}
