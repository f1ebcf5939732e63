/*
 * Strategy deciding what Hook does with each control it reaches.
 */
using System.Windows.Forms;

namespace MultilingualSupport
{
  public abstract class ManagerMode
  {
    public abstract void ProcessControl(Control aControl, MultilingualManager aManager);
  }
}
