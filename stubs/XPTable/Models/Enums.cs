// Stand-in for XPTable (written from its callers in this repository): the enums and the values the code uses.

namespace XPTable.Models
{
    /// <summary>Which grid lines the table draws.</summary>
    public enum GridLines
    {
        None,
        Both
    }

    /// <summary>Dash pattern of the grid lines.</summary>
    public enum GridLineStyle
    {
        Solid,
        Dot,
        Dash,
        Dotted
    }

    /// <summary>Horizontal alignment of a column's cell text.</summary>
    public enum ColumnAlignment
    {
        Left,
        Center,
        Right
    }

    /// <summary>How selected rows are drawn; only the list-view look exists here.</summary>
    public enum SelectionStyle
    {
        ListView
    }
}
