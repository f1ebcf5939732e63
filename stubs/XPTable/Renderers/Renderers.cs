// Stand-in for XPTable (written from its callers in this repository): header and cell renderers.

using System.Drawing;

namespace XPTable.Renderers
{
    /// <summary>
    /// Draws column headers as a vertical gradient from StartColor to EndColor with ForeColor text.
    /// </summary>
    public class GradientHeaderRenderer
    {
        public GradientHeaderRenderer()
        {
            ForeColor = SystemColors.ControlText;
            StartColor = SystemColors.ControlLightLight;
            EndColor = SystemColors.Control;
        }

        public Color ForeColor { get; set; }
        public Color StartColor { get; set; }
        public Color EndColor { get; set; }
    }

    /// <summary>
    /// Marks a column whose cells hold DateTime values; the column's own format decides the text.
    /// </summary>
    public class DateTimeCellRenderer
    {
    }
}
