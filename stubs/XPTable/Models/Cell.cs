// Stand-in for XPTable (written from its callers in this repository): one cell of a row.

using System.Drawing;

namespace XPTable.Models
{
    /// <summary>
    /// A cell holds a Text, a Data value, a check mark and an image; which of them is shown depends
    /// on the column type. Changes redraw the table, and a change of Checked raises the table's
    /// CellCheckChanged also when it is made in code.
    /// </summary>
    public class Cell
    {
        private string text;
        private object data;
        private bool isChecked;
        private bool enabled = true;
        private bool editable = true;
        private Image image;
        private Color backColor = Color.Empty;

        public Cell()
        {
        }

        public Cell(string text)
        {
            this.text = text;
        }

        public Cell(object data)
        {
            this.data = data;
        }

        /// <summary>The row the cell was added to; null while detached.</summary>
        public Row Row { get; internal set; }

        /// <summary>Position in the row, which is also the column index; -1 while detached.</summary>
        public int Index
        {
            get { return Row == null ? -1 : Row.Cells.IndexOf(this); }
        }

        public string Text
        {
            get { return text; }
            set { text = value; Changed(); }
        }

        public object Data
        {
            get { return data; }
            set { data = value; Changed(); }
        }

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value)
                    return;
                isChecked = value;
                Changed();
                var table = Table;
                if (table != null)
                    table.OnCellCheckChanged(this);
            }
        }

        /// <summary>A disabled cell is drawn greyed and neither edits, toggles nor clicks.</summary>
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Changed(); }
        }

        public bool Editable
        {
            get { return editable; }
            set { editable = value; }
        }

        public Image Image
        {
            get { return image; }
            set { image = value; Changed(); }
        }

        /// <summary>Color.Empty means the row's colour.</summary>
        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; Changed(); }
        }

        public string ToolTipText { get; set; }

        internal Table Table
        {
            get { return Row == null ? null : Row.Table; }
        }

        private void Changed()
        {
            var table = Table;
            if (table != null)
                table.Redraw();
        }
    }
}
