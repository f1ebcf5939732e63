// Stand-in for Krypton Toolkit (ComponentFactory.Krypton.Toolkit): KryptonSplitContainer, a
// standard Windows Forms split container whose Panel1 and Panel2 are KryptonPanels filling its two
// panels.

using System.ComponentModel;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonSplitContainer : SplitContainer, ISupportInitialize
    {
        readonly KryptonPanel panel1 = new KryptonPanel { Dock = DockStyle.Fill };
        readonly KryptonPanel panel2 = new KryptonPanel { Dock = DockStyle.Fill };
        readonly PaletteSplitContainer stateCommon = new PaletteSplitContainer();

        public KryptonSplitContainer()
        {
            base.Panel1.Controls.Add(panel1);
            base.Panel2.Controls.Add(panel2);
        }

        public new KryptonPanel Panel1 { get { return panel1; } }

        public new KryptonPanel Panel2 { get { return panel2; } }

        public PaletteSplitContainer StateCommon { get { return stateCommon; } }

        public new void BeginInit()
        {
        }

        public new void EndInit()
        {
        }
    }
}
