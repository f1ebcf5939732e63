/*
 * Date column view that keeps its value and format as plain properties. When the base class
 * renders, it builds an XPTable DateTimeColumn with no drop-down button that sorts with
 * DateComparer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using NMagritte.Views;

using XPDataTable;

using XPTable.Models;
using XPTable.Renderers;

using Column = XPTable.Models.Column;

namespace NMagritte.WForms.Tables.Columns
{
	public class DateColumn : TableColumn, IDateView
	{
		public DateColumn(XPDataTable.XPDataTable aTable) : base(aTable)
		{
		}

// IDateView

		protected override Column CreateColumn()
		{
			var newColumn = new DateTimeColumn
			{
				ShowDropDownButton = false,
				Comparer = typeof (DateComparer),
				Renderer = new DateTimeCellRenderer()
			};
			// Format is read only here, so it must be set before Render; without it the column
			// keeps its default DateTimeFormat.
			if (Format != null)
			{
				newColumn.DateTimeFormat = DateTimePickerFormat.Custom;
				newColumn.CustomDateTimeFormat = Format;
			}
			return newColumn;
		}

		public event NMagritte.Views.Action ValueChanged;

		public System.DateTime Value { get; set; }

		public System.String Format { get; set; }
	}
}
