/*
 * Sizes its owner control to wrap the layout panel with a 25-pixel margin. It adds 50 pixels of
 * width when NeedExtraWidth is set, and places the layout at (5, 15).
 */
using System.Drawing;
using System.Windows.Forms;

namespace NMagritte.WForms
{
  public class WFEditorPanel : WFPanel
  {
    public WFEditorPanel(Control aPanel, ToolTip aToolTip, StatusStrip aStatusStrip)
      : base(aPanel, aToolTip, aStatusStrip)
    {
    }

    public bool NeedExtraWidth { get; set; }

    protected override void AlignPanel()
    {
      // For example, a 200×100 layout gives a 225×125 owner, or 275×125 with NeedExtraWidth.
      ownerPanel.Width = layoutPanel.Width + 25;
      ownerPanel.Height = layoutPanel.Height + 25;
      if (NeedExtraWidth)
        ownerPanel.Width += 50;

      layoutPanel.Location = new Point(5, 15);
    }
  }
}
