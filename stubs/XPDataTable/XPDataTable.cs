// Stand-in for XPDataTable (written from its callers in this repository): an XPTable Table bound to a System.Data.DataTable.

using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using XPTable.Models;

namespace XPDataTable
{
    /// <summary>
    /// A Table whose rows come from a DataTable: setting DataTable rebuilds the rows, one Row per
    /// DataRow with the DataRow as its Tag, and one Cell per column of the ColumnModel. Column i
    /// takes the DataTable column named ColumnsNameMap[i], or else the one at index i; its cell
    /// gets the value as Data (null for DBNull) and as Text, and a check box column's cell is
    /// checked by a true value.
    /// </summary>
    public class XPDataTable : Table
    {
        private DataTable dataTable;

        public Dictionary<int, string> ColumnsNameMap { get; set; }

        public DataTable DataTable
        {
            get { return dataTable; }
            set
            {
                dataTable = value;
                if (TableModel == null)
                    TableModel = new TableModel();
                TableModel.Rows.Clear();
                if (dataTable == null)
                    return;
                int columnCount = ColumnModel == null ? 0 : ColumnModel.Columns.Count;
                var sources = new int[columnCount];
                for (int i = 0; i < columnCount; i++)
                {
                    string name;
                    sources[i] = ColumnsNameMap != null && ColumnsNameMap.TryGetValue(i, out name)
                        ? dataTable.Columns.IndexOf(name)
                        : i < dataTable.Columns.Count ? i : -1;
                }
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    var row = new Row();
                    for (int i = 0; i < columnCount; i++)
                    {
                        object item = sources[i] < 0 || dataRow.IsNull(sources[i]) ? null : dataRow[sources[i]];
                        var cell = new Cell(item) { Text = item == null ? "" : Convert.ToString(item) };
                        if (ColumnModel.Columns[i] is CheckBoxColumn && item is bool)
                            cell.Checked = (bool)item;
                        row.Cells.Add(cell);
                    }
                    row.Tag = dataRow;
                    TableModel.Rows.Add(row);
                }
            }
        }

        /// <summary>Sorts again after a reload, by the given column and order.</summary>
        public void Resort(int column, SortOrder order)
        {
            Sort(column, order);
        }

        /// <summary>Empties the table: no rows and no bound DataTable.</summary>
        public void Clear()
        {
            dataTable = null;
            if (TableModel != null)
                TableModel.Rows.Clear();
        }
    }

    /// <summary>
    /// Orders cells by their Data as DateTime (a DateTimeColumn's Comparer); cells without a
    /// date come first.
    /// </summary>
    public class DateComparer : System.Collections.IComparer
    {
        public int Compare(object x, object y)
        {
            object a = x is Cell ? ((Cell)x).Data : null;
            object b = y is Cell ? ((Cell)y).Data : null;
            if (!(a is DateTime) || !(b is DateTime))
                return (a is DateTime ? 1 : 0) - (b is DateTime ? 1 : 0);
            return ((DateTime)a).CompareTo((DateTime)b);
        }
    }
}
