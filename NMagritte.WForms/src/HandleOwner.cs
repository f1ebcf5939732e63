using System.Windows.Forms;

namespace NMagritte.WForms
{
  /// <summary>
  /// Gives the control that a call from another thread is marshalled through: the control itself when
  /// it has a window handle, else its nearest parent that has one, as .NET's Control.Invoke finds it.
  /// Mono asks only the control's own handle, so a hidden control of a shown window ran the action on
  /// the calling thread.
  /// </summary>
  public static class HandleOwner
  {
    public static Control Of(Control control)
    {
      for (Control owner = control; owner != null; owner = owner.Parent)
        if (owner.IsHandleCreated)
          return owner;
      return control;
    }
  }
}
