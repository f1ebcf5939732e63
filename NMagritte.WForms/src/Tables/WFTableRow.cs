/*
 * A table row view backed by an XPTable Row that is tagged with this object, so code holding the
 * Row can reach its view. Field views become cells of that Row: text, image, number and rich text
 * all as TextCell, dates as DateCell. Render puts the Row into the table model. Clear takes it out
 * and remembers its index, so the next Render reinserts it in the same place. Delete removes the
 * Row without updating that index.
 */
using System.Drawing;
using NMagritte.Views;
using NMagritte.WForms.Tables.Cells;
using XPDataTable;
using XPTable.Editors;
using XPTable.Models;

namespace NMagritte.WForms.Tables
{
  public class WFTableRow : TableRow
  {
    private readonly XPDataTable.XPDataTable xpTable;
    private Row row;

    public WFTableRow(ITable tableView, XPDataTable.XPDataTable aTable)
      : base(tableView)
    {
      xpTable = aTable;

      row = new Row();
      // This is whatever Row.Index reports for a row not yet in a table. Render appends while the
      // index is negative and inserts otherwise.
      index = row.Index;
      row.Tag = this;
    }

    public override IView EmptyCell()
    {
      return new EmptyTableCell(row);
    }

    public override void Render()
    {
      // The base render runs first, then the Row is placed in the table model on the table's
      // thread.
      base.Render();

      Invoke(() =>
      {
        if (index < 0)
          xpTable.TableModel.Rows.Add(row);
        else
          xpTable.TableModel.Rows.Insert(index, row);
      });
    }

    /// <summary>
    /// Do not hide, or show rows
    /// </summary>
    public override bool IsVisible { set { } }

    int index;

    public override void Clear()
    {
      // The index is read before the row is removed, while it still gives the row's place in the
      // model.
      index = row.Index;
      Invoke(() => xpTable.TableModel.Rows.Remove(row));
      // Cells are cleared after the removal, so the next Render fills the same Row object again.
      row.Cells.Clear();
    }

    public override void Delete()
    {
      Invoke(() => xpTable.TableModel.Rows.Remove(row));
    }
    public override bool ShowUserMessageWithSubmit(string message)
    {
      throw new System.NotImplementedException();
    }

    public override IActivityView CreateActivityViewOn(Action action)
    {
      throw new System.NotImplementedException();
    }

    public override IActivityView CreateSilentActivityViewOn(Action action)
    {
      throw new System.NotImplementedException();
    }



    public override Color BackColor
    {
      get { return row.BackColor; }
      set { row.BackColor = value; }
    }

    public override void ResetBackColor()
    {
      // The colour is taken from the base class's table view, not from this row.
      row.BackColor = table.BackColor;
    }

    public override ITextView TextView()
    {
      return new TextCell(row);
    }

    /// <summary>
    /// Images are shown as text cells in a row.
    /// </summary>
    public override ITextView ImageView()
    {
      return new TextCell(row);
    }

    public override ITextView NumberView()
    {
      return new TextCell(row);
    }

    public override ITextView RichTextView()
    {
      return new TextCell(row);
    }

    public override IDateView DateView()
    {
      return new DateCell(row);
    }

    public override ICheckBoxView CheckBoxView()
    {
      throw new System.NotImplementedException();
    }

    public override IComboBoxView ComboBoxView()
    {
      throw new System.NotImplementedException();
    }

    public override ITable Table()
    {
      throw new System.NotImplementedException();
    }

    public override IForm CreateForm()
    {
      throw new System.NotImplementedException();
    }

    public override string RequestFile()
    {
      throw new System.NotImplementedException();
    }

    public override IViewContainer GroupPanelWithTitle(string title)
    {
      throw new System.NotImplementedException();
    }

    public override IForm CreateForm(bool forSingleItem)
    {
      throw new System.NotImplementedException();
    }

    public override IDynamicView DynamicView()
    {
      throw new System.NotImplementedException();
    }

    public override IButtonView CommandView()
    {
      throw new System.NotImplementedException();
    }

    private void Invoke(Action action)
    {
      // This follows the same marshalling pattern as the panel views, but keyed to the XPDataTable
      // rather than to a panel.
      System.Windows.Forms.Control owner = HandleOwner.Of(xpTable);
      if (!owner.InvokeRequired)
        action();
      else
        owner.Invoke(action);
    }
  }
}
