// Stand-in for XPTable (written from its callers in this repository): the table's event arguments and handlers.

using System;
using XPTable.Editors;
using XPTable.Models;

namespace XPTable.Events
{
    public delegate void CellEditEventHandler(object sender, CellEditEventArgs e);
    public delegate void CellCheckBoxEventHandler(object sender, CellCheckBoxEventArgs e);
    public delegate void CellFocusEventHandler(object sender, CellFocusEventArgs e);
    public delegate void CellMouseEventHandler(object sender, CellMouseEventArgs e);
    public delegate void HeaderMouseEventHandler(object sender, HeaderMouseEventArgs e);
    public delegate void SelectionEventHandler(object sender, SelectionEventArgs e);
    public delegate void ColumnEventHandler(object sender, ColumnEventArgs e);
    public delegate void TableModelEventHandler(object sender, TableModelEventArgs e);

    /// <summary>What changed on a column: Text for a new caption, Unknown for the rest (e.g. EndSort).</summary>
    public enum ColumnEventType
    {
        Unknown,
        Text
    }

    /// <summary>
    /// Raised when an edit begins and when it stops. Cancel set in BeginEditing keeps the editor
    /// closed; Cancel set in EditingStopped keeps the editor's value out of the cell.
    /// </summary>
    public class CellEditEventArgs : EventArgs
    {
        public CellEditEventArgs(Cell cell, ICellEditor editor, Table table, int column)
        {
            Cell = cell;
            Editor = editor;
            Table = table;
            Column = column;
        }

        public Cell Cell { get; private set; }
        public ICellEditor Editor { get; private set; }
        public Table Table { get; private set; }
        public int Column { get; private set; }
        public bool Cancel { get; set; }
    }

    public class CellCheckBoxEventArgs : EventArgs
    {
        public CellCheckBoxEventArgs(Cell cell, int column)
        {
            Cell = cell;
            Column = column;
        }

        public Cell Cell { get; private set; }
        public int Column { get; private set; }
    }

    public class CellFocusEventArgs : EventArgs
    {
        public CellFocusEventArgs(Cell cell)
        {
            Cell = cell;
        }

        public Cell Cell { get; private set; }
    }

    public class CellMouseEventArgs : EventArgs
    {
        public CellMouseEventArgs(Cell cell, int column, int row)
        {
            Cell = cell;
            Column = column;
            Row = row;
        }

        public Cell Cell { get; private set; }
        public int Column { get; private set; }
        public int Row { get; private set; }
    }

    public class HeaderMouseEventArgs : EventArgs
    {
        public HeaderMouseEventArgs(Column column)
        {
            Column = column;
        }

        public Column Column { get; private set; }
    }

    /// <summary>Row indexes selected before and after the change, both in ascending order.</summary>
    public class SelectionEventArgs : EventArgs
    {
        public SelectionEventArgs(int[] oldSelectedIndicies, int[] newSelectedIndicies)
        {
            OldSelectedIndicies = oldSelectedIndicies;
            NewSelectedIndicies = newSelectedIndicies;
        }

        public int[] OldSelectedIndicies { get; private set; }
        public int[] NewSelectedIndicies { get; private set; }
    }

    public class ColumnEventArgs : EventArgs
    {
        public ColumnEventArgs(Column column, ColumnEventType eventType)
        {
            Column = column;
            EventType = eventType;
        }

        public Column Column { get; private set; }
        public ColumnEventType EventType { get; private set; }
    }

    public class TableModelEventArgs : EventArgs
    {
        public TableModelEventArgs(Row row)
        {
            Row = row;
        }

        public Row Row { get; private set; }
    }
}
