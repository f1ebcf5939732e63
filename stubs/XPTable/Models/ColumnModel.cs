// Stand-in for XPTable (written from its callers in this repository): the columns shown by a table.

using System.Collections;
using System.Collections.Generic;

namespace XPTable.Models
{
    public class ColumnModel
    {
        public ColumnModel()
        {
            Columns = new ColumnCollection(this);
        }

        public ColumnCollection Columns { get; private set; }

        internal Table Table { get; set; }
    }

    public class ColumnCollection : IEnumerable<Column>
    {
        private readonly ColumnModel owner;
        private readonly List<Column> columns = new List<Column>();

        internal ColumnCollection(ColumnModel owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return columns.Count; }
        }

        public Column this[int index]
        {
            get { return columns[index]; }
        }

        public void Add(Column column)
        {
            column.ColumnModel = owner;
            columns.Add(column);
            if (owner.Table != null)
                owner.Table.Redraw();
        }

        public void AddRange(Column[] range)
        {
            foreach (var column in range)
                Add(column);
        }

        internal int IndexOf(Column column)
        {
            return columns.IndexOf(column);
        }

        public IEnumerator<Column> GetEnumerator()
        {
            return columns.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return columns.GetEnumerator();
        }
    }
}
