/*
 * Text column view that builds a plain XPTable TextColumn at render time and copies the format
 * string only when it was set; text and data stay as properties.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using NMagritte.Views;

using XPDataTable;

using XPTable.Models;

namespace NMagritte.WForms.Tables.Columns
{
	public class TextColumn : TableColumn, ITextView
	{
		public TextColumn(XPDataTable.XPDataTable aTable) : base(aTable)
		{
		}

// ITextView

		protected override Column CreateColumn()
		{
			var newColumn = new XPTable.Models.TextColumn();
			// Set Format before Render; it is read only when the column is created.
			if (Format != null)
			{
				newColumn.Format = Format; 
			}
			return newColumn;
		}

		public event TextChangedDelegate TextChanged;

		public String Text { get; set; }

		public System.Object Data { get; set; }

		public List<Image> Images
		{
			set
			{
				throw new NotImplementedException();
			}
		}

		public String Format { get; set; }
	}
}
