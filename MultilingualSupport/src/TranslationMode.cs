/*
 * Mode that makes the manager translate each processed control from the loaded dictionary.
 */
using System.Windows.Forms;

namespace MultilingualSupport
{
  public class TranslationMode : ManagerMode
  {
    public override void ProcessControl(Control aControl, MultilingualManager aManager)
    {
      aManager.DoTranslationOn(aControl);
    }
  }
}
