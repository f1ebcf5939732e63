/*
 * Text-valued table cell that passes text and data through to the wrapped XPTable cell. It shows
 * several images side by side by merging them into one bitmap.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using NMagritte.Views;

using XPTable.Models;

using Image = System.Drawing.Image;

namespace NMagritte.WForms.Tables.Cells
{
	public class TextCell : TableCell, ITextView
	{
		public event TextChangedDelegate TextChanged;

		public TextCell(Row aRow) : base(aRow)
		{
		}

		public String Text
		{
			get
			{
				return cell.Text;
			}
			set
			{
				cell.Text = value;
			}
		}

		public Object Data
		{
			get
			{
				return cell.Data;
			}
			set
			{
				cell.Data = value;
			}
		}

		public List<Image> Images
		{
			set
			{
				// An empty list clears the image instead of building a zero-size bitmap, which the
				// Bitmap constructor rejects.
				if (value.Count == 0)
				{
					cell.Image = null;
					return;
				}
				cell.Image = BuildCompositeImage(value);
			}
		}

		public String Format
		{
			set { }
		}

		public Image BuildCompositeImage(List<Image> images)
		{
			var maxHeight = 0;
			var fullWidth = 0;
			images.ForEach(each =>
				{
					maxHeight = (each.Height > maxHeight) ? each.Height : maxHeight;
					fullWidth += each.Width;
				});
			// The width is the sum of the image widths and the height is the tallest image. For
			// example, 16x16 and 24x12 give a 40x16 bitmap, with the images drawn left to right
			// from the top edge.
			var newImage = new Bitmap(fullWidth, maxHeight);
			var g = Graphics.FromImage(newImage);
			var x = 0;
			images.ForEach(each =>
				{
					g.DrawImage(each, x, 0);
					x += each.Width;
				});
			g.Dispose();
			return newImage;
		}
	}
}
