// Stand-in for Krypton Toolkit (ComponentFactory.Krypton.Toolkit): KryptonManager, which only
// keeps the palette mode the program sets.

using System.ComponentModel;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonManager : Component
    {
        public KryptonManager(IContainer container)
        {
            container.Add(this);
        }

        public PaletteModeManager GlobalPaletteMode { get; set; }
    }
}
