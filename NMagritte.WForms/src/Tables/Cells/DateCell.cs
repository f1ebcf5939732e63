/*
 * Date-valued table cell that keeps its DateTime in the wrapped XPTable cell's Data, so reading
 * Value unboxes it and throws until a date has been stored.
 */
using System;

using NMagritte.Views;

using XPTable.Models;

namespace NMagritte.WForms.Tables.Cells
{
	public class DateCell : TableCell, IDateView
	{
		public event NMagritte.Views.Action ValueChanged;

		public DateCell(Row aRow) : base(aRow)
		{
		}

		public DateTime Value
		{
			get
			{
				return (DateTime) cell.Data;
			}
			set
			{
				cell.Data = value;
			}
		}

		public String Format
		{
			set {}
		}
	}
}
