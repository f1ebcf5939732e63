/*
 * Declares no descriptions, so calling Initialize runs only an empty static constructor.
 */
using NMagritte.Descriptions;
using NMagritte.Helpers;
using Domain;

namespace BusinessLogic.Descriptions.Points
{
  public static class AddPointCommandAspects
  {
    public static void Initialize()
    {
      return;
    }

    static AddPointCommandAspects()
    {
    }
  }
}
