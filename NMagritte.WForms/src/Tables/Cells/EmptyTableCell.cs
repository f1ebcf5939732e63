/*
 * Table cell that adds itself to its row and then switches off editing on it.
 */
using XPTable.Models;

namespace NMagritte.WForms.Tables.Cells
{
	public class EmptyTableCell : TableCell
	{
		public EmptyTableCell(Row aRow) : base(aRow)
		{
		}

		public override void Render()
		{
			base.Render();
			cell.Editable = false;
		}
	}
}
