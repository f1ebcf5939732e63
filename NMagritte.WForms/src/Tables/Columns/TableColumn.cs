/*
 * Base for column views of an XPDataTable. Properties are gathered first; Render then asks the
 * subclass for a fresh XPTable column, copies title, editability and the small flag onto it, and
 * adds it to the table's column model. That last step runs through the control returned by
 * HandleOwner.Of for the table.
 */
using System;
using System.Drawing;

using NMagritte.Views;

using XPDataTable;

using XPTable.Models;

namespace NMagritte.WForms.Tables.Columns
{
	public abstract class TableColumn : IView
	{
		protected XPDataTable.XPDataTable table;
		protected XPTable.Models.Column column;
		private bool isSmall;

		protected abstract XPTable.Models.Column CreateColumn();

		public event NMagritte.Views.Action DetailesRequested;

		public TableColumn(XPDataTable.XPDataTable aTable)
		{
			table = aTable;
		}

		public String Title { get; set; }

		public Color BackColor
		{
			get
			{
				throw new System.NotImplementedException();
			}
			set
			{
				throw new System.NotImplementedException();
			}
		}

		public void ResetBackColor()
		{
			throw new NotImplementedException();
		}

		public bool IsRequired { get; set; }
		public bool IsReadOnly { get; set; }

		public void BeSecret()
		{
		}

		public int TitleWidth
		{
			get
			{
				// Reading or writing the width needs Render to have run first, because column is
				// only created there.
				return column.Width;
			}
			set
			{
				// After BeSmall, width changes are ignored so the fixed 20-pixel width from Render
				// stays.
				if (isSmall)
				{
					return;
				}
				column.Width = value;
			}
		}

		public void BeSmall()
		{
			isSmall = true;
		}

		public string ToolTip
		{
			get
			{
				return column.ToolTipText;
			}
			set
			{
				column.ToolTipText = value;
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

		public void Render()
		{
			column = CreateColumn();
			column.Text = Title;
			column.Editable = !IsReadOnly;
			if (isSmall)
			{
				column.Resizable = false;
				column.Width = 20;
			}

			HandleOwner.Of(table).Invoke(new Action<int>(i =>
				{
					table.ColumnModel.Columns.Add(column);
				}), 0);
				
		}
	}
}
