/*
 * Turns the view requests a table header gets for each field into columns of one XPDataTable,
 * rather than into input controls. Text and rich-text fields both become TextColumn; image, number
 * and date fields get their own column types. Adding built items, resetting the colour, unhooking
 * and deleting do nothing here.
 */
using System.Drawing;
using MultilingualSupport;
using NMagritte.Views;
using NMagritte.WForms.Tables.Columns;
using XPDataTable;

namespace NMagritte.WForms.Tables
{
  public class TableHeader : ViewContainer
  {
    private XPDataTable.XPDataTable table;
    public TableHeader(XPDataTable.XPDataTable aTable)
    {
      table = aTable;
    }

    /// <summary>
    /// Always true, so the header is treated as inline with its table.
    /// </summary>
    public override bool NeedsInlining()
    {
      return true;
    }

    public override bool IsVisible
    {
      set
      {
        // Only false has an effect: the header style is set to None. True does not bring a hidden
        // header back.
        if (!value)
          table.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
      }
    }

    /// <summary>
    /// No-op: each column is added to the table by its own constructor call, not through this
    /// method.
    /// </summary>
    public override void AddBuiltItem(NMagritte.Observables.IModel aspect)
    {
    }

    public override void ResetBackColor()
    {
    }

    public override Color BackColor { get; set; }

    /// <summary>
    /// Each call makes a new column bound to the table given at construction.
    /// </summary>
    public override ITextView TextView()
    {
      return new TextColumn(table);
    }

    public override ITextView ImageView()
    {
      return new ImageColumn(table);
    }

    public override ITextView NumberView()
    {
      return new NumberColumn(table);
    }

    /// <summary>
    /// Rich text shares the plain TextColumn, so it shows as ordinary text in the table.
    /// </summary>
    public override ITextView RichTextView()
    {
      return new TextColumn(table);
    }

    public override IDateView DateView()
    {
      return new DateColumn(table);
    }

    public override ICheckBoxView CheckBoxView()
    {
      throw new System.NotImplementedException();
    }

    public override IComboBoxView ComboBoxView()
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


    public override void UnhookModel()
    {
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

    public override ITable Table()
    {
      throw new System.NotImplementedException();
    }

    public override void Delete()
    {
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
  }
}
