/*
 * A panel variant whose AlignPanel does nothing, so controls stay where the WFPanel base lays them
 * out.
 */
using System.Windows.Forms;
using MultilingualSupport;

namespace NMagritte.WForms
{
    public class WFCommandsPanel : WFPanel
    {
        public WFCommandsPanel(Control aPanel, ToolTip aToolTip, StatusStrip aStatusStrip)
            : base(aPanel, aToolTip, aStatusStrip)
        {
        }

        protected override void AlignPanel()
        {
        }
    }
}
