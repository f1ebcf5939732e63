// Stand-in for XPTable (written from its callers in this repository): a row of cells and its collection.

using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace XPTable.Models
{
    /// <summary>
    /// A row of cells; cell i is shown in column i, and cells beyond the columns are kept but not
    /// shown. Colours left Empty (and a null Font) fall back to the table's.
    /// </summary>
    public class Row
    {
        private Color backColor = Color.Empty;
        private Color foreColor = Color.Empty;
        private Font font;

        public Row()
        {
            Cells = new CellCollection(this);
            Editable = true;
            Index = -1;
        }

        public Row(params Cell[] cells) : this()
        {
            foreach (var cell in cells)
                Cells.Add(cell);
        }

        public Row(string[] texts) : this()
        {
            foreach (var text in texts)
                Cells.Add(new Cell(text));
        }

        public Row(string[] texts, Color foreColor, Color backColor, Font font) : this(texts)
        {
            this.foreColor = foreColor;
            this.backColor = backColor;
            this.font = font;
        }

        public CellCollection Cells { get; private set; }

        public object Tag { get; set; }

        /// <summary>Position in the table model; -1 while the row is in none.</summary>
        public int Index { get; internal set; }

        public TableModel TableModel { get; internal set; }

        /// <summary>False keeps every cell of the row from editing.</summary>
        public bool Editable { get; set; }

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; Changed(); }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; Changed(); }
        }

        public Font Font
        {
            get { return font ?? (Table == null ? null : Table.Font); }
            set { font = value; Changed(); }
        }

        internal Table Table
        {
            get { return TableModel == null ? null : TableModel.Table; }
        }

        internal void Changed()
        {
            var table = Table;
            if (table != null)
                table.Redraw();
        }
    }

    public class CellCollection : IEnumerable<Cell>
    {
        private readonly Row owner;
        private readonly List<Cell> cells = new List<Cell>();

        internal CellCollection(Row owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return cells.Count; }
        }

        public Cell this[int index]
        {
            get { return cells[index]; }
        }

        public void Add(Cell cell)
        {
            cell.Row = owner;
            cells.Add(cell);
            owner.Changed();
        }

        public void Clear()
        {
            foreach (var cell in cells)
                cell.Row = null;
            cells.Clear();
            owner.Changed();
        }

        internal int IndexOf(Cell cell)
        {
            return cells.IndexOf(cell);
        }

        public IEnumerator<Cell> GetEnumerator()
        {
            return cells.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return cells.GetEnumerator();
        }
    }
}
