/*
 * Lays out a panel that shows only its first item. AlignPanel moves that item's control out of the
 * layout panel into the owner panel and docks it to fill the space.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace NMagritte.WForms
{
    public class WFSingleItemPanel : WFPanel
    {
        public WFSingleItemPanel(Control aPanel, ToolTip aToolTip, StatusStrip aStatusStrip)
            : base(aPanel, aToolTip, aStatusStrip)
        {
        }

        protected override void AlignPanel()
        {
            if (layoutPanel.Controls.Count == 0) { return; }
            var panel = layoutPanel.Controls[0];
            if (Items[0] is InputControllers.TableController || Items[0] is InputControllers.TreeTableController)
            {
                layoutPanel.Controls.Remove(panel);
            }
            else if (panel is Panel)
            {
                var oldPanel = panel as Panel;
                // For a wrapper panel, its second child is taken as the item's control and the
                // wrapper itself is dropped; tables and tree tables are moved whole.
                panel = oldPanel.Controls[1];
                oldPanel.Controls.Remove(panel);
                layoutPanel.Controls.Remove(oldPanel);
            }
            else
            {
                layoutPanel.Controls.Remove(panel);
            }
            ownerPanel.Controls.Add(panel);
            panel.Dock = DockStyle.Fill;
        }
    }
}
