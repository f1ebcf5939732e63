/*
 * Base for views that live as one XPTable cell in a given row. The cell is created in the
 * constructor, colour, tooltip and read-only state are mapped straight onto it, and it joins the
 * row's cells only when Render runs.
 */
using System;
using System.Drawing;

using NMagritte.Views;

using XPDataTable;

using XPTable.Models;

namespace NMagritte.WForms.Tables.Cells
{
	public abstract class TableCell : IView
	{
		private readonly Row row;
		protected Cell cell;

		public TableCell(Row aRow)
		{
			row = aRow;
			cell = new Cell();
		}
		
		public event NMagritte.Views.Action DetailesRequested;

		public string Title { get; set; }
		
		public Color BackColor
		{
			get { return cell.BackColor; }
			set { cell.BackColor = value; }
		}

		public void ResetBackColor()
		{
			// Restores the owning row's colour rather than a fixed default, so the cell blends
			// back into its row.
			cell.BackColor = row.BackColor;
		}

		public bool IsRequired { get; set; }
		
		public bool IsReadOnly
		{
			get { return !cell.Editable; }
			set { cell.Editable = !value; }
		}
	
		public void BeSecret()
		{
		}

		public int TitleWidth
		{
			get
			{
				return 0;
			}
			set
			{
			}
		}

		public void BeSmall()
		{
		}

		public string ToolTip
		{
			get
			{
				return cell.ToolTipText;
			}
			set
			{
				cell.ToolTipText = value;
			}
		}

		public bool ShowDetailesButton
		{
			set
			{
			}
		}

		public void ShowTip(String tip)
		{
		}

		public virtual void Render()
		{
			row.Cells.Add(cell);
		}
	}
}
