/*
 * Mode that makes the manager write each processed control's texts to the word file.
 */
using System.Windows.Forms;

namespace MultilingualSupport
{
  public class ExporterMode : ManagerMode
  {
    public override void ProcessControl(Control aControl, MultilingualManager aManager)
    {
      aManager.ExportWordsFrom(aControl);
    }

  }
}
