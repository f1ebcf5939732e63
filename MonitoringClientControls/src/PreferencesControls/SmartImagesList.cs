using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Normeno.PriroNia.MonitoringClientControls.PreferencesControls
{
	/// <summary>
	/// Shows images as the terminal screen lays out its menu tiles: ColumnsCount tiles per row and
	/// at most RowsCount rows, each tile SourceItemSize on a SourceViewportSize screen, scaled to
	/// CurrentViewportSize. Each tile carries its position as an int Tag and ItemsContextMenu as
	/// its menu, so menu handlers can tell which image was clicked.
	/// </summary>
	public class SmartImagesList : UserControl
	{
		private readonly List<Image> images = new List<Image>();
		private readonly List<PictureBox> items = new List<PictureBox>();

		public SmartImagesList()
		{
			ColumnsCount = 1;
			RowsCount = 1;
			SourceViewportSize = new Size(1280, 1024);
			CurrentViewportSize = new Size(1280, 1024);
			SourceItemSize = new Size(300, 212);
			ItemMargin = new Padding(3);
		}

		public int ColumnsCount { get; set; }

		public int RowsCount { get; set; }

		/// <summary>
		/// The terminal screen size that SourceItemSize is given for.
		/// </summary>
		public Size SourceViewportSize { get; set; }

		/// <summary>
		/// The size the terminal screen is shown at here.
		/// </summary>
		public Size CurrentViewportSize { get; set; }

		/// <summary>
		/// A tile's size on the terminal screen.
		/// </summary>
		public Size SourceItemSize { get; set; }

		public Padding ItemMargin { get; set; }

		public ContextMenuStrip ItemsContextMenu { get; set; }

		public void AddImage(Image image)
		{
			images.Add(image);
		}

		public void Clear()
		{
			images.Clear();
			items.ForEach(each => Controls.Remove(each));
			items.ForEach(each => each.Dispose());
			items.Clear();
		}

		/// <summary>
		/// Places the added images as tiles; images past ColumnsCount * RowsCount do not fit on the
		/// screen and are not shown.
		/// </summary>
		public void UpdateImagesLayout()
		{
			items.ForEach(each => Controls.Remove(each));
			items.ForEach(each => each.Dispose());
			items.Clear();

			int columns = Math.Max(1, ColumnsCount);
			int rows = Math.Max(1, RowsCount);
			Size itemSize = ScaledItemSize();

			for (int i = 0; i < images.Count && i < columns * rows; i++)
			{
				var item = new PictureBox
					{
						Image = images[i],
						SizeMode = PictureBoxSizeMode.Zoom,
						Size = itemSize,
						Location = new Point(
							ItemMargin.Left + (i % columns) * (itemSize.Width + ItemMargin.Horizontal),
							ItemMargin.Top + (i / columns) * (itemSize.Height + ItemMargin.Vertical)),
						Tag = i,
						ContextMenuStrip = ItemsContextMenu,
						BackColor = Color.Transparent
					};
				items.Add(item);
				Controls.Add(item);
			}
		}

		private Size ScaledItemSize()
		{
			if (SourceViewportSize.Width == 0 || SourceViewportSize.Height == 0)
				return SourceItemSize;
			return new Size(
				Math.Max(1, SourceItemSize.Width * CurrentViewportSize.Width / SourceViewportSize.Width),
				Math.Max(1, SourceItemSize.Height * CurrentViewportSize.Height / SourceViewportSize.Height));
		}
	}
}
