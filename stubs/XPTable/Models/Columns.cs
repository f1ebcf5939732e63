// Stand-in for XPTable (written from its callers in this repository): the column types.

using System;
using System.Windows.Forms;
using XPTable.Editors;
using XPTable.Events;
using XPTable.Renderers;

namespace XPTable.Models
{
    /// <summary>
    /// A column: caption, width and flags. The subclass decides what a cell shows, how cells
    /// compare when sorting and which editor edits them. Comparer, when set, is a type with a
    /// parameterless constructor implementing System.Collections.IComparer over Cells, and is
    /// used for sorting instead.
    /// </summary>
    public abstract class Column
    {
        private string text;
        private bool visible = true;
        private int width = 75;

        protected Column()
        {
            Editable = true;
            Sortable = true;
            Selectable = true;
            Resizable = true;
            Alignment = ColumnAlignment.Left;
        }

        /// <summary>The caption; a change raises the table's ColumnPropertyChanged.</summary>
        public string Text
        {
            get { return text; }
            set
            {
                if (text == value)
                    return;
                text = value;
                var table = Table;
                if (table != null)
                    table.OnColumnPropertyChanged(new ColumnEventArgs(this, ColumnEventType.Text));
            }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Changed(); }
        }

        public int Width
        {
            get { return width; }
            set { width = Math.Max(0, value); Changed(); }
        }

        public bool Editable { get; set; }
        public bool Sortable { get; set; }
        public bool Selectable { get; set; }
        public bool Resizable { get; set; }
        public ColumnAlignment Alignment { get; set; }
        public string Format { get; set; }
        public string ToolTipText { get; set; }
        public Type Comparer { get; set; }

        internal ColumnModel ColumnModel { get; set; }

        internal Table Table
        {
            get { return ColumnModel == null ? null : ColumnModel.Table; }
        }

        /// <summary>The text drawn for a cell: its Text, else its Data in the column's Format.</summary>
        internal virtual string DisplayText(Cell cell)
        {
            return cell.Text ?? FormatData(cell.Data);
        }

        internal string FormatData(object data)
        {
            if (data == null)
                return "";
            var formattable = data as IFormattable;
            if (formattable != null && !string.IsNullOrEmpty(Format))
                return formattable.ToString(Format, null);
            return data.ToString();
        }

        /// <summary>Order of two cells of this column when sorting ascending.</summary>
        internal virtual int Compare(Cell a, Cell b)
        {
            return string.Compare(DisplayText(a), DisplayText(b), StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>A new in-place editor for this column's cells, or null when they are not typed into.</summary>
        internal virtual IInPlaceEditor CreateEditor()
        {
            return null;
        }

        private void Changed()
        {
            var table = Table;
            if (table != null)
                table.Redraw();
        }

        /// <summary>Compares two values, nulls first; numbers of different types compare by value.</summary>
        internal static int CompareValues(object a, object b)
        {
            if (a == null || b == null)
                return (a == null ? 0 : 1) - (b == null ? 0 : 1);
            if (a is IConvertible && b is IConvertible && !(a is string) && !(b is string)
                && !(a is DateTime) && !(b is DateTime) && !(a is bool) && !(b is bool))
            {
                try
                {
                    return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b));
                }
                catch (Exception)
                {
                    // Not numbers after all (e.g. char); compare as below.
                }
            }
            var comparable = a as IComparable;
            if (comparable != null && a.GetType() == b.GetType())
                return comparable.CompareTo(b);
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCultureIgnoreCase);
        }
    }

    public class TextColumn : Column
    {
        internal override IInPlaceEditor CreateEditor()
        {
            return new TextCellEditor();
        }
    }

    /// <summary>Shows and sorts by Data (in Format); edits it as a number up to Maximum.</summary>
    public class NumberColumn : Column
    {
        public NumberColumn()
        {
            Maximum = decimal.MaxValue;
        }

        public decimal Maximum { get; set; }

        internal override string DisplayText(Cell cell)
        {
            return cell.Data != null ? FormatData(cell.Data) : (cell.Text ?? "");
        }

        internal override int Compare(Cell a, Cell b)
        {
            return CompareValues(a.Data, b.Data);
        }

        internal override IInPlaceEditor CreateEditor()
        {
            return new NumberCellEditor();
        }
    }

    /// <summary>Shows the cell's Image, followed by its text when DrawText is set.</summary>
    public class ImageColumn : Column
    {
        public ImageColumn()
        {
            DrawText = true;
        }

        public bool DrawText { get; set; }
    }

    /// <summary>Shows Cell.Checked as a check box; a click on an enabled cell toggles it.</summary>
    public class CheckBoxColumn : Column
    {
        internal override int Compare(Cell a, Cell b)
        {
            return a.Checked.CompareTo(b.Checked);
        }
    }

    /// <summary>Shows Cell.Text; editing chooses it from a drop-down list.</summary>
    public class ComboBoxColumn : Column
    {
        internal override IInPlaceEditor CreateEditor()
        {
            return new ComboBoxCellEditor();
        }
    }

    /// <summary>Shows each cell as a button with its text; a click on it raises CellClick.</summary>
    public class ButtonColumn : Column
    {
    }

    /// <summary>Shows and sorts by Data as a DateTime, in DateTimeFormat (or CustomDateTimeFormat).</summary>
    public class DateTimeColumn : Column
    {
        public DateTimeColumn()
        {
            DateTimeFormat = DateTimePickerFormat.Long;
        }

        public bool ShowDropDownButton { get; set; }
        public DateTimePickerFormat DateTimeFormat { get; set; }
        public string CustomDateTimeFormat { get; set; }
        public DateTimeCellRenderer Renderer { get; set; }

        internal override string DisplayText(Cell cell)
        {
            if (!(cell.Data is DateTime))
                return cell.Text ?? "";
            var value = (DateTime)cell.Data;
            switch (DateTimeFormat)
            {
                case DateTimePickerFormat.Custom:
                    // The callers' formats write the date as "RRR" ("RRR HH:mm"): it prints as dd.MM.yy, as their other columns.
                    return value.ToString(CustomDateTimeFormat.Replace("RRR", "dd.MM.yy"));
                case DateTimePickerFormat.Short:
                    return value.ToShortDateString();
                case DateTimePickerFormat.Time:
                    return value.ToLongTimeString();
                default:
                    return value.ToLongDateString();
            }
        }

        internal override int Compare(Cell a, Cell b)
        {
            return CompareValues(a.Data, b.Data);
        }
    }
}
