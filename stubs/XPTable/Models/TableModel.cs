// Stand-in for XPTable (written from its callers in this repository): the rows shown by a table.

using System.Collections;
using System.Collections.Generic;

namespace XPTable.Models
{
    public class TableModel
    {
        public TableModel()
        {
            Rows = new RowCollection(this);
        }

        public RowCollection Rows { get; private set; }

        /// <summary>The table showing this model; null until it is given to one.</summary>
        public Table Table { get; internal set; }
    }

    /// <summary>
    /// The rows of a model. Adding and inserting raise the table's RowAdded, removing and clearing
    /// its RowRemoved (once per row).
    /// </summary>
    public class RowCollection : IEnumerable<Row>
    {
        private readonly TableModel owner;
        private readonly List<Row> rows = new List<Row>();

        internal RowCollection(TableModel owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return rows.Count; }
        }

        public Row this[int index]
        {
            get { return rows[index]; }
        }

        public void Add(Row row)
        {
            Insert(rows.Count, row);
        }

        public void Insert(int index, Row row)
        {
            rows.Insert(index, row);
            row.TableModel = owner;
            Renumber(index);
            if (owner.Table != null)
                owner.Table.OnRowAdded(row);
        }

        public void Remove(Row row)
        {
            int index = rows.IndexOf(row);
            if (index < 0)
                return;
            var selectedBefore = owner.Table != null ? owner.Table.SelectedIndicies() : null;
            rows.RemoveAt(index);
            Detach(row);
            Renumber(index);
            if (owner.Table != null)
                owner.Table.OnRowsRemoved(new[] { row }, selectedBefore);
        }

        public void Clear()
        {
            var removed = rows.ToArray();
            var selectedBefore = owner.Table != null ? owner.Table.SelectedIndicies() : null;
            rows.Clear();
            foreach (var row in removed)
                Detach(row);
            if (owner.Table != null)
                owner.Table.OnRowsRemoved(removed, selectedBefore);
        }

        /// <summary>Puts the same rows in a new order (used by sorting; raises no row events).</summary>
        internal void Reorder(IEnumerable<Row> ordered)
        {
            var list = new List<Row>(ordered);
            rows.Clear();
            rows.AddRange(list);
            Renumber(0);
        }

        private static void Detach(Row row)
        {
            row.TableModel = null;
            row.Index = -1;
        }

        private void Renumber(int from)
        {
            for (int i = from; i < rows.Count; i++)
                rows[i].Index = i;
        }

        public IEnumerator<Row> GetEnumerator()
        {
            return rows.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return rows.GetEnumerator();
        }
    }
}
