/*
 * Declares the styling operations a painter applies to Krypton buttons and header groups,
 * XPDataTable grids and panels, and the colour it uses for table backgrounds.
 */
using System.Drawing;
using System.Windows.Forms;

using ComponentFactory.Krypton.Toolkit;
using XPDataTable;

namespace NMagritte.WForms
{
	public interface IPainter
	{
		void Paint(KryptonButton button);

		void PaintXPTable(XPDataTable.XPDataTable dataTable);

		void FillPanel(Control aPanel);

		void PaintHeaderGroup(KryptonHeaderGroup headerGroup);

		Color TableBackColor { get; }
	}
}
