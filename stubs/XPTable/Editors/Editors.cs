// Stand-in for XPTable (written from its callers in this repository): the in-place cell editors.

using System;
using System.Globalization;
using System.Windows.Forms;
using XPTable.Models;

namespace XPTable.Editors
{
    /// <summary>An in-place editor, as handed to BeginEditing and EditingStopped handlers.</summary>
    public interface ICellEditor
    {
    }

    /// <summary>What the table needs from an editor: its control, and moving a value in and out.</summary>
    internal interface IInPlaceEditor : ICellEditor
    {
        Control Control { get; }

        /// <summary>Takes the cell's value into the editor; runs after BeginEditing.</summary>
        void Load(Cell cell);

        /// <summary>Writes the editor's value into the cell; runs after EditingStopped unless cancelled.</summary>
        void Commit(Cell cell, Column column);
    }

    /// <summary>Edits Cell.Text in a TextBox.</summary>
    public class TextCellEditor : IInPlaceEditor
    {
        public TextCellEditor()
        {
            TextBox = new TextBox { BorderStyle = BorderStyle.FixedSingle };
        }

        public TextBox TextBox { get; private set; }

        Control IInPlaceEditor.Control { get { return TextBox; } }

        void IInPlaceEditor.Load(Cell cell)
        {
            TextBox.Text = cell.Text ?? "";
            TextBox.SelectAll();
        }

        void IInPlaceEditor.Commit(Cell cell, Column column)
        {
            cell.Text = TextBox.Text;
        }
    }

    /// <summary>
    /// Edits Cell.Data as a number typed into a TextBox. Text that is no number leaves the cell
    /// as it was; a number above the column's Maximum is cut down to it. The value keeps the
    /// numeric type the cell held (an int stays an int).
    /// </summary>
    public class NumberCellEditor : IInPlaceEditor
    {
        public NumberCellEditor()
        {
            TextBox = new TextBox { BorderStyle = BorderStyle.FixedSingle, TextAlign = HorizontalAlignment.Right };
        }

        public TextBox TextBox { get; private set; }

        Control IInPlaceEditor.Control { get { return TextBox; } }

        void IInPlaceEditor.Load(Cell cell)
        {
            TextBox.Text = cell.Data != null ? Convert.ToString(cell.Data) : (cell.Text ?? "");
            TextBox.SelectAll();
        }

        void IInPlaceEditor.Commit(Cell cell, Column column)
        {
            decimal value;
            if (!decimal.TryParse(TextBox.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out value))
                return;
            var numberColumn = column as NumberColumn;
            if (numberColumn != null && value > numberColumn.Maximum)
                value = numberColumn.Maximum;
            if (cell.Data is IConvertible && !(cell.Data is string))
                cell.Data = Convert.ChangeType(value, cell.Data.GetType());
            else
                cell.Data = value;
        }
    }

    /// <summary>
    /// Chooses Cell.Text from a drop-down list; BeginEditing handlers fill Items, and the item
    /// whose text matches the cell is preselected.
    /// </summary>
    public class ComboBoxCellEditor : IInPlaceEditor
    {
        private readonly ComboBox comboBox;

        public ComboBoxCellEditor()
        {
            comboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        }

        public ComboBox.ObjectCollection Items
        {
            get { return comboBox.Items; }
        }

        public object SelectedItem
        {
            get { return comboBox.SelectedItem; }
        }

        Control IInPlaceEditor.Control { get { return comboBox; } }

        void IInPlaceEditor.Load(Cell cell)
        {
            comboBox.SelectedIndex = -1;
            for (int i = 0; i < comboBox.Items.Count; i++)
            {
                if (Convert.ToString(comboBox.Items[i]) == cell.Text)
                {
                    comboBox.SelectedIndex = i;
                    break;
                }
            }
        }

        void IInPlaceEditor.Commit(Cell cell, Column column)
        {
            if (comboBox.SelectedItem != null)
                cell.Text = comboBox.SelectedItem.ToString();
        }
    }
}
