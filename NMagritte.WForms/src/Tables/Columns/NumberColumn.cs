/*
 * Number column view that creates a right-aligned XPTable NumberColumn at render time and passes
 * the format string through only when one was set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using NMagritte.Views;

using XPDataTable;

using XPTable.Models;

namespace NMagritte.WForms.Tables.Columns
{
	public class NumberColumn : TableColumn, ITextView
	{
		public NumberColumn(XPDataTable.XPDataTable aTable)
			: base(aTable)
		{
		}

// ITextView

		protected override Column CreateColumn()
		{
			var newColumn = new XPTable.Models.NumberColumn { Alignment = ColumnAlignment.Right };
			// Format must be assigned before Render, because it is copied only when the column is
			// created.
			if (Format != null)
			{
				newColumn.Format = Format;
			}
			return newColumn;
		}

		public event TextChangedDelegate TextChanged;

		public String Text { get; set; }

		public Object Data { get; set; }

		public List<Image> Images
		{
			set { }
		}

		public String Format { get; set; }
	}
}
