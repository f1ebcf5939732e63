// Stand-in for Krypton Toolkit (ComponentFactory.Krypton.Toolkit): KryptonPanel, a standard
// Windows Forms panel with the palette members the program sets.

using System.ComponentModel;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonPanel : Panel, ISupportInitialize
    {
        readonly PaletteBack stateCommon = new PaletteBack();

        public PaletteBackStyle PanelBackStyle { get; set; }

        public PaletteBack StateCommon { get { return stateCommon; } }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
